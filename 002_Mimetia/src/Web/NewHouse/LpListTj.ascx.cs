/*
 * Binds ReptLpList to the newest TopN estates flagged for text recommendation, newest meaning
 * highest Lp_ID, with the same columns as the hits list.
 */
namespace Mimetia.Web.NewHouse {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Mimetia.Core;

    /// <summary>
    ///		LpListTj 文本推荐楼盘列表。
    /// </summary>
    public class LpListTj : System.Web.UI.UserControl {
        public string TopN = "10";
        protected System.Web.UI.WebControls.Repeater ReptLpList;

        protected void Page_Load(object sender, System.EventArgs e) {
            //LpShowType:1=>文本推荐;2=>图片推荐
            string strSql = "SELECT TOP " + Convert.ToInt32(TopN) + " Lp_ID,LpName,(SELECT Area_Name FROM Area WHERE Area.Area_ID=mfzf_lp.Area_ID) AS AreaName,Ht_NameList AS HtName,Addr,AvgPrice,Hits,LpWjImage,SellTime FROM mfzf_lp WHERE LpShowType=1 ORDER BY Lp_ID DESC";
            // Runs on every load, postbacks included, and gives an empty table when no estate is
            // flagged.
            ReptLpList.DataSource = AccessHelper.ExecuteDataTable(strSql);
            ReptLpList.DataBind();
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e) {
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
        private void InitializeComponent() {

        }
        #endregion
    }
}
