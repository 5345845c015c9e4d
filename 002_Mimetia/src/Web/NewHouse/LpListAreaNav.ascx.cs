/*
 * Binds DataList1 to all areas on every load, postbacks included; the item template can call the
 * public GetLpList per area to get that area's estates, capped by TopN.
 */
namespace Mimetia.Web.NewHouse {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Mimetia.Core;

    /// <summary>
    ///		LpListAreaNav 按区域列出楼盘:每个区域的链接和其中的前TopN个楼盘。
    /// </summary>
    public class LpListAreaNav : System.Web.UI.UserControl {
        /// <summary>
        /// TopN is a string passed straight to GetLpListByAreaID; being public, it can be set on
        /// the control tag.
        /// </summary>
        public string TopN = "5";
        protected System.Web.UI.WebControls.DataList DataList1;

        protected void Page_Load(object sender, System.EventArgs e) {
            DataList1.DataSource = Area.GetAllAreaList();
            DataList1.DataBind();
        }

        /// <summary>
        /// 区域内的楼盘
        /// </summary>
        /// <param name="areaId"></param>
        /// <returns></returns>
        public DataTable GetLpList(object areaId) {
            // Convert.ToString turns a null or DBNull area id into an empty string instead of
            // throwing.
            return Lpzs.GetLpListByAreaID(Convert.ToString(areaId), TopN);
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
