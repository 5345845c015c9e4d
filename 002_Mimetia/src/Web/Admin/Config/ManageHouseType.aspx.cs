/*
 * Lets an administrator list, add, edit and delete house types, using the HouseType data methods.
 * Each request checks the admin cookie against right 1, redirecting to login or NoRight.htm, and
 * binds the grid on the first load only. Adding validates and range-checks the sort number and
 * treats an AddHouseType result of -1 as a duplicate name. Grid edit, cancel, update and delete
 * events adjust EditItemIndex or the data, then call BindGrid so the change becomes visible.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web.UI.WebControls;

using Mimetia.Core;


namespace Mimetia.AdminSys.Config
{
	/// <summary>
	/// ManageHouseType 的摘要说明。
	/// </summary>
	public class ManageHouseType : AdminPageBase
	{
		protected System.Web.UI.WebControls.DataGrid CatGrid;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
		protected System.Web.UI.WebControls.RegularExpressionValidator Regularexpressionvalidator1;
		protected System.Web.UI.WebControls.TextBox txtOrderID;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.Label lblMsg;

		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// WebName is read from app settings on every request, postbacks included.
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			if (Request.Cookies["JalrirexZjAdmin"] != null)
			{
				string StrAdminLevel=Request.Cookies["JalrirexZjAdmin"]["Level"].ToString();
				string StrAdminRightValue=Request.Cookies["JalrirexZjAdmin"]["RightValue"].ToString();
				// Right 1 is required. Response.Redirect(string) ends the response, so a user
				// without the cookie or the right never reaches the binding below.
				if (!Mimetia.Core.Admin.IsHaveRight(1,StrAdminRightValue,StrAdminLevel))
				{
					Response.Redirect("../NoRight.htm");
				}
			}
			else
			{
				Response.Redirect("../Login.aspx");
			}
			// On postbacks the grid's rows come from view state; each handler that changes data
			// rebinds explicitly.
			if(!Page.IsPostBack)
			{
				BindGrid();
			}
		}
		private void BindGrid()
		{
			DataTable dt=HouseType.GetAllHouseTypeList();
			CatGrid.DataSource=dt;
			CatGrid.DataBind();

			// Cell 4 of each row is assumed to hold the delete LinkButton as its first control.
			// Cancelling the confirm returns false and stops the postback. The loop must follow
			// each DataBind because the rows are new objects.
			foreach(DataGridItem dgi in CatGrid.Items)
			{
				((System.Web.UI.WebControls.LinkButton)dgi.Cells[4].Controls[0]).Attributes.Add("onClick","javascript:if(!window.confirm('确定要删除吗？')) return false;");
			}
		}
		/// <summary>
		/// Disables both pairs of add-form validators, so grid edits and updates are not held back
		/// by the empty add fields.
		/// </summary>
		private void ClearJs()
		{
			this.Requiredfieldvalidator1.Enabled=false;
			this.Regularexpressionvalidator1.Enabled=false;
			this.RequiredFieldValidator2.Enabled=false;
			this.RegularExpressionValidator2.Enabled=false;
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
			this.CatGrid.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.CatGrid_CancelCommand);
			this.CatGrid.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.CatGrid_EditCommand);
			this.CatGrid.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.CatGrid_UpdateCommand);
			this.CatGrid.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.CatGrid_DeleteCommand);
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			this.lblMsg.Text="";
			if(this.Page.IsValid)
			{
				// IsInt lets through digit strings too large for Int32, for example "3000000000".
				// Convert.ToInt32 then throws, and the catch shows the range message.
				if(!Public.IsInt(this.txtOrderID.Text))
				{
					this.lblMsg.Text="排序ID必须是数字!";
					return;
				}
				int orderid;
				try
				{
					orderid=Convert.ToInt32(this.txtOrderID.Text);
				}
				catch
				{
					this.lblMsg.Text="排序ID超出整形数字范围！";
					return;
				}
				try
				{
					// The name is filtered by Public.CheckStrInput before saving. A result of -1
					// means the name already exists; a positive result clears the inputs and
					// rebinds; zero changes nothing visible.
					int i=HouseType.AddHouseType(Public.CheckStrInput(this.txtName.Text),orderid);
					if(i==-1)
					{
						this.lblMsg.Text="错误,该名称已存在!";
						return;
					}
					if(i>0)
					{
						this.lblMsg.Text="新增成功!";
						this.txtName.Text="";
						this.txtOrderID.Text="";
						BindGrid();
					}
				}
				catch(Exception exc)
				{
					this.lblMsg.Text="错误，"+exc.Message+"！";
				}
			}
		}

		private void CatGrid_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			ClearJs();
			this.lblMsg.Text="";
			if(this.Page.IsValid)
			{
				string name=((System.Web.UI.WebControls.TextBox)e.Item.FindControl("EditCatName")).Text;
				string orderid=((System.Web.UI.WebControls.TextBox)e.Item.FindControl("EditCatOrderID")).Text;
				
				// The row key is read by ItemIndex from DataKeys and unboxed as int, so the key
				// column must be Int32.
				int id=(int)CatGrid.DataKeys[(int)e.Item.ItemIndex];
			
				if(!Public.IsInt(orderid))
				{
					this.lblMsg.Text="排序ID必须是数字!";
					return;
				}
				// No overflow handling here: a digit string above Int32 range throws out of the
				// handler.
				int OrderId=Convert.ToInt32(orderid);

				// A duplicate name or a zero-row update returns early, which keeps the row in edit
				// mode so the values can be corrected.
				if(HouseType.IsExistHouseType(name,id))
				{
					this.lblMsg.Text="该类别已经存在，请换一个类别名称！";
					return;
				}
				else
				{
					int j=HouseType.UpdateHouseType(name,OrderId,id);
					if(j>0)
					{
						this.lblMsg.Text="修改成功！";
					}
					else
					{
						this.lblMsg.Text="修改失败，请重试！";
						return;
					}
				}
				// Edit mode is closed and the grid rebound only after a successful update.
				CatGrid.EditItemIndex=-1;
				BindGrid();
			}
		}
		
		private void CatGrid_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			this.lblMsg.Text="";
			CatGrid.EditItemIndex=-1;
			BindGrid();
		}
		
		private void CatGrid_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			ClearJs();
			// Setting EditItemIndex has no visible effect until BindGrid runs.
			CatGrid.EditItemIndex=e.Item.ItemIndex;
			BindGrid();
		}
		
		private void CatGrid_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Any edit row is closed. The grid is rebound only when DeleteHouseType reports
			// removed rows.
			CatGrid.EditItemIndex=-1;
			int id=(int)CatGrid.DataKeys[(int)e.Item.ItemIndex];
			
			if(HouseType.DeleteHouseType(id)>0)
			{
				this.lblMsg.Text="删除成功!";
				BindGrid();
			}
			else
			{
				this.lblMsg.Text="删除失败!";
			}
		}
	}
}
