/*
 * Admin list of VIP accounts: the first load fills DataGrid1 from VipCompany.GetAllUserList and
 * attaches a browser confirm to each row's delete link, while helpers format the audit state, edit
 * right and type name for the grid template. Deleting reads the clicked row's key, removes that
 * account through VipCompany.DeleteVipCompany, and rebinds, which also re-adds the confirm prompts
 * to the new rows.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.Admin.Vip
{
	/// <summary>
	///Index 的摘要说明。
	/// </summary>

	public class Index : System.Web.UI.Page
	{
		
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Inc.AdminVipHeader AdminVipHeader1;
		protected Mimetia.Web.Inc.AdminFooter AdminFooter2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
	
		#region 页面事件

		private void Page_Load(object sender, System.EventArgs e)
		{
			

			if (!Page.IsPostBack) 
			{  
				BindGrid();				
			}
		}

		/// <summary>
		/// 显示是否被审核
		/// </summary>
		public string ShowState(byte State)
		{
			// Only the value 1 means audited; 0 and every other byte render the unaudited label.
			if(State == 1)
			{
				return "<font color=\"blue\">已审核</font>";
			}
			else
			{
				return "<font color=\"green\">未审核</font>";
			}		
		}

		/// <summary>
		/// 显示是否可修改
		/// </summary>
		public string ShowRightState(byte State)
		{
			// Same rule as ShowState: 1 means editable, any other value not editable.
			if(State == 1)
			{
				return "<font color=\"blue\">可修改</font>";
			}
			else
			{
				return "<font color=\"green\">不可修改</font>";
			}		
		}

		/// <summary>
		/// 根据用户类型获取用户类型名称
		/// </summary>
		public string GetVipNameByTypeId(byte typeId)
		{
			return  VipCompany.GetVipNameByTypeId(typeId);
		}

		#endregion
		/// <summary>
		/// 数据绑定
		/// </summary>
		private void BindGrid()
		{
			DataGrid1.DataSource=VipCompany.GetAllUserList ();
			// After binding, column index 6 must hold a LinkButton as its first control or the
			// cast throws; the confirm returning false cancels the click, so DeleteCommand fires
			// only when the user agrees.
			DataGrid1.DataBind();
			//加入客户端确认时提醒
			foreach(DataGridItem di in DataGrid1.Items)
				((LinkButton)di.Cells[6].Controls[0]).Attributes.Add("onClick","javascript:if(!window.confirm('确定要删除吗？')) return false;");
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
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region 数据列表事件
		/// <summary>
		/// 列表删除用户
		/// </summary>
		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// DataKeys is indexed by the clicked row's position in the current page of the grid
			// and holds that row's key value; unboxing to int requires the key column to be an
			// int.
			int userId=(int)DataGrid1.DataKeys[e.Item.ItemIndex];
			VipCompany.DeleteVipCompany(userId);
			// Rebinding drops the removed row and gives the freshly created rows their confirm
			// attribute again.
			BindGrid();

		}

		#endregion
		
	}
}
