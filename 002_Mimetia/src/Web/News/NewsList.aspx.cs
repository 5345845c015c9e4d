/*
 * Lists the news of one category, named by the Cat_ID query string, with first/prev/next/last link
 * buttons that page the grid. BindGrid validates the id, loads the category name and its news,
 * binds the grid, then calls ShowStats. ShowStats refreshes the record count, current page, page
 * count and button states. The grid binds only on the first request; after that, PagerButtonClick
 * changes CurrentPageIndex and rebinds.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Mimetia.Web.News
{
	public class NewsList : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		/// <summary>
		/// Set from the query string by BindGrid and again by GetRecordCount.
		/// </summary>
		private int Cat_ID;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Label lblCopyright;
		protected string strCatName;
		protected System.Web.UI.WebControls.Label lblTotal;
		protected System.Web.UI.WebControls.Label lblCurr;
		protected System.Web.UI.WebControls.LinkButton btnLast;
		protected System.Web.UI.WebControls.LinkButton btnNext;
		protected System.Web.UI.WebControls.LinkButton btnPrev;
		protected System.Web.UI.WebControls.LinkButton btnFirst;
		protected System.Web.UI.WebControls.Label lblAllNum;
		protected string Webdiy_NewsBgColor;
		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			WebName=ConfigurationSettings.AppSettings["Webdiy_WebName"];

			Webdiy_NewsBgColor=ConfigurationSettings.AppSettings["Webdiy_NewsBgColor"];
			if(Webdiy_NewsBgColor==null || Webdiy_NewsBgColor=="")
			{
				Webdiy_NewsBgColor="#000000";
			}
			if(!Page.IsPostBack)
			{
				BindGrid();		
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void BindGrid()
		{
			// A missing, empty or non-integer id only shows an error message; the grid stays
			// unbound and ShowStats does not run, so the pager labels are not filled.
			if(Request.QueryString["Cat_ID"]==null || Request.QueryString["Cat_ID"]=="")
			{
				lblMsg.Text="错误，请点击正确的链接进入！";
				return;
			}
			
			if(!Core.Public.IsInt(Request.QueryString["Cat_ID"]))
			{
				lblMsg.Text="错误，请点击正确的链接进入！";
				return;
			}

			Cat_ID=Convert.ToInt32(Request.QueryString["Cat_ID"]);

			Core.NewsCat nc=new Core.NewsCat();
			strCatName=nc.GetCatName(Cat_ID);


			DataGrid1.DataSource=Core.News.GetNewsListBySearch(Cat_ID);
			DataGrid1.DataBind();
			// Runs after DataBind, so that PageCount and CurrentPageIndex reflect the data just
			// bound.
			ShowStats();

		}

		public string GetNewPic(DateTime News_Date)
		{
			if(System.DateTime.Now.AddDays(-1)<=News_Date)
			{
				return "<img border=\"0\" src=\"Images/new.gif\" width=\"24\" height=\"11\">";
			}
			else
			{
				return "";
			}
		}


		private int GetRecordCount()
		{
			// Parses the query string again instead of using the field; this relies on BindGrid
			// having validated it first.
			Cat_ID=Convert.ToInt32(Request.QueryString["Cat_ID"]);
			return Core.News.GetNewsCount(Cat_ID);
		}


		private void ShowStats()
		{
			lblAllNum.Text=GetRecordCount().ToString();
		
			// CurrentPageIndex is zero-based, so index 0 is shown as page 1.
			lblCurr.Text=(this.DataGrid1.CurrentPageIndex+1).ToString();
			lblTotal.Text=this.DataGrid1.PageCount.ToString().ToString();
			//上一页,首页按钮控制
			if (this.DataGrid1.CurrentPageIndex==0)
			{
				this.btnFirst.Enabled = false;
				this.btnPrev.Enabled = false;
			}
			else
			{
				this.btnFirst.Enabled = true;
				this.btnPrev.Enabled = true;
			}
			//下一页,末页按钮控制
			if (this.DataGrid1.CurrentPageIndex==(this.DataGrid1.PageCount-1))
			{
				this.btnLast.Enabled = false;
				this.btnNext.Enabled = false;
			}
			else
			{
				this.btnLast.Enabled = true;
				this.btnNext.Enabled = true;
			}
		}
		protected void PagerButtonClick(object sender, System.EventArgs e)
		{
			// The sender is cast to LinkButton, so only link buttons can raise this handler.
			string arg=((LinkButton)sender).CommandArgument;
			switch (arg)
			{
				case "next": //Get next page index
					// Next and prev stay inside the page range; last always jumps to PageCount-1.
					if (this.DataGrid1.CurrentPageIndex < (this.DataGrid1.PageCount - 1) )
						this.DataGrid1.CurrentPageIndex += 1;
					break;
				case "prev": //Get previous page index
					if (this.DataGrid1.CurrentPageIndex > 0)
						this.DataGrid1.CurrentPageIndex -= 1;
					break;
				case "last": //Get last page index
					this.DataGrid1.CurrentPageIndex = (this.DataGrid1.PageCount - 1);
					break;
				default: // Get first page index
					// Any other argument is read as a page index, e.g. "0" for the first page;
					// non-numeric text makes Convert.ToInt32 throw a FormatException.
					this.DataGrid1.CurrentPageIndex = Convert.ToInt32(arg);
					break;
			}
			// Rebinding renders the new page and updates the pager labels and buttons.
			this.BindGrid();
		}

	}
}
