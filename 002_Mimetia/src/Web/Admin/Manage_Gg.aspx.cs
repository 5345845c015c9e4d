/*
 * Admin page for announcements (News_Gg rows): it lists them, approves or withdraws approval for
 * checked rows, and deletes single rows. Page_Load checks the JalrirexZjAdmin cookie for right 7
 * and binds the grid on the first request. BindGrid reads every announcement, newest first,
 * straight through OleDb. Approve and cancel take the Chk_ID form value and pass it to static
 * NewsGg methods. After any successful change the grid is rebound from the database.
 */
using System;
using System.Data;
using System.Data.OleDb;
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
	/// ManageGg 的摘要说明。
	/// </summary>
	public class ManageGg : AdminPageBase
	{
		protected System.Web.UI.WebControls.Button btnPass;
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Label lblMsg;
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
			this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		protected System.Web.UI.WebControls.Label lblCopyright;
		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			if (Request.Cookies["JalrirexZjAdmin"]!= null)
			{
				string Level = Request.Cookies["JalrirexZjAdmin"]["Level"].ToString();
				string RightValue = Request.Cookies["JalrirexZjAdmin"]["RightValue"].ToString();
				// Response.Redirect(url) ends the request, so a visitor without right 7 never
				// reaches BindGrid.
				if (!Admin.IsHaveRight(7,RightValue,Level)) Response.Redirect("NoRight.htm");
			}
			else
			{
				Response.Redirect("Login.aspx");
			}
			if(!IsPostBack) 
			{
				BindGrid();
			}
		}
		#region 成员方法

		/// <summary>
		/// 绑定数据源到datagrid
		/// </summary>
		private void BindGrid()
		{
			// The grid's bound columns and DataKeys refer to these column names.
			string strSql = "SELECT Gg_ID,Gg_Title,Gg_Author,Gg_Content,Gg_Date,Gg_Hits,Gg_State FROM News_Gg ORDER BY Gg_Date Desc";
			string connectionString = Mimetia.Core.Config.GetConnectionString();
			// OleDbConnection needs a Provider key, so SQLOLEDB is prefixed to the configured
			// string.
			connectionString="Provider=SQLOLEDB;"+connectionString;
			OleDbConnection myConnection=new OleDbConnection(connectionString);
			OleDbDataAdapter myAdapter=new OleDbDataAdapter(strSql,myConnection);
			DataSet myData=new DataSet();
			// Fill opens the closed connection itself and closes it again when done.
			myAdapter.Fill(myData);
			DataGrid1.DataSource =myData;
			DataGrid1.DataBind();
			myConnection.Close();
			//添加删除消息框
			LinkButton b;
			foreach(DataGridItem li in DataGrid1.Items)
			{
				// The delete LinkButton is the first control in cell 7 of each row.
				b = (LinkButton)li.Cells[7].Controls[0];
				b.Attributes.Add("onClick","javascript:if(!window.confirm('确定要删除此条公告吗？')) return false;");
			}
		}

		/// <summary>
		/// 返回新闻标题
		/// </summary>
		protected string getNewsTitle(string strTitle)
		{
			// Titles over 16 characters are cut. For example, a 20-character title becomes its
			// first 16 characters plus "...", while a 16-character title is returned as is.
			if(strTitle.Length>16) 
			{
				return strTitle.Substring(0,16) + "...";
			}
			else 
			{
				return strTitle;
			}
		}

		/// <summary>
		/// 返回状态名称
		/// </summary>
		protected string getStateName(bool Gg_State)
		{
			if (Gg_State) 
			{
				return "已审核";
			}
			else 
			{
				// Unapproved rows get their label wrapped in HTML, so it renders in red.
				return "<font color='red'>未审核</font>";
			}
		}
		#endregion
		#region 事件
		private void btnPass_Click(object sender, System.EventArgs e)
		{
			// Browsers post every checked box named Chk_ID, and ASP.NET joins the values with
			// commas, e.g. "3,7". That string goes to NewsGg unchanged.
			string chkID = Request.Form["Chk_ID"];
			if (chkID=="" || chkID==null)
			{
				lblMsg.Text="请至少选择一条记录!";
				return;
			}
			try 
			{
				// Any count above 0 counts as success and triggers a rebind. Exceptions are shown
				// through their message in lblMsg.
				int i = NewsGg.NewsGgPermit(chkID);
				if(i>0) 
				{
					lblMsg.Text="审核成功!";
					BindGrid();
				}
				else 
				{
					lblMsg.Text="审核失败!";
					return;
				}
			}
			catch (Exception ex)
			{
				lblMsg.Text="错误,"+ex.Message+"!";
			}
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			string chkID = Request.Form["Chk_ID"];
			if(chkID=="" || chkID==null) 
			{
				lblMsg.Text="请至少选择一条记录!";
				return;
			}
			try 
			{
				// Mirrors btnPass_Click but withdraws approval. A count of 0 or less leaves the
				// grid as it was.
				int i = NewsGg.NewsGgCancel(chkID);
				if(i>0) 
				{
					lblMsg.Text="取消成功！";
					BindGrid();
				}
				else 
				{
					lblMsg.Text="取消失败，请重试！";
					return;
				}
			}
			catch (Exception ex) 
			{
				lblMsg.Text="错误,"+ex.Message+"!";
			}
		}
		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex = -1;
			// Cast fails unless Gg_ID is the grid's int key field.
			int id=(int) DataGrid1.DataKeys[e.Item.ItemIndex];
			if(NewsGg.DelGg(id)>0) 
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
		#endregion
	}
}
