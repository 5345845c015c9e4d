/*
 * User control that binds a repeater to News.GetManPageNews for a set number of items and offers
 * GetTitle so the markup can shorten titles. The host page can set Top and MaxLength as strings.
 * Page_Load turns them into byte values before binding, so GetTitle relies on Page_Load having run
 * first.
 */
namespace Mimetia.Web.Inc
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Mimetia.Core;

    /// <summary>
    ///		index_Top5News_text 的摘要说明。
    /// </summary>
    public class Index_Top5News_text : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Repeater Repeater1;
        public string Top;
        public string MaxLength;

        /// <summary>
        /// Parsed form of MaxLength that GetTitle uses as the cut length.
        /// </summary>
        private byte maxlength;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            byte _Top;
            if (Top == null || Top == "")
            {
                _Top = 5;
            }
            else
            {
                // byte.Parse takes only whole numbers from 0 to 255, so a Top of "300" or "abc"
                // throws while the control loads.
                _Top = byte.Parse(Top);
            }


            if (MaxLength == null || MaxLength == "")
            {
                this.maxlength = 26;
            }
            else
            {
                this.maxlength = byte.Parse(MaxLength);
            }



            // Binds only on the first request; on postback the repeater is rebuilt from its own
            // saved state.
            if (!Page.IsPostBack)
            {
                //绑定头条
                Repeater1.DataSource = News.GetManPageNews(_Top);
                Repeater1.DataBind();
            }

        }

        /// <summary>
        /// 标题长度控制
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public string GetTitle(string title)
        {
            if (title.Length <= maxlength)
                return title;
            // With the default maxlength of 26, a 30-character title becomes its first 26
            // characters plus "...".
            return title.Substring(0, maxlength) + "...";

        }
    }
}
