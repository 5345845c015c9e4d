/*
 * Manages one album of mfzf_LpPhoto rows, chosen by the Lp_ID and photoType query values, in a
 * paged DataGrid where a photo's title can be edited or the photo deleted. Every grid event
 * changes the grid's page or edit state and then calls BindGrid, which reloads the table and
 * rebinds, so the grid shows the database after each change. Query values are parsed to integers
 * before they go into SQL; a value that does not parse becomes 0. InitializeComponent wires the
 * paging, edit, update, delete and cancel handlers.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;//导入OLE DB

namespace Mimetia.Web.NewHouse
{
    public partial class ManageLpPhotoList : System.Web.UI.Page
    {
        public string lp_id;
        public string LpName;
        public string photoType;//类型，1为园区相册，2为户型相册，3为样板间相册
        /// <summary>
        /// Stays empty for any photoType other than 1, 2 or 3.
        /// </summary>
        public string PhotoTitle = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request, postbacks included, so these fields are set before any grid
            // handler runs.
            lp_id = Request.QueryString["Lp_ID"];
            LpName = Request.QueryString["LpName"];//楼盘名称
            photoType = Request.QueryString["photoType"];
            switch (photoType)
            {
                case "1":
                    PhotoTitle = "园区相册";
                    break;
                case "2":
                    PhotoTitle = "楼盘户型图";
                    break;
                case "3":
                    PhotoTitle = "样板间";
                    break;
            }
            // On a postback nothing is bound here; each grid handler rebinds after changing state.
            if (!Page.IsPostBack)
            {
                BindGrid();
            }
        }

        private void BindGrid()
        {
            lp_id = Request.QueryString["Lp_ID"];
            photoType = Request.QueryString["photoType"];
            if (lp_id == null || lp_id == "")
            {
                // The message does not stop the method; an empty Lp_ID is parsed to 0 in the query
                // below.
                Core.Public.MsgBox("错误，请尝试从正确的链接进入系统！", this.Page);
            }

            // Handlers call this during postbacks, so the index query value only sets the starting
            // page on first load.
            if (!Page.IsPostBack)
            {
                string index = Request.QueryString["index"];
                if (index != null && index != "")
                {
                    // The index value is zero-based, and a non-numeric value throws here.
                    DataGrid1.CurrentPageIndex = Convert.ToInt32(index);
                }
            }
            DataTable dt = GetSelTablePhotoList(lp_id, photoType);
            if (dt.Rows.Count == 0)//无图片信息
            {
                lblMsg.Text = "<br>暂无图片信息!";
                DataGrid1.Visible = false;
            }
            else
            {
                //删除后当前页已无图片时,回到最后一页
                if (DataGrid1.CurrentPageIndex * DataGrid1.PageSize >= dt.Rows.Count)
                    DataGrid1.CurrentPageIndex = (dt.Rows.Count - 1) / DataGrid1.PageSize;
                // Example of the clamp above with a PageSize of 10: deleting the only row on page
                // index 2 leaves 20 rows, 2*10 >= 20, so the index becomes (20-1)/10 = 1.
                DataGrid1.DataSource = dt;
                DataGrid1.DataBind();
            }
        }

        /// <summary>
        /// 通过园区id与相册类型获取园区相册列表
        /// </summary>
        /// <param name="lpId">园区id</param>
        /// <param name="photoType">图片类型,1为园区相册，2为户型相册，3为样板间相册</param>
        private static DataTable GetSelTablePhotoList(string lpId, string photoType)
        {
            int lpIdValue;
            int photoTypeValue;
            // TryParse leaves 0 when the text does not parse, so the query then matches Lp_ID 0.
            int.TryParse(lpId, out lpIdValue);
            int.TryParse(photoType, out photoTypeValue);
            // Both values are integers at this point, so only digits reach the SQL text.
            string str = "SELECT * FROM mfzf_LpPhoto WHERE Lp_ID=" + lpIdValue + " AND Photo_Type=" + photoTypeValue;
            DataTable dt = Core.AccessHelper.ExecuteDataTable(str);
            return dt;
        }

        private static int DeletePhoto(string Photo_ID, string photoType)
        {
            int photoIdValue;
            int.TryParse(Photo_ID, out photoIdValue);
            // The row is chosen by Photo_ID alone. A non-numeric ID becomes 0, and the call
            // returns the number of affected rows.
            string s = "DELETE FROM mfzf_LpPhoto WHERE Photo_ID=" + photoIdValue;
            return Core.AccessHelper.ExecuteNonQuery(s);
        }

        private static int UpdatePhoto(string Photo_ID, string photoType, string Photo_Title)
        {
            int photoIdValue;
            int.TryParse(Photo_ID, out photoIdValue);
            // Doubling single quotes keeps the title inside the SQL string literal, for example
            // it's becomes it''s. A null title is saved as empty.
            string safeTitle = (Photo_Title ?? "").Replace("'", "''");
            string s = "UPDATE mfzf_LpPhoto SET Photo_Title='" + safeTitle + "' WHERE Photo_ID=" + photoIdValue;
            return Core.AccessHelper.ExecuteNonQuery(s);
        }

        #region Web 窗体设计器生成的代码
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
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
            this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
            this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
            this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
            this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
        }
        #endregion

        private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // BindGrid may still pull this index back if it lies past the last page.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }

        private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // The rebind is needed for the grid to render the chosen row with its edit controls.
            DataGrid1.EditItemIndex = e.Item.ItemIndex;
            BindGrid();
        }

        private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // DataKeys holds one key per row on the current page, indexed by the row's position on
            // that page.
            string selID = Convert.ToString(DataGrid1.DataKeys[e.Item.ItemIndex]);
            string photoType = Request.QueryString["photoType"];
            // In edit mode the first control of the second cell is a TextBox; a different column
            // layout would make this cast fail.
            string selTitle = ((TextBox)e.Item.Cells[1].Controls[0]).Text;
            UpdatePhoto(selID, photoType, selTitle);
            // Edit mode is cleared before rebinding so the saved row shows as plain text.
            DataGrid1.EditItemIndex = -1;
            BindGrid();
        }


        private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            string selID = Convert.ToString(DataGrid1.DataKeys[e.Item.ItemIndex]);
            string photoType = Request.QueryString["photoType"];
            // If the deleted row was the last on its page, BindGrid's clamp moves the grid back
            // one page.
            DeletePhoto(selID, photoType);
            BindGrid();
        }

        private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // Clearing the edit index and reloading from the table discards the typed changes.
            DataGrid1.EditItemIndex = -1;
            BindGrid();
        }
    }
}
