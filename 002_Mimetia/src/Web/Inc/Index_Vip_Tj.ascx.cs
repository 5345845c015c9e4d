/*
 * Lists VIP types from the VipType table in DataList1, ordered by VipType_OrderID. As each list
 * item is created, its nested Repeater1 is filled with recommended VIP users for that type. The
 * number of users per type comes from an app setting. Two public helpers are available to the
 * control's binding expressions: one builds a popup link and the other shortens a title to the
 * length in top.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;
using System.Data.OleDb;

namespace Mimetia.Web.Inc
{
    public class Index_Vip_Tj : System.Web.UI.UserControl
    {
        protected DataList DataList1;
        /// <summary>
        /// Public string so the hosting page can set the title length; GetNewsTitleSummary parses
        /// it on each call.
        /// </summary>
        public string top="12";
        protected void Page_Load(object sender, EventArgs e)
        {
            string strAccessConn = AccessHelper.CONN_STRING_ACCESS;
            string strSql = "SELECT VipType_ID,VipType_Name,VipType_OrderID FROM VipType ORDER BY VipType_OrderID ASC";
            DataTable dt = AccessHelper.ExecuteDataTable(strSql);
            DataList1.DataSource = dt;
            DataList1.DataBind();
        }

        public string GetLinkStr(object Id, object CompanyName) {
            // The anchor's click calls the client function ShowPopWin with the id, and href "#"
            // keeps the browser on the page.
            return "<A class=\"linkone\" onclick=\"ShowPopWin("+ Id +")\" href=\"#\">"+CompanyName+"</A>";
        }

        // 处理标题字符串的截取问题．．．
        public string GetNewsTitleSummary(string strTitle)
        {
            // With the default "12", a 15-character title becomes its first 12 characters plus
            // "...", and a 12-character title comes back unchanged; a non-numeric top makes
            // Convert.ToInt32 throw.
            int n = Convert.ToInt32(this.top);
            if (strTitle.Length > n)
            {
                return strTitle.Substring(0, n) + "...";
            }
            else
            {
                return strTitle;
            }
        }

        // 当DataList里的数据绑定后．．．
        public void DataList1_ItemCreated(object sender, DataListItemEventArgs e)
        {
            string ShowNewsNum = System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_ShowNewsNum"];
            // A missing or empty setting falls back to 5 users per type.
            if (ShowNewsNum == null || ShowNewsNum == "")
            {
                ShowNewsNum = "5";
            }
            // Header, footer and separator items have no data row, so only Item and
            // AlternatingItem read DataKeys by ItemIndex.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                string myID = this.DataList1.DataKeys[e.Item.ItemIndex].ToString();
                Repeater myRepeater1 = (Repeater)e.Item.FindControl("Repeater1");
                Literal myLiteral = (Literal)e.Item.FindControl("litTips");

                // 取得该分类下的信息列表，但只需显示“ShowNewsNum”参数指定个数的新闻信息．．．
                DataTable dtNews = VipCompany.GetTjVipUserListByTypeId(myID, ShowNewsNum);
                // When a type has no recommended users, the repeater stays unbound and litTips
                // shows a placeholder message instead.
                if (dtNews.Rows.Count > 0)
                {
                    myRepeater1.DataSource = dtNews;
                    myRepeater1.DataBind();

                }
                else
                {
                    myLiteral.Text = "&nbsp;&nbsp;暂无推荐。。。";
                }
            }
        }
    }
}
