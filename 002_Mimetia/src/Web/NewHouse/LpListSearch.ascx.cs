/*
 * Search form control for property projects. On every load it sets LpCount from Lpzs.GetLpCount,
 * and on first load it fills the area and house type drop-downs, each with a catch-all first item
 * valued -1. The search button builds a SELECT over mfzf_lp from the chosen filters and a readable
 * summary of those filters. It stores both in Session under SQL and Condition and redirects to
 * NewHouse/SearchAll.aspx.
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
    ///		LpListSearch 的摘要说明。
    /// </summary>
    public class LpListSearch : System.Web.UI.UserControl {
        /// <summary>
        /// Total project count, refreshed on every request, postbacks included.
        /// </summary>
        protected string LpCount;
        protected System.Web.UI.WebControls.DropDownList dropArea;
        protected System.Web.UI.WebControls.DropDownList dropHouseType;
        protected System.Web.UI.WebControls.DropDownList dropAvgPrice;
        protected System.Web.UI.WebControls.TextBox txtLpName;
        protected System.Web.UI.WebControls.Button btnSearch;

        protected void Page_Load(object sender, System.EventArgs e) {
            // 在此处放置用户代码以初始化页面
            LpCount = Lpzs.GetLpCount().ToString();
            if (!Page.IsPostBack) {
                BindDrop();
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
        }
        #endregion

        #region 绑定下拉列表
        /// <summary>
        /// DataBind replaces the list items, so the catch-all entry has to be inserted after it.
        /// Insert(0, text) gives that item a value equal to its text, hence the explicit -1.
        /// </summary>
        private void BindDrop() {
            dropArea.DataSource = BindUI.GetAreaList();
            dropArea.DataTextField = "Area_Name";
            dropArea.DataValueField = "Area_ID";
            dropArea.DataBind();
            dropArea.Items.Insert(0, "不限...");
            dropArea.Items[0].Value = "-1";

            dropHouseType.DataSource = BindUI.GetHouseTypeList();
            dropHouseType.DataTextField = "Ht_Name";
            dropHouseType.DataValueField = "Ht_ID";
            dropHouseType.DataBind();
            dropHouseType.Items.Insert(0, "不限...");
            dropHouseType.Items[0].Value = "-1";

        }
        #endregion

        protected void btnSearch_Click(object sender, System.EventArgs e) {
            string _AreaId = dropArea.SelectedValue;
            string _HouseTypeId = dropHouseType.SelectedValue;
            string _AvevPrice = dropAvgPrice.SelectedValue;
            string _Condition = "";
            // WHERE 1=1 lets each filter below be appended the same way as an AND clause, each
            // ending in a space for the next.
            string _Sql = "SELECT Lp_ID,LpName,Area_ID,AvgPrice,IntoTime,Developer,Tel FROM mfzf_lp WHERE 1=1 ";


            // -1 is the catch-all value set in BindDrop, so choosing it adds no area condition.
            if (_AreaId != "-1") {
                _Sql = _Sql + "AND Area_ID=" + Convert.ToInt32(_AreaId) + " ";
                _Condition = _Condition + " 地区：" + dropArea.SelectedItem.Text;
            }
            if (dropHouseType.SelectedValue != "-1") {
                // Matches the selected house type name anywhere inside Ht_NameList, with single
                // quotes doubled for the SQL string literal.
                _Sql = _Sql + "AND Ht_NameList like '%" + dropHouseType.SelectedItem.Text.Replace("'", "''") + "%' ";
                _Condition = _Condition + " 类别：" + dropHouseType.SelectedItem.Text;
            }

            // Price codes 0 to 4 pick bands of a thousand, e.g. "2" gives 2000 to 2999, and "5"
            // gives 5000 and up. An unknown code still adds summary text but no SQL condition.
            if (_AvevPrice != "-1") {
                _Condition = _Condition + " 均价：" + dropAvgPrice.SelectedItem.Text;
                string _Price = "";
                switch (_AvevPrice) {                   
                    case "0":
                        _Price = "AND AvgPrice BETWEEN 1 AND 999 ";
                        break;
                    case "1":
                        _Price = "AND AvgPrice BETWEEN 1000 AND 1999 ";
                        break;
                    case "2":
                        _Price = "AND AvgPrice BETWEEN 2000 AND 2999 ";
                        break;
                    case "3":
                        _Price = "AND AvgPrice BETWEEN 3000 AND 3999 ";
                        break;
                    case "4":
                        _Price = "AND AvgPrice BETWEEN 4000 AND 4999 ";
                        break;
                    case "5":
                        _Price = "AND AvgPrice>=5000 ";
                        break;                    
                    default:
                        break;
                }
                _Sql += _Price;


            }
            //处理楼盘名称
            if (txtLpName.Text != null && txtLpName.Text != "") {
                // The project name is matched as a substring, with single quotes doubled as for
                // the house type.
                _Sql = _Sql + "AND LpName like '%" + txtLpName.Text.Replace("'", "''") + "%' ";
                _Condition = _Condition + " 楼盘：" + txtLpName.Text;
            }

            //Session赋值并跳转
            Session["SQL"] = _Sql;
            // Both values reach the next page only through Session. Redirect without an
            // endResponse argument ends this response here.
            Session["Condition"] = _Condition;
            Response.Redirect(Public.AppPath + "/NewHouse/SearchAll.aspx");
        }



    }
}
