/*
 * User control that binds a Repeater to the newest mfzf_lp rows whose AvgPrice is at least Price,
 * ordered by Lp_ID descending and limited to TopN rows. The host can set both public strings
 * before Page_Load runs. Each row also gets its area name through a subquery on Area.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.NewHouse
{
    public partial class LpListJp : System.Web.UI.UserControl
    {
        /// <summary>
        /// Put as text into the TOP clause, so it must be a whole number for the query to run.
        /// </summary>
        public string TopN = "10";
        /// <summary>
        /// Parsed to an int in Page_Load.
        /// </summary>
        public string Price = "3000";
        protected Repeater ReptLpList;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Used when Price does not parse; the message box is shown and the query still runs
            // with 3000.
            int price = 3000;
            try
            {
                price = Convert.ToInt32(Price);
            }
            catch
            {
                Public.MsgBox("参数Price类型错误！", this.Page);
            }
            string sql = "SELECT TOP " + TopN + " Lp_ID,LpName,(SELECT Area_Name FROM Area WHERE Area.Area_ID=mfzf_lp.Area_ID) AS AreaName,Ht_NameList AS HtName,"
                + "Addr,AvgPrice,Hits,LpWjImage,SellTime FROM mfzf_lp WHERE AvgPrice>=" + price + " ORDER BY Lp_ID DESC";
            // Runs on every load, postbacks included, so the list is re-queried each time.
            ReptLpList.DataSource = AccessHelper.ExecuteDataTable(sql);
            ReptLpList.DataBind();
        }

        #region Web 窗体设计器生成的代码
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器必需的。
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
        }
        #endregion
    }
}
