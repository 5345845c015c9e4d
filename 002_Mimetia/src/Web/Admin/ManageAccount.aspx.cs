/*
 * Lists admin accounts in AccGrid and deletes them: Page_Load redirects unless the JalrirexZjAdmin
 * cookie grants right 6, then binds the grid on first load; a delete command removes that row's
 * account through Admin.DelAccount and rebinds.
 */
namespace Mimetia.Web.Admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class ManageAccount : AdminPageBase
	{
		protected System.Web.UI.WebControls.DataGrid AccGrid;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected string WebName;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			//权限检查
			if(Request.Cookies["JalrirexZjAdmin"] != null)
			{
				string AdminLevel = Request.Cookies["JalrirexZjAdmin"]["Level"].ToString();
				string AdminRightValue = Request.Cookies["JalrirexZjAdmin"]["RightValue"].ToString();
				// Right 6 is checked against the cookie's RightValue and Level; Response.Redirect
				// ends the request, so the grid is never bound for a refused or absent login.
				if(! Admin.IsHaveRight(6,AdminRightValue,AdminLevel))
				{
					//如果没有权限跳转到错误页面
					Response.Redirect("NoRight.htm");
				}
			}
			else
			{
				Response.Redirect("Login.aspx");
			}
			if(! Page.IsPostBack)
			{
				BindGrid();
			}
		}

		//获取管理帐户列表
		private void BindGrid()
		{
			AccGrid.DataSource = Admin.GetAccountList();
			AccGrid.DataBind();
			// Rebinding creates new items, so the confirm prompt is re-added after every bind; the
			// delete LinkButton must be the first control in cell index 5, or the cast throws.
			foreach (DataGridItem di in AccGrid.Items)
			{
				//给删除按钮添加提示
				((LinkButton)(di.Cells[5].Controls[0])).Attributes.Add("onClick","javascript:if(!window.confirm('确定要删除吗？')) return false;");
			}
		}

		#region Web 窗体设计器生成的代码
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
			this.AccGrid.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.AccGrid_DeleteCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		//删除一个管理帐户
		private void AccGrid_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			Admin.DelAccount(AccGrid.DataKeys[e.Item.ItemIndex].ToString());
			lblMsg.Text = "删除成功!";
			BindGrid();
		}
	}
}
