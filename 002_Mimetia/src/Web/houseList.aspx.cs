/*
 * Lists rent or sale listings of one type, a page at a time. Page_Load reads type, loads the rows
 * via RentSell.GetHouseList and pages them with a PagedDataSource using the configured page size.
 * It then binds the current page to Repeater1. The paging links carry Page and type only.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using Mimetia.Core;

namespace Mimetia.Web
{
	/// <summary>
	/// 租房找房-出租出售房源列表
	/// </summary>
	public class HouseList : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.TextBox txtPassword;
		protected System.Web.UI.WebControls.ImageButton imgLogin;
		protected System.Web.UI.WebControls.Panel panLogin;
		protected System.Web.UI.WebControls.Label lblUserInfo;
		protected System.Web.UI.WebControls.Panel panUserInfo;
		protected System.Web.UI.WebControls.Repeater Repeater1;
		protected System.Web.UI.WebControls.Repeater Repeater2;
		protected System.Web.UI.WebControls.Repeater Repeater3;
		protected System.Web.UI.WebControls.Repeater Repeater4;
		protected System.Web.UI.WebControls.Label lblPageInfo;
		protected System.Web.UI.WebControls.HyperLink lnkFirst;
		protected System.Web.UI.WebControls.HyperLink lnkPrev;
		protected System.Web.UI.WebControls.HyperLink lnkNext;
		protected System.Web.UI.WebControls.HyperLink lnkLast;
		
		/// <summary>
		/// Defaults to 1. It is replaced only once the type query value passes the empty check.
		/// </summary>
		protected byte bType=0x1;
		protected string strType;
		protected string strTips="";
		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Webdiy_WebName"];
			if(!this.Page.IsPostBack)
			{
				byte perNum = Mimetia.Core.Public.GetPerPageSize();
				
				//参数非空验证
				if(Request.QueryString["type"]==null || Request.QueryString["type"]=="")
				{
					// A missing type registers an alert script under the AlertUrlError key and
					// returns without binding any rows.
					this.Page.RegisterClientScriptBlock("AlertUrlError","<script>alert('错误，请尝试从正确的链接进入系统！');</script>");
					return;
				}

				//判断大栏目
				bType = Byte.Parse(Request.QueryString["type"]);
				if(bType==1)
				{
					strType="出租";
				}
				else
				{
					strType="出售";
				}

				DataTable dt = Mimetia.Core.RentSell.GetHouseList(bType);
				PagedDataSource objPds =new PagedDataSource();
				objPds.DataSource=dt.DefaultView;
				objPds.AllowPaging=true;
				// The byte page size is widened to the int that PageSize expects.
				objPds.PageSize=(int)perNum;

				int CurPage;
				//判断当前页
				if(Public.IsInt(Request.QueryString["Page"]) && Convert.ToInt32(Request.QueryString["Page"]) > 0)
					CurPage=Convert.ToInt32(Request.QueryString["Page"]);
				else
					CurPage=1;
				objPds.CurrentPageIndex=CurPage-1;
				// For example, 50 rows at 20 per page give PageCount 3, so the second page shows
				// "页次：2/3".
				lblPageInfo.Text="页次："+CurPage.ToString()+"/"+objPds.PageCount;
				if(objPds.IsFirstPage)
				{
					lnkFirst.Enabled=false;
					lnkPrev.Enabled=false;
				}
				else
				{
					lnkFirst.Enabled=true;
					lnkPrev.Enabled=true;
					lnkFirst.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+1.ToString()+"&type="+bType.ToString();
					lnkPrev.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+Convert.ToString(CurPage-1)+"&type="+bType.ToString();
				}
				// IsLastPage holds when the index equals PageCount minus 1, which disables next
				// and last.
				if(objPds.IsLastPage)
				{
					lnkNext.Enabled=false;
					lnkLast.Enabled=false;
				}
				else
				{
					lnkNext.Enabled=true;
					lnkLast.Enabled=true;
					// Each link keeps type, so the following request lists the same category.
					lnkNext.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+Convert.ToString(CurPage+1)+"&type="+bType.ToString();
					lnkLast.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+Convert.ToString(objPds.PageCount)+"&type="+bType.ToString();
				}
				Repeater1.DataSource=objPds;
				Repeater1.DataBind();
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

		//获取区域名称
		public string GetAreaName(int Area_ID)
		{
			return Mimetia.Core.Area.GetAreaNameByID(Area_ID);
		}
		//获取户型
		public string GetHouseType(int Ht_ID)
		{
			return Mimetia.Core.HouseType.GetHouseTypeByID(Ht_ID);
		}
		//获取价格单位
		public string GetPriceUnit(int price,byte type)
		{
			//type:1是月，2是年
			if(price==0)
				return "面议";
			// A price of 0 shows the negotiable text, type 1 appends 元, and anything else appends
			// 万元. For example, (800, 1) gives "800元".
			if(type==1)
				return price+"元";
			return price+"万元";
		}
		
	}
}
