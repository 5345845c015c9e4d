/*
 * Hands out client-side marquee scripts as strings for a page to emit. The four methods return the
 * same script and differ only in the element-ID suffix they target: none, _hxt, _ybj or _state.
 * Each script copies demo1's HTML into demo2, then a 20 ms timer scrolls the demo container one
 * pixel at a time and pauses while the mouse is over it.
 */
using System.Web;
using System.Web.Mail;
using System.Web.Caching;

namespace Mimetia.Core
{
    /// <summary>
    /// 公用的客户端js脚本块
    /// </summary>
    public class Js
	{
        /// <summary>
        /// 获取Js文本滚动脚本
        /// </summary>
        /// <returns></returns>
        public static string GetMarqueeJs()
        {
            // One pixel every 20 ms is about 50 pixels a second. Once scrollLeft reaches demo2's
            // width, subtracting demo1's width jumps back by exactly one copy of the content,
            // which looks the same, so the loop shows no seam. The script reaches elements through
            // their ids used as global names.
            string code = @"
			<script>
			var speed=20//速度数值越大速度越慢
			demo2.innerHTML=demo1.innerHTML
			function Marquee()
			{
				if(demo2.offsetWidth-demo.scrollLeft<=0)
				demo.scrollLeft-=demo1.offsetWidth
				else{
				demo.scrollLeft++
			}
			}
			var MyMar=setInterval(Marquee,speed)
			demo.onmouseover=function() {clearInterval(MyMar)}
			demo.onmouseout=function() {MyMar=setInterval(Marquee,speed)}
			</script>";
            return code;
        }
        /// <summary>
        /// 获取Js文本滚动脚本
        /// </summary>
        /// <returns></returns>
        public static string GetMarqueeJs_hxt()
        {
            // Same script as GetMarqueeJs, aimed at the _hxt elements; all four scripts declare
            // the same global names speed, Marquee and MyMar.
            string code = @"
			<script>
			var speed=20//速度数值越大速度越慢
			demo2_hxt.innerHTML=demo1_hxt.innerHTML
			function Marquee()
			{
				if(demo2_hxt.offsetWidth-demo_hxt.scrollLeft<=0)
				demo_hxt.scrollLeft-=demo1_hxt.offsetWidth
				else{
				demo_hxt.scrollLeft++
			}
			}
			var MyMar=setInterval(Marquee,speed)
			demo_hxt.onmouseover=function() {clearInterval(MyMar)}
			demo_hxt.onmouseout=function() {MyMar=setInterval(Marquee,speed)}
			</script>";
            return code;
        }

        /// <summary>
        /// 获取Js文本滚动脚本
        /// </summary>
        /// <returns></returns>
        public static string GetMarqueeJs_ybj()
        {
            string code = @"
			<script>
			var speed=20//速度数值越大速度越慢
			demo2_ybj.innerHTML=demo1_ybj.innerHTML
			function Marquee()
			{
				if(demo2_ybj.offsetWidth-demo_ybj.scrollLeft<=0)
				demo_ybj.scrollLeft-=demo1_ybj.offsetWidth
				else{
				demo_ybj.scrollLeft++
			}
			}
			var MyMar=setInterval(Marquee,speed)
			demo_ybj.onmouseover=function() {clearInterval(MyMar)}
			demo_ybj.onmouseout=function() {MyMar=setInterval(Marquee,speed)}
			</script>";
            return code;
        }
        /// <summary>
        /// 获取Js文本滚动脚本
        /// </summary>
        /// <returns></returns>
        public static string GetMarqueeJs_state()
        {
            string code = @"
			<script>
			var speed=20//速度数值越大速度越慢
			demo2_state.innerHTML=demo1_state.innerHTML
			function Marquee()
			{
				if(demo2_state.offsetWidth-demo_state.scrollLeft<=0)
				demo_state.scrollLeft-=demo1_state.offsetWidth
				else{
				demo_state.scrollLeft++
			}
			}
			var MyMar=setInterval(Marquee,speed)
			demo_state.onmouseover=function() {clearInterval(MyMar)}
			demo_state.onmouseout=function() {MyMar=setInterval(Marquee,speed)}
			</script>";
            return code;
        }
	}
}
