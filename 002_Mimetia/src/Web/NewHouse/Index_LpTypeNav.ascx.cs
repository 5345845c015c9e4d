/*
 * Shows every house type in DataList1 on first load; clicking one posts back its name, from which
 * DataList1_ItemCommand builds the estate query and a condition label, stores both in Session and
 * redirects to SearchAll.aspx.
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
    ///		Index_LpTypeNav 按类别导航楼盘,结果与LpListSearch一样显示在SearchAll.aspx。
    /// </summary>
    public class Index_LpTypeNav : System.Web.UI.UserControl {
        protected System.Web.UI.WebControls.DataList DataList1;

        protected void Page_Load(object sender, System.EventArgs e) {
            // Binding only on first load lets the postback rebuild the items from view state, so
            // ItemCommand can fire for the clicked one.
            if (!Page.IsPostBack) {
                DataList1.DataSource = HouseType.GetAllHouseTypeList();
                DataList1.DataBind();
            }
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
            this.DataList1.ItemCommand += new System.Web.UI.WebControls.DataListCommandEventHandler(this.DataList1_ItemCommand);
        }
        #endregion

        private void DataList1_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e) {
            //楼盘表以Ht_NameList(逗号分隔的类别名称)保存类别
            string _HtName = e.CommandArgument.ToString();
            // Quotes are doubled to keep the name inside the literal; LIKE '%Villa%' matches
            // Ht_NameList "Apartment,Villa", and also any longer type name containing Villa.
            Session["SQL"] = "SELECT Lp_ID,LpName,Area_ID,AvgPrice,IntoTime,Developer,Tel FROM mfzf_lp WHERE Ht_NameList like '%" + _HtName.Replace("'", "''") + "%' ";
            Session["Condition"] = " 类别：" + _HtName;
            Response.Redirect(Public.AppPath + "/NewHouse/SearchAll.aspx");
        }
    }
}
