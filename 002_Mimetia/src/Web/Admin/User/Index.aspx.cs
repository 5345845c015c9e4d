/*
 * Admin list of site users. On first load, and after each page change or delete, it rebinds
 * DataGrid1 to Users.GetAllUserList and adds a JavaScript confirm to each row's delete link.
 * Deleting reads the row's key from DataKeys and calls Users.Delete before rebinding.
 */
namespace Mimetia.AdminSys.User
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class Index : AdminPageBase
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected string WebName;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			if(!Page.IsPostBack)
			{
				BindGrid();
			}
		}

		/// <summary>
		/// State 1 gives the blue "normal" text; any other byte gives the green "disabled" text.
		/// </summary>
		public string ShowState(byte State)
		{
			if(State==1)
				return "<font color=\"blue\">正常</font>";
			else
				return "<font color=\"green\">禁用</font>";
		}
		
		//获取数据
		private void BindGrid()
		{
			DataGrid1.DataSource =Mimetia.Core.Users.GetAllUserList();
			DataGrid1.DataBind();
			// The confirm must be added after every DataBind because binding recreates the rows;
			// it expects cell 7 to hold a LinkButton as its first control.
			foreach (DataGridItem di in DataGrid1.Items)
			{
				//给删除按钮添加提示
				((LinkButton)(di.Cells[7].Controls[0])).Attributes.Add("onClick","javascript:if(!window.confirm('确定要删除吗？')) return false;");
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
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		//分页控件
		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindGrid();
		}
		//删除一条
		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// DataKeys holds one boxed int per row of the current page, indexed by the item's
			// ItemIndex.
			int iid = (int)DataGrid1.DataKeys[e.Item.ItemIndex];
			Mimetia.Core.Users.Delete(iid);
			BindGrid();
		}
	}
}
