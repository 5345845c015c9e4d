/*
 * Lists hot news: the Top attribute, 5 when unset or empty, sets how many rows
 * Mimetia.Core.News.GetHotNews is asked for; the rows bind to Repeater1, and a text literal is
 * appended when none come back. GetNewsTitleSummary shortens titles for the repeater template.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Mimetia.Web.News
{
    public class HotNewsList_text11 : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Repeater Repeater1;

        public string Top;    //显示前几条记录   
        protected void Page_Load(object sender, EventArgs e)
        {
            byte t;
            if (Top == null || Top == "")
            {
                t = 5;
            }
            else
            {
                // byte.Parse accepts only 0 to 255; any other text throws during Page_Load.
                t = byte.Parse(Top);
            }
            DataTable dt = Mimetia.Core.News.GetHotNews(t);
            Repeater1.DataSource = dt;
            Repeater1.DataBind();
            // The literal is added after the repeater, so the message appears at the end of the
            // control's output.
            if (dt.Rows.Count == 0)
                this.Controls.Add(new LiteralControl("暂无新闻!"));

        }
        public string GetNewsTitleSummary(string strTitle)
        {
            //主题控制显示的文章摘要字符数
            byte maxLength = 15;
            // Example: a 20-character title becomes its first 15 characters plus "...", while a
            // title of 15 or fewer is returned unchanged.
            if (strTitle.Length > maxLength)
                return strTitle.Substring(0, maxLength) + "...";
            else
                return strTitle;

        }
    }
}
