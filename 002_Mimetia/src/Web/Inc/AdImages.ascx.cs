/*
 * Feeds data to a client-side image rotator: on load it reads up to five of the newest news rows
 * marked both published and picture, builds three pipe-separated lists (image URLs, titles, detail
 * links) in the same row order, and writes each into a page-level JavaScript string variable named
 * links, pics or texts. Position i in every list refers to the same news item, which is why all
 * three are filled in a single loop.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using Mimetia.Core;

namespace Mimetia.Web.Inc
{
    public class AdImages : System.Web.UI.UserControl
    {

        private void Page_Load(object sender, System.EventArgs e)
        {
            string AppPath = Public.AppPath;

            string ImageUrls = "";
            string Texts = "";
            string Links = "";
            string SqlStr = "SELECT TOP 5 News_ID, News_Title, News_Content FROM News WHERE ";
            SqlStr += " News_State = 1 AND News_IsPicture = 1 order by News_ID desc";
            // The reader holds an open connection until it is closed after the loop.
            OleDbDataReader dr = AccessHelper.ExecuteReader(SqlStr);

            while (dr.Read())
            {
                // The image file name is extracted from News_Content by NewsPic.SplitPicUrl and
                // placed under AppPath + "/News/UploadImages/"; every entry gets a trailing "|".
                ImageUrls += AppPath + "/News/UploadImages/" + NewsPic.SplitPicUrl(dr["News_Content"].ToString()) + "|";
                Texts += dr["News_Title"].ToString() + "|";
                Links += "NewsDetails.aspx?News_Id=" + dr["News_ID"].ToString() + "|";
            }
            dr.Close();
            //去处最后一个分隔符|

            if (ImageUrls != "")
            {
                // Each list ends with one extra "|", e.g. "a.jpg|b.jpg|" becomes "a.jpg|b.jpg";
                // checking only ImageUrls is enough because every row adds one entry to all three.
                // With no rows, all three stay empty strings.
                ImageUrls = ImageUrls.Remove(ImageUrls.Length - 1, 1);
                Texts = Texts.Remove(Texts.Length - 1, 1);
                Links = Links.Remove(Links.Length - 1, 1);
            }

            // JavaScriptStringEncode escapes quotes and backslashes so a title containing an
            // apostrophe cannot end the single-quoted literal; the keys tp1 to tp3 make each block
            // register at most once per page.
            this.Page.RegisterClientScriptBlock("tp1", "<script type='text/javascript'>var links='" + HttpUtility.JavaScriptStringEncode(Links) + "'</script>");
            this.Page.RegisterClientScriptBlock("tp2", "<script type='text/javascript'>var pics='" + HttpUtility.JavaScriptStringEncode(ImageUrls) + "'</script>");
            this.Page.RegisterClientScriptBlock("tp3", "<script type='text/javascript'>var texts='" + HttpUtility.JavaScriptStringEncode(Texts) + "'</script>");
        }


        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion
    }
}
