/*
 * Admin list of news articles with search, column sorting, page navigation, approval, front-page
 * marking and deletion. The query text lives in ViewState: "strInitialize" is the unfiltered base
 * query and "strSql" is the current filtered one. SortField and OrderBy are also kept in
 * ViewState. BindGrid reads one window of rows for the current page, sorts that window in a
 * DataView, marks the sorted header, adds delete confirmations and refreshes the pager through
 * ShowStats. Right checks run per action through IsHaveRight: 3 for approval and front-page
 * changes, 4 for delete. Every handler ends by rebinding.
 */
using System;
using System.Data;
using System.Data.OleDb ;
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
	/// Manage_News 的摘要说明。
	/// </summary>
	public class ManageNews : AdminPageBase
	{
		protected System.Web.UI.WebControls.DropDownList DropState;
		protected System.Web.UI.WebControls.DropDownList DropCatName;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Button Jump;
		protected System.Web.UI.WebControls.TextBox txtCuur;
		protected System.Web.UI.WebControls.LinkButton btnLast;
		protected System.Web.UI.WebControls.LinkButton btnNext;
		protected System.Web.UI.WebControls.LinkButton btnPrev;
		protected System.Web.UI.WebControls.LinkButton btnFirst;
		protected System.Web.UI.WebControls.Label lblAllNum;
		protected System.Web.UI.WebControls.Label lblPageCount;
		protected System.Web.UI.WebControls.Label lblTotal;
		protected System.Web.UI.WebControls.Label lblCurr;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Button btnSearch;
		protected System.Web.UI.WebControls.Button btnPass;
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.TextBox txtTitle;
		/// <summary>
		/// These are rebuilt on each request, and only their ViewState copies survive between
		/// postbacks.
		/// </summary>
		string strSql,strWhere;
		protected string WebName;

		protected System.Web.UI.WebControls.Button btnMainNews;
		protected System.Web.UI.WebControls.Button btnCancelMainNews;
		protected System.Web.UI.WebControls.Label lblCopyright;
		/// <summary>
		/// BindGrid always recomputes this from CurrentPageIndex, so the values set elsewhere are
		/// overwritten there.
		/// </summary>
		int start_index;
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
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnMainNews.Click += new System.EventHandler(this.btnMainNews_Click);
			this.btnCancelMainNews.Click += new System.EventHandler(this.btnCancelMainNews_Click);
			this.DataGrid1.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGrid1_SortCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			// The base query ends in "where 1=1" so that search clauses beginning with "and" can
			// be appended unconditionally.
			if(!IsPostBack) 
			{
				//初始化
				start_index = 0;
				this.ViewState["SortField"] = "News_Date";
				this.ViewState["OrderBy"] = "DESC";
				string strSql = "SELECT News_ID,Cat_ID,News_Title,News_Author,News_From,News_KeyWord,News_Content,News_Date,News_Hits,News_IsPicture,News_Type,News_State FROM News where 1=1";
				this.ViewState["strSql"] = strSql;
				this.ViewState["strInitialize"] = strSql;
				// When custom paging is on, the grid derives PageCount from VirtualItemCount.
				DataGrid1.VirtualItemCount = News.GetRecordCount(strSql);
				BindDrop();
				BindGrid();//绑定新闻
			}
		}

		/// <summary>
		/// Both branches end the request when access is refused. Response.End stops the calling
		/// handler before it changes data.
		/// </summary>
		private void IsHaveRight(int MenuID)
		{
			if (Request.Cookies["JalrirexZjAdmin"]!= null)
			{
				string Level = Request.Cookies["JalrirexZjAdmin"]["Level"].ToString();
				string RightValue = Request.Cookies["JalrirexZjAdmin"]["RightValue"].ToString();
				if (!Admin.IsHaveRight(MenuID,RightValue,Level)) 
				{
					Response.Redirect("NoRight.htm",false);
					Response.End();
					return;
				}
			}
			else
			{
				Response.Redirect("Login.aspx");
			}
		}
		#region 成员方法
		/// <summary>
		/// 绑定数据源到datagrid
		/// </summary>
		private void BindGrid()
		{
			String connectionString = Mimetia.Core.Config.GetConnectionString();
			// The database order is always News_Date descending. The chosen sort only reorders
			// rows inside the fetched page.
			strSql = this.ViewState["strSql"] + " ORDER BY News_Date Desc";
			start_index =DataGrid1.CurrentPageIndex*DataGrid1.PageSize;
			connectionString="Provider=SQLOLEDB;"+connectionString;
			OleDbConnection myConnection=new OleDbConnection(connectionString);
			OleDbDataAdapter myAdapter=new OleDbDataAdapter(strSql,myConnection);
			DataSet myData=new DataSet();
			// Fill skips start_index rows, then takes at most start_index + PageSize rows. For
			// example, page index 2 with PageSize 10 gives a start of 20 and a limit of 30.
			myAdapter.Fill(myData,start_index,start_index+DataGrid1.PageSize,"myTable");
			//构造排序的新图
			DataView dv = myData.Tables["myTable"].DefaultView;
			// An empty OrderBy leaves the DataView sort ascending.
			dv.Sort = this.ViewState["SortField"] + " " + this.ViewState["OrderBy"];
			//把升序，降序符号加在头
			for(int i =0;i<DataGrid1.Columns.Count-1;i++)
			{
				// Arrows are stripped first so they do not pile up across rebinds, since header
				// text persists in view state.
				DataGrid1.Columns[i].HeaderText = DataGrid1.Columns[i].HeaderText.Replace("▲","").Replace("▼","");				
				if (this.ViewState["SortField"].ToString() == DataGrid1.Columns[i].SortExpression )
				{
					if(this.ViewState["OrderBy"].ToString() == "DESC") 
					{
						DataGrid1.Columns[i].HeaderText = DataGrid1.Columns[i].HeaderText + "▼" ;
					} 
					else 
					{
						DataGrid1.Columns[i].HeaderText = DataGrid1.Columns[i].HeaderText + "▲" ;
					}
				}
			}
			DataGrid1.DataSource =dv;
			DataGrid1.DataBind();
			myConnection.Close();
			//添加删除消息框
			LinkButton b;
			foreach(DataGridItem li in DataGrid1.Items)
			{
				// The delete LinkButton sits in cell 8.
				b = (LinkButton)li.Cells[8].Controls[0];
				b.Attributes.Add("onClick","javascript:if(!window.confirm('确定要删除此条新闻吗？')) return false;");
			}

			// ShowStats runs after DataBind so PageCount reflects the current VirtualItemCount.
			ShowStats();
		}

		private void BindDrop()
		{
			NewsCat newsCat = new NewsCat();
			DropCatName.DataSource = newsCat.GetAllCatList();
			DropCatName.DataTextField="Cat_Name";
			DropCatName.DataValueField="Cat_ID";
			DropCatName.DataBind();
			// The value -1 matches the check in btnSearch_Click that skips the category filter.
			DropCatName.Items.Insert(0,"所有类别");
			DropCatName.Items[0].Value="-1";
		}

		/// <summary>
		/// 返回主页新闻，图片新闻
		/// </summary>
		protected string getNewsTitle(string strTitle,byte isPicture,byte type)
		{
			string tmpStr = "";
			string mark = "";
			if(type == 1) 
			{
				mark = mark + "<font color='red' title='主页新闻'>[主]</font>";
			}
			if(isPicture == 1) 
			{
				mark = mark + "<font color='red' title='图片新闻'>[图]</font>";
			}
			// Markers come after the cut text and before "...". A 20-character front-page picture
			// title yields 16 characters, both red markers, then "...".
			if(strTitle.Length>16) 
			{
				tmpStr = strTitle.Substring(0,16) + mark + "...";
			}
			else 
			{
				tmpStr = strTitle + mark;
			}
			return tmpStr;
		}
		/// <summary>
		/// 返回关键词
		/// </summary>
		protected string getNewsKeyWord(string strKeyWord)
		{
			// Keywords longer than 10 characters are cut to 10 plus "...".
			if (strKeyWord.Length>10) 
			{
				return strKeyWord.Substring(0,10) + "...";
			}
			else 
			{
				return strKeyWord;
			}
		}
		/// <summary>
		/// 返回状态名称
		/// </summary>
		protected string getStateName(bool News_State)
		{
			if (News_State) 
			{
				return "已审核";
			}
			else 
			{
				return "<font color='red'>未审核</font>";
			}
		}
		/// <summary>
		/// 返回类别名
		/// </summary>
		protected string getCatName(int Cat_ID)
		{
			NewsCat news = new NewsCat();
			// Each call creates a NewsCat and does its own lookup.
			return news.GetCatName(Cat_ID);
		}
		#endregion

		#region 事件
		public void JumpGo(object sender, System.EventArgs e)
		{
			// Non-numeric text makes Convert.ToInt32 throw. A number outside 1..PageCount leaves
			// the page unchanged. With 5 pages, "5" selects index 4 and "6" just rebinds the
			// current page.
			int pageIndex=System.Convert.ToInt32(txtCuur.Text);
			if (pageIndex<(DataGrid1.PageCount+1)&&pageIndex>0)
			{
				DataGrid1.CurrentPageIndex=pageIndex-1;
			}
			BindGrid();
		}
		private void ShowStats()
		{
			// Each bind runs a fresh count on the current filtered query.
			lblAllNum.Text = News.GetRecordCount(this.ViewState["strSql"].ToString()).ToString();
			lblCurr.Text = (DataGrid1.CurrentPageIndex + 1).ToString();
			lblTotal.Text = DataGrid1.PageCount.ToString().ToString();
			txtCuur.Text = (DataGrid1.CurrentPageIndex+ 1).ToString();
			lblPageCount.Text = DataGrid1.PageSize.ToString();
			if (DataGrid1.CurrentPageIndex == 0) 
			{
				btnFirst.Enabled = false;
				btnPrev.Enabled = false;
			} 
			else 
			{
				btnFirst.Enabled = true;
				btnPrev.Enabled = true;
			}
			// With PageCount 0, index 0 is not equal to -1, so Next and Last stay enabled.
			if (DataGrid1.CurrentPageIndex == DataGrid1.PageCount - 1) 
			{
				btnLast.Enabled = false;
				btnNext.Enabled = false;
			} 
			else 
			{
				btnLast.Enabled = true;
				btnNext.Enabled = true;
			}
		}
		protected void PagerButtonClick(object sender, System.EventArgs e)
		{
			// "next", "prev" and "last" are handled by name. Any other argument must parse as a
			// zero-based page index.
			string arg = ((System.Web.UI.WebControls.LinkButton)sender).CommandArgument;
			switch (arg) 
			{
				case ("next") : 
					if(DataGrid1.CurrentPageIndex < (DataGrid1.PageCount - 1)) 
					{
						DataGrid1.CurrentPageIndex += 1;
						start_index =DataGrid1.CurrentPageIndex*DataGrid1.PageSize;
					}
					break; 
				case ("prev") : 
					if(DataGrid1.CurrentPageIndex > 0) 
					{
						DataGrid1.CurrentPageIndex -= 1;
						start_index =DataGrid1.CurrentPageIndex*DataGrid1.PageSize;
					}
					break; 
				case ("last") : 
					DataGrid1.CurrentPageIndex = (DataGrid1.PageCount - 1);
					start_index =DataGrid1.CurrentPageIndex*DataGrid1.PageSize;
					break; 
				default : 
					DataGrid1.CurrentPageIndex = Convert.ToInt32(arg);
					start_index =DataGrid1.CurrentPageIndex*DataGrid1.PageSize;
					break; 
			} 
			BindGrid();
		}
		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The request ends here if right 4 is missing.
			IsHaveRight(4);
			DataGrid1.EditItemIndex = -1;
			int id=(int) DataGrid1.DataKeys[e.Item.ItemIndex];
			News news = new News();
			if(news.DelNews(id)>0) 
			{
				lblMsg.Text ="删除成功！";
				// The recount keeps PageCount in step with the shrunken result set.
				DataGrid1.VirtualItemCount = News.GetRecordCount(this.ViewState["strSql"].ToString());
				// If the deleted row was alone on a later page, the grid steps back one page. For
				// example, with 21 rows and PageSize 10, deleting the single row on index 2 moves
				// the grid to index 1.
				if(DataGrid1.Items.Count ==1)  
				{
					if(DataGrid1.CurrentPageIndex != 0) 
					{
						DataGrid1.CurrentPageIndex-=1;
					}
				}
				BindGrid();
				return;
			}
			else 
			{
				lblMsg.Text ="删除失败，请重试！";
			}
		}
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			string strTitle = txtTitle.Text;
			int iState = int.Parse(DropState.SelectedItem.Value);
			int CatID = int.Parse(DropCatName.SelectedItem.Value);
			// The title filter is always added. An empty title gives '%%', which matches every
			// non-null title, and quotes are doubled inside the literal.
			strWhere = " and News_Title  like '%" + strTitle.Replace("'", "''") + "%'";
			if(iState!=-1) 
			{
				strWhere = strWhere + "and News_State =" + iState;
			}
			if(CatID!=-1) 
			{
				strWhere = strWhere + "and Cat_ID =" + CatID;
			}
			// Starting from strInitialize keeps filters from piling up across searches.
			strSql = this.ViewState["strInitialize"].ToString();
			strSql +=  strWhere;
			start_index = 0;
			this.ViewState["strSql"] = strSql;
			DataGrid1.VirtualItemCount = News.GetRecordCount(this.ViewState["strSql"].ToString());
			// A new filter always starts at the first page.
			DataGrid1.CurrentPageIndex = 0;
			BindGrid();
		}

		private void btnPass_Click(object sender, System.EventArgs e)
		{
			IsHaveRight(3);
			string chkID = Request.Form["Chk_ID"];
			if (chkID=="" || chkID==null)
			{
				lblMsg.Text="请至少选择一条记录!";
				return;
			}
			try 
			{
				// The comma-joined Chk_ID values go to News.NewsPermit unchanged. Any count above
				// 0 counts as success.
				int i = News.NewsPermit(chkID);
				if (i>0)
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
			IsHaveRight(3);
			string chkID = Request.Form["Chk_ID"];
			if(chkID=="" || chkID==null) 
			{
				lblMsg.Text="请至少选择一条记录!";
				return;
			}
			try 
			{
				// Mirrors btnPass_Click but withdraws approval.
				int i = News.NewsCancel(chkID);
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
		private void DataGrid1_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			// The direction flips on every click, even on a different column. For example, if the
			// current order is DESC, clicking the title column sorts titles ascending.
			this.ViewState["SortField"] = e.SortExpression.ToString();
			if( this.ViewState["OrderBy"].ToString() == "DESC") 
			{
				this.ViewState["OrderBy"] = "";
			}
			else 
			{
				this.ViewState["OrderBy"] = "DESC";
			}
			BindGrid();
		}

		private void btnMainNews_Click(object sender, System.EventArgs e)
		{
			IsHaveRight(3);
			string chkID = Request.Form["Chk_ID"];
			if (chkID=="" || chkID==null)
			{
				lblMsg.Text="请至少选择一条记录!";
				return;
			}
			try 
			{
				// Marks the checked rows as front-page news. The list then shows them with the
				// front-page marker from getNewsTitle.
				int i = News.SetMainNews(chkID);
				if (i>0)
				{
					lblMsg.Text="主页新闻设置成功!";
					BindGrid();
				}
				else 
				{
					lblMsg.Text="主页新闻设置失败!";
					return;
				}
			}
			catch (Exception ex)
			{
				lblMsg.Text="错误,"+ex.Message+"!";
			}
		}

		private void btnCancelMainNews_Click(object sender, System.EventArgs e)
		{
			IsHaveRight(3);
			string chkID = Request.Form["Chk_ID"];
			if(chkID=="" || chkID==null) 
			{
				lblMsg.Text="请至少选择一条记录!";
				return;
			}
			try 
			{
				// Removes the front-page mark from the checked rows. The rebind only happens when
				// the returned count is above 0.
				int i = News.CancelMainNews(chkID);
				if(i>0) 
				{
					lblMsg.Text="取消成功!";
					BindGrid();
				}
				else 
				{
					lblMsg.Text="取消失败!";
					return;
				}
			}
			catch (Exception ex) 
			{
				lblMsg.Text="错误,"+ex.Message+"!";
			}
		}
		#endregion
	}
}
