/*
 * Admin page that lists news categories in a DataGrid and lets an admin add, edit and delete them.
 * Page_Load sends the visitor to Login.aspx when the JalrirexZjAdmin cookie is absent, and to
 * NoRight.htm when Admin.IsHaveRight rejects right 5. Every edit, cancel, update, delete and add
 * step changes CatGrid.EditItemIndex or the stored categories, then calls BindGrid so the grid is
 * rebuilt from NewsCat data. Results and input problems are reported through lblMsg.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;

namespace Mimetia.Web.Admin
{
	using Mimetia.Core;

	/// <summary>
	/// Manage_Cat 的摘要说明。
	/// </summary>
	public class ManageCat : AdminPageBase
	{
		/// <summary>
		/// The grid's DataKeys hold category ids, indexed by row ItemIndex. The cell at index 5
		/// holds the delete LinkButton.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid CatGrid;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.TextBox txtOrderID;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.RegularExpressionValidator Regularexpressionvalidator1;
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		override protected void OnInit(EventArgs e)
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
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		protected System.Web.UI.WebControls.Label lblCopyright;
		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			// Response.Redirect(url) ends the response, so nothing below runs for a visitor
			// without the cookie.
			if (Request.Cookies["JalrirexZjAdmin"]!= null)
			{
				string Level = Request.Cookies["JalrirexZjAdmin"]["Level"].ToString();
				string RightValue = Request.Cookies["JalrirexZjAdmin"]["RightValue"].ToString();
				if (!Admin.IsHaveRight(5,RightValue,Level)) Response.Redirect("NoRight.htm");
			}
			else
			{
				Response.Redirect("Login.aspx");
			}
			// The grid is only bound on the first request. On postback it is restored from view
			// state until a handler rebinds it.
			if(!Page.IsPostBack) 
			{
				BindGrid();
			}
		}

		#region 成员方法
		/// <summary>
		/// 绑定类别
		/// </summary>
		private void BindGrid()
		{
			NewsCat news = new NewsCat();
			DataTable myData = news.GetAllCatList();
			this.CatGrid.DataSource =myData;
			this.CatGrid.DataBind();
			//添加删除消息框
			System.Web.UI.WebControls.LinkButton b;
			foreach(DataGridItem li in CatGrid.Items)
			{
				// Casting the first control of cell 5 throws if that column is not a LinkButton
				// column.
				b = (System.Web.UI.WebControls.LinkButton)li.Cells[5].Controls[0];
				// When the browser dialog returns false, the click does nothing, so no delete
				// postback is sent.
				b.Attributes.Add("onClick","javascript:if(!window.confirm('确定要删除此类别吗？')) return false;");
			}
		}
		#endregion
		#region 事件
		protected void CatGrid_Edit(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Turns off the four validators before the row switches to edit mode.
			ClearJs();
			CatGrid.EditItemIndex =e.Item.ItemIndex;
			BindGrid();
		}
		protected void CatGrid_CancelEdit(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			lblMsg.Text = "";
			// An EditItemIndex of -1 puts every row back into display mode.
			CatGrid.EditItemIndex = -1;
			BindGrid();
		}
		protected void CatGrid_Update(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			lblMsg.Text="";
			ClearJs();
			if(Page.IsValid)
			{
				//检验
				string catName = ((System.Web.UI.WebControls.TextBox) e.Item.FindControl("EditCatName")).Text;
				string catOrderID = ((System.Web.UI.WebControls.TextBox) e.Item.FindControl("EditCatOrderID")).Text;
				// The row position maps to the category id through DataKeys. The cast requires the
				// key column to be an int.
				int id = (int)CatGrid.DataKeys[e.Item.ItemIndex];
				if(!Public.IsInt(catOrderID)) 
				{
					lblMsg.Text = "排序ID必须是数字!";
					return;
				}
				int orderID = Convert.ToInt32(catOrderID);
				NewsCat news = new  NewsCat();
				// The row's own id is passed with the name when checking for an existing category.
				if (news.IsExistCat(catName,id))
				{
					lblMsg.Text = "该类别已经存在，请换一个类别名称！";
					return;
				}
				//修改
				if(news.UpdateCat(id,catName,orderID)>0) 
				{
					lblMsg.Text ="修改成功！";
				}
				else
				{
					lblMsg.Text ="修改失败，请重试！";
					return;
				}
				// Edit mode is only left after a successful update.
				CatGrid.EditItemIndex = -1;
				BindGrid();
			}
		}
		protected void CatGrid_Delete(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// On a failed delete the grid is not rebound, so the old rows stay on screen.
			CatGrid.EditItemIndex = -1;
			int id = (int) CatGrid.DataKeys[e.Item.ItemIndex];
			NewsCat news = new  NewsCat();
			if (news.DelCat(id)>0) 
			{
				lblMsg.Text ="删除成功!";
				BindGrid();
				return;
			}
			else 
			{
				lblMsg.Text ="删除失败!";
				return;
			}
		}
		/// <summary>
		/// Edit and Update call this; Cancel, Delete and Add do not.
		/// </summary>
		private void ClearJs()
		{
			Requiredfieldvalidator1.Enabled = false;
			Regularexpressionvalidator1.Enabled = false;
			RequiredFieldValidator2.Enabled = false;
			RegularExpressionValidator2.Enabled = false;
		}
		#endregion
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			lblMsg.Text = "";
			if(Page.IsValid) 
			{
				if(!Public.IsInt(txtOrderID.Text)) 
				{
					lblMsg.Text = "排序ID必须是数字!";
					return;
				}
				int orderID;
				try 
				{
					// Public.IsInt can accept text beyond Int32, such as "99999999999".
					// Convert.ToInt32 then overflows, and the catch reports it.
					orderID = Convert.ToInt32(txtOrderID.Text);
				}
				catch 
				{
					lblMsg.Text = "排序ID超出整形数字范围！";
					return;
				}
				try 
				{
					NewsCat news = new NewsCat();
					// Only the name goes through Public.CheckStrInput. A result of -1 means a
					// duplicate, more than 0 means success, and any other value leaves lblMsg
					// empty.
					int i = news.AddCat(Public.CheckStrInput(txtName.Text),orderID);
					if(i == -1) 
					{
						lblMsg.Text = "错误,该类别已存在!";
						return;
					}
					else if(i>0) 
					{
						lblMsg.Text = "新增成功!";
						txtName.Text = "";
						txtOrderID.Text = "";
						BindGrid();
						return;
					}
				}
				catch(Exception ex) 
				{
					lblMsg.Text = "错误，" + ex.Message + "！";
				}
			}
		}
	}
}
