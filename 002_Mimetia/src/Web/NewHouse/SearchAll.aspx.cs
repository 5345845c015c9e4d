/*
 * Shows the results of a search whose SQL text and description are kept in session under SQL and
 * Condition. An ORDER BY AvgPrice clause is appended, chosen by the OrderBy session value. The
 * sort buttons store ASC or DESC in session and rebind, so the order holds across later page
 * changes. Without a stored query the page sends the user to index.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;//导入OLE DB
using Mimetia.Core;

namespace Mimetia.Web.NewHouse
{
    public partial class SearchAll : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                this.BindGrid();
            }
        }

        private void BindGrid()
        {
            // The stored statement must not already end in an ORDER BY, because one is appended
            // here.
            if (Session["SQL"] != null)
            {
                string str = Session["SQL"].ToString();//从session中恢复sql语句
                string orderby;
                if (Session["OrderBy"] != null)
                {
                    orderby = Session["OrderBy"].ToString();
                    // Only the exact value ASC sorts ascending; any other stored value sorts
                    // descending, and no stored value sorts ascending.
                    if (orderby == "ASC")
                    {
                        str += " ORDER BY AvgPrice";
                    }
                    else
                    {
                        str += " ORDER BY AvgPrice DESC";
                    }
                }
                else
                {
                    str += " ORDER BY AvgPrice";
                }
                // Read without a null check, so Condition must be set in session together with
                // SQL.
                string Condition = Session["Condition"].ToString();
                lblCondition.Text = Condition;
                //查询数据库
                DataGrid1.DataSource = AccessHelper.ExecuteDataTable(str);
                // The query is rerun from session on every bind, including each page change.
                DataGrid1.DataBind();
            }
            else
            {
                // Redirect without false ends the request here.
                Response.Redirect("index.aspx");
            }
        }
        #region Web 窗体设计器生成的代码

        protected override void OnInit(EventArgs e)
        {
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

        #region 用户自定义方法、事件
        protected void linkBtnAsc_Click(object sender, System.EventArgs e)
        {
            Session["OrderBy"] = "ASC";
            // Rebinding keeps the grid's current page index, so the new order applies to that page
            // position.
            BindGrid();
        }

        protected void linkBtnDesc_Click(object sender, System.EventArgs e)
        {
            Session["OrderBy"] = "DESC";
            BindGrid();
        }

        #endregion

        protected void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // The new index is set before BindGrid reruns the stored query and binds.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }
    }
}
