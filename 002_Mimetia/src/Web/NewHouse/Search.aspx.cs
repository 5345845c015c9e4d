/*
 * Lists rows fetched from Lpzs by one query-string condition and shows them in a paged DataGrid
 * that can be sorted by average price. Page_Load binds only on the first request. After that, the
 * ascending and descending buttons and the pager each change some state and call BindGrid again.
 * The buttons store a sort direction in Session and the pager sets the page index. BindGrid
 * re-queries Lpzs, wraps the table in a DataView, applies the stored sort and rebinds the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.NewHouse
{
    public class Search : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected Mimetia.Web.Inc.Head Head1;
        protected LpListSearch LpListSearch1;
        protected Index_LpPriceNav Index_LpPriceNav1;
        protected Index_LpAreaNav Index_LpAreaNav1;
        protected Label lblCondition;
        protected LinkButton linkBtnAsc;
        protected LinkButton linkBtnDesc;
        protected DataGrid DataGrid1;
        protected Mimetia.Web.Inc.Foot Foot1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                BindGrid();
            }
        }

        private void BindGrid()
        {
            string orderBy = null;
            DataTable dt = null;
            string conditionId = "";

            // Conditions are tried in a fixed order: Area_ID, then Xq, then PriceInterval. Only
            // the first non-empty one is used. If none is present, dt stays null and the grid
            // binds to nothing, so it shows no rows.
            if (Request.QueryString["Area_ID"] != null && Request.QueryString["Area_ID"] != "")
            {
                conditionId = Request.QueryString["Area_ID"];
                string Area_Name = Request.QueryString["Area_Name"];
                dt = Lpzs.GetLpListByAreaID(conditionId);
                // The area name comes straight from the query string rather than from the fetched
                // data, so it is HTML-encoded before it goes into the label.
                lblCondition.Text = "地区名：" + HttpUtility.HtmlEncode(Area_Name);
            }
            else if (Request.QueryString["Xq"] != null && Request.QueryString["Xq"] != "")
            {
                conditionId = Request.QueryString["Xq"];
                dt = Lpzs.GetLpListByXq(conditionId);
                lblCondition.Text = "学区：" + HttpUtility.HtmlEncode(conditionId);
            }
            else if (Request.QueryString["PriceInterval"] != null && Request.QueryString["PriceInterval"] != "")
            {
                conditionId = Request.QueryString["PriceInterval"];
                // Only the label text is reformatted, and the raw value is what goes to the query.
                // For example, "1000,2000" displays as "1000~2000", and an M in the value is
                // replaced by the open-ended suffix text.
                string priceInterval = (conditionId.Replace(",", "~")).Replace("M", "以上");
                dt = Lpzs.GetLpListByPriceInterval(conditionId, false);
                lblCondition.Text = "价格：" + HttpUtility.HtmlEncode(priceInterval);
            }

            DataView dv = null;

            if(dt!=null)
            {
                dv = new DataView(dt);
            }

            // The sort direction lives in Session, so it applies to every later bind in the same
            // session, including other conditions and page changes. The fetched table must have an
            // AvgPrice column, or setting Sort throws.
            if (Session["OrderBy"] != null && dv != null)
            {
                orderBy = Session["OrderBy"].ToString();
                dv.Sort = "AvgPrice " + orderBy;
            }

            DataGrid1.DataSource = dv;
            DataGrid1.DataBind();
        }

        protected override void OnInit(EventArgs e)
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
        }

        protected void linkBtnAsc_Click(object sender, EventArgs e)
        {
            // Storing the direction before rebinding is what makes BindGrid pick it up. The
            // current page index is left unchanged.
            Session["OrderBy"] = "ASC";
            BindGrid();
        }

        protected void linkBtnDesc_Click(object sender, EventArgs e)
        {
            Session["OrderBy"] = "DESC";
            BindGrid();
        }

        protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // The page index has to be set before rebinding, because the grid receives the whole
            // view again each time and shows the page that CurrentPageIndex selects.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }
    }
}
