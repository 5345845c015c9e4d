/*
 * User control that lists the recommended VIP companies of one type from
 * VipCompany.GetTjVipUserListByTypeId, or puts a fixed notice in litTips when none come back. The
 * host page must set typeId, or loading throws; top defaults to "5". The markup uses GetLinkStr to
 * build popup links and GetNewsTitleSummary to shorten text.
 */
namespace Mimetia.Web.Inc
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    ///		index_VipTj_Type 的摘要说明。
    /// </summary>
    public class Index_VipTj_Type : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Repeater Repeater1;
        public string typeId;
        public string top;
        protected System.Web.UI.WebControls.Literal litTips;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (typeId == null || typeId == "")
            {
                // A missing typeId stops the whole control with an exception instead of showing an
                // empty list.
                throw new Exception("错误，请指定正确的typeId!");
            }

            if (top == null || top == "")
            {
                top = "5";
            }

            // top is passed on as text, so it must be set before this call; the empty case was
            // filled with "5" just above.
            DataTable _dt = Mimetia.Core.VipCompany.GetTjVipUserListByTypeId(typeId, top);
            if (_dt.Rows.Count > 0)
            {
                Repeater1.DataSource = _dt;
                Repeater1.DataBind();
            }
            else
            {
                litTips.Text = "&nbsp;&nbsp;暂无推荐。。。";
            }
        }

        /// <summary>
        /// 获取链接代码
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="CompanyName"></param>
        /// <returns></returns>
        public string GetLinkStr(object Id, object CompanyName)
        {
            // Builds an anchor whose click calls the client-side ShowPopWin with the record Id,
            // while href "#" keeps the browser on the current page.
            return "<A class=\"linkone\" onclick=\"ShowPopWin(" + Id + ")\" href=\"#\">" + CompanyName + "</A>";
        }

        /// <summary>
        /// 获取长度的字符，多余子节转文字符号"..."
        /// </summary>
        /// <param name="strTitle"></param>
        /// <returns></returns>
        public string GetNewsTitleSummary(string strTitle)
        {
            // The cut length is the value of top, so with top "5" a 7-character title keeps 5
            // characters and gains "...".
            int titleLength = System.Convert.ToInt32(top);
            if (strTitle.Length <= titleLength)
                return strTitle;
            return strTitle.Substring(0, titleLength) + "...";

        }
    }
}
