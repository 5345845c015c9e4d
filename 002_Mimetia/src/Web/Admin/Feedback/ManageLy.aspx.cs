/*
 * Lists feedback messages ten per page and supports deleting one message, bulk deleting, and bulk
 * setting state to 1 or 0 through checkboxes. BindGrid builds the query from an optional all-digit
 * state filter and pages the resulting DataTable in memory with a PagedDataSource, taking the page
 * number from the Page query value. It also sets first, previous, next and last links that carry
 * both Page and state. The bulk handlers pass the posted Chk_ID values through GetIdList and
 * rebind after a change. This class makes no cookie rights check.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

using Mimetia.Core;

namespace FeedBack
{
	/// <summary>
	/// ManageLy 的摘要说明。
	/// </summary>
	public class ManageLy : AdminPageBase
	{
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Button btnDelSel;
		protected System.Web.UI.WebControls.Button btnPass;
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.Label lblPageInfo;
		protected System.Web.UI.WebControls.HyperLink lnkFirst;
		protected System.Web.UI.WebControls.HyperLink lnkPrev;
		protected System.Web.UI.WebControls.HyperLink lnkNext;
		protected System.Web.UI.WebControls.HyperLink lnkLast;
		protected System.Web.UI.WebControls.DataList DataList1;

		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			if(!Page.IsPostBack)
			{
				BindGrid();
			}
		}

		private void BindGrid()
		{
			string StrSql="";
			string p="";
			// state is added to the SQL only when IsNumber confirms it is all ASCII digits. For
			// example, state=0 lists only messages that GetState shows as unreviewed.
			if(Request.QueryString["state"]!=null && Request.QueryString["state"]!="" && IsNumber(Request.QueryString["state"]))
			{
				p=Request.QueryString["state"].ToString();

				StrSql="SELECT fb_id, pic_id, name, email, title, content, ip, hits, state, reply,addtime FROM feedback WHERE state = " + p + " ORDER BY fb_id DESC";
			}
			else
			{
				StrSql="SELECT fb_id, pic_id, name, email, title, content, ip, hits, state, reply,addtime FROM feedback ORDER BY fb_id DESC";
			}

			// Every matching row is loaded, and PagedDataSource then hands only the ten rows of
			// the current page to the DataList.
			DataTable dt = AccessHelper.ExecuteDataTable(StrSql);
			PagedDataSource objPds=new PagedDataSource();
			objPds.DataSource=dt.DefaultView;
			objPds.AllowPaging=true; 
			objPds.PageSize=10;
			int intCurrentPage;//当前第几页
			// A missing, non-numeric or non-positive Page falls back to 1. A Page past the end is
			// not clamped: with 25 rows PageCount is 3, so Page=9 gives index 8 and the label
			// "9/3".
			if(Public.IsInt(Request.QueryString["Page"]) && Convert.ToInt32(Request.QueryString["Page"]) > 0)
			{
				intCurrentPage=Convert.ToInt32(Request.QueryString["Page"]);
			}
			else
			{
				intCurrentPage=1;
			}
			objPds.CurrentPageIndex=intCurrentPage-1;
			this.lblPageInfo.Text="页次："+intCurrentPage.ToString()+"/"+objPds.PageCount;

			if (objPds.IsFirstPage)
			{
				//首页logo不可用
				this.lnkFirst.Enabled = false;
				this.lnkPrev.Enabled =false;
			}
			else
			{
				this.lnkFirst.Enabled = true;
				this.lnkPrev.Enabled =true;
				
				// The links repeat the current filter. With no filter p is "", which BindGrid
				// again treats as no filter.
				this.lnkFirst.NavigateUrl=Request.CurrentExecutionFilePath+"?Page=" + "1" + "&state=" + p;
				this.lnkPrev.NavigateUrl=Request.CurrentExecutionFilePath+"?Page=" + Convert.ToString(intCurrentPage-1) + "&state=" + p;
			}

			if(objPds.IsLastPage)
			{
				this.lnkNext.Enabled=false;
				this.lnkLast.Enabled=false;
			}
			else
			{
				this.lnkNext.Enabled =true;
				this.lnkLast.Enabled=true;
				this.lnkNext.NavigateUrl=Request.CurrentExecutionFilePath+"?Page=" + Convert.ToString(intCurrentPage+1) + "&state=" + p;
				this.lnkLast.NavigateUrl=Request.CurrentExecutionFilePath+"?Page=" + Convert.ToString(objPds.PageCount) + "&state=" + p;
			}

			this.DataList1.DataSource=objPds;
			this.DataList1.DataBind();		
		}

		/// <summary>
		/// Accepts only non-empty strings made entirely of the characters 0 to 9. Signs, spaces and
		/// decimal points are rejected, and the length is not limited.
		/// </summary>
		private static bool IsNumber(string s)
		{
			if(s==null || s=="")
			{
				return false;
			}
			foreach(char c in s)
			{
				if(c<'0' || c>'9')
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns "" for null or empty input, or when any trimmed part fails IsNumber, so one bad
		/// value rejects the whole selection. For example "3, 7,12" becomes "3,7,12", while "3,,7"
		/// gives "" because of the empty part.
		/// </summary>
		private static string GetIdList(string ids)
		{
			if(ids==null || ids=="")
			{
				return "";
			}
			string[] parts=ids.Split(',');
			for(int k=0;k<parts.Length;k++)
			{
				parts[k]=parts[k].Trim();
				if(!IsNumber(parts[k]))
				{
					return "";
				}
			}
			return string.Join(",",parts);
		}

		//状态
		public string GetState(byte state)
		{
			// Returns HTML markup; any nonzero state is shown as reviewed.
			if(state==0)
			{
				return "<font color='blue'>未审核</font>";
			}
			else
			{
				return "<font color='red'>已审核</font>";
			}
		}	

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{    
			this.btnDelSel.Click += new System.EventHandler(this.btnDelSel_Click);
			this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.DataList1.DeleteCommand += new System.Web.UI.WebControls.DataListCommandEventHandler(this.DataList1_DeleteCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void DataList1_DeleteCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			this.lblMsg.Text="";
			string StrId=DataList1.DataKeys[e.Item.ItemIndex].ToString();
			string StrSql="";
			// Config.GetDbType picks the syntax: Access gets DELETE * FROM and other database
			// types get DELETE FROM. The id comes from the DataList's DataKeys, not from the
			// request.
			if(Config.GetDbType==Mimetia.Core.DbType.Access)
			{
				StrSql = "DELETE * FROM Feedback WHERE fb_id=" + StrId;
			}
			else
			{
				StrSql = "DELETE FROM Feedback WHERE fb_id=" + StrId;
			}

			int i=0;
			try
			{
				i=AccessHelper.ExecuteNonQuery(StrSql);
				// The list is rebound before the count is checked, so it refreshes even when no
				// row was deleted.
				BindGrid();
				if(i>0)
				{
					this.lblMsg.Text="删除成功！";
				}
				else
				{
					this.lblMsg.Text="删除失败，请重试！";
				}
			}
			catch(Exception exp)
			{
				this.lblMsg.Text="删除失败，请重试！错误描述" + exp.Message;
				return;
			}
		}

		private void btnDelSel_Click(object sender, System.EventArgs e)
		{
			lblMsg.Text="";
			// Checkboxes that share the name Chk_ID arrive in Request.Form as one comma-separated
			// string, for example "4,9".
			string mypara=GetIdList(Request.Form["Chk_ID"]);
			if(mypara==""||mypara==null)
			{
				this.lblMsg.Text="请至少选择一条记录!";
				return;
			}
			string strSql;
			if(Config.GetDbType==Mimetia.Core.DbType.Access)
			{
				strSql="DELETE * FROM Feedback WHERE (fb_id IN (" + mypara + "))";
			}
			else
			{
				strSql="DELETE FROM Feedback WHERE (fb_id IN (" + mypara + "))";
			}
			int i=0;
			try
			{
				i=AccessHelper.ExecuteNonQuery(strSql);
				// The list is rebound only when at least one row was deleted; otherwise it stays
				// as it was.
				if(i > 0)
				{
					this.BindGrid();
					this.lblMsg.Text="操作成功！";
				}
				else
				{
					this.lblMsg.Text="操作失败，请重试！";
				}
			}
			catch(Exception exp)
			{
				this.lblMsg.Text="操作失败，请重试！错误描述" + exp.Message;
				return;
			}
		}

		private void btnPass_Click(object sender, System.EventArgs e)
		{
			lblMsg.Text="";
			string mypara=GetIdList(Request.Form["Chk_ID"]);
			if(mypara==""||mypara==null)
			{
				this.lblMsg.Text="请至少选择一条记录!";
				return;
			}
			// Sets state 1, which GetState renders as reviewed.
			string strSql="UPDATE Feedback Set state = 1 WHERE (fb_id IN (" + mypara + "))";

			int i=0;
			try
			{
				i=AccessHelper.ExecuteNonQuery(strSql);
				if(i > 0)
				{
					this.BindGrid();
					this.lblMsg.Text="操作成功！";
				}
				else
				{
					this.lblMsg.Text="操作失败，请重试！";
				}
			}
			catch(Exception exp)
			{
				this.lblMsg.Text="操作失败，请重试！错误描述" + exp.Message;
				return;
			}
		}
	
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			lblMsg.Text="";
			string mypara=GetIdList(Request.Form["Chk_ID"]);
			if(mypara==""||mypara==null)
			{
				this.lblMsg.Text="请至少选择一条记录!";
				return;
			}
			// Sets state back to 0, which GetState renders as unreviewed.
			string strSql="UPDATE Feedback Set state = 0 WHERE (fb_id IN (" + mypara + "))";

			int i=0;
			try
			{
				i=AccessHelper.ExecuteNonQuery(strSql);
				if(i > 0)
				{
					this.BindGrid();
					this.lblMsg.Text="操作成功！";
				}
				else
				{
					this.lblMsg.Text="操作失败，请重试！";
				}
			}
			catch(Exception exp)
			{
				this.lblMsg.Text="操作失败，请重试！错误描述" + exp.Message;
				return;
			}
		}
	}
}
