/*
 * Lists need entries of one type within one area, a page at a time. Page_Load reads type and
 * Area_ID from the query string and fetches matching rows with Need.GetNeedListByTypeArea. It
 * wraps them in a PagedDataSource sized by Public.GetPerPageSize and binds the current page to
 * Repeater1. It also sets the page label and the first, previous, next and last links.
 * GetAreaName, GetHouseType and GetPriceUnit are public helpers for formatting row values.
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
	/// 租房找房-区域求租需求列表
	/// </summary>
	public class AreaNeedList : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater Repeater1;
		protected System.Web.UI.WebControls.Label lblPageInfo;
		protected System.Web.UI.WebControls.HyperLink lnkFirst;
		protected System.Web.UI.WebControls.HyperLink lnkPrev;
		protected System.Web.UI.WebControls.HyperLink lnkNext;
		protected System.Web.UI.WebControls.HyperLink lnkLast;
		protected string typeName="";
		protected string areaName="";

		/// <summary>
		/// Both are bytes, so Byte.Parse throws for non-numeric query values or values outside 0 to
		/// 255.
		/// </summary>
		protected byte bType;
		protected byte areaId;
		protected string strTips="";
		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Webdiy_WebName"];

			if(!this.Page.IsPostBack )
			{
				byte perNum = Mimetia.Core.Public.GetPerPageSize();			//每页大小
				//参数非空验证
				if(Request.QueryString["type"]!="" && Request.QueryString["type"]!=null)
				{
					// The label is chosen from the raw string, not bType. So "01" parses to bType
					// 1 but is labelled as a purchase request.
					bType = Byte.Parse(Request.QueryString["type"]);		//出租出售类型
					//getTypeName
					if(Request.QueryString["type"]=="1")
					{
						typeName="求租";
					}
					else
					{
						typeName="求购";
					}
				}
				else
				{
					//非法进入处理
					Response.Write("错误，请尝试从正确的链接进入系统！");
					// Response.Write places the message ahead of the page output, and returning
					// leaves the repeater unbound.
					return;
				}
				//参数非空验证
				if(Request.QueryString["Area_ID"]!="" && Request.QueryString["Area_ID"]!=null)
				{
					areaId = Byte.Parse(Request.QueryString["Area_ID"]);	//区域ID
					//getAreaName
					areaName = Mimetia.Core.Area.GetAreaNameByID(areaId);
				}
				else
				{
					//非法进入处理
					Response.Write("错误，请尝试从正确的链接进入系统！");
					return;
				}

				DataTable dt = Mimetia.Core.Need.GetNeedListByTypeArea(bType, areaId);
				// Paging happens in memory over the full DataTable view. Only the current page's
				// rows reach the repeater.
				PagedDataSource objPds =new PagedDataSource();
				objPds.DataSource=dt.DefaultView;
				objPds.AllowPaging=true;
				objPds.PageSize=(int)perNum;

				int CurPage;

				// Falls back to page 1 when Page is missing, non-numeric or not positive.
				if(Public.IsInt(Request.QueryString["Page"]) && Convert.ToInt32(Request.QueryString["Page"]) > 0)
					CurPage=Convert.ToInt32(Request.QueryString["Page"]);
				else
					CurPage=1;
				// CurrentPageIndex is zero-based. For example, with 45 rows at 20 per page
				// PageCount is 3, and Page=2 sets index 1, so all four links are enabled.
				objPds.CurrentPageIndex=CurPage-1;
				lblPageInfo.Text="页次："+CurPage.ToString()+"/"+objPds.PageCount;
				// On the first page the first and previous links are disabled and their
				// NavigateUrl is left unset.
				if(objPds.IsFirstPage)
				{
					lnkFirst.Enabled=false;
					lnkPrev.Enabled=false;
				}
				else
				{
					lnkFirst.Enabled=true;
					lnkPrev.Enabled=true;
					// Every link repeats type and Area_ID, so the next request passes the same
					// checks and lists the same set.
					lnkFirst.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+1.ToString()+"&type="+bType.ToString()+"&Area_ID="+areaId.ToString();
					lnkPrev.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+Convert.ToString(CurPage-1)+"&type="+bType.ToString()+"&Area_ID="+areaId.ToString();
				}
				if(objPds.IsLastPage)
				{
					lnkNext.Enabled=false;
					lnkLast.Enabled=false;
				}
				else
				{
					lnkNext.Enabled=true;
					lnkLast.Enabled=true;
					lnkNext.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+Convert.ToString(CurPage+1)+"&type="+bType.ToString()+"&Area_ID="+areaId.ToString();
					// Last points at PageCount, the one-based number of the final page.
					lnkLast.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+Convert.ToString(objPds.PageCount)+"&type="+bType.ToString()+"&Area_ID="+areaId.ToString();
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
			// A price of 0 returns the negotiable text. Type 1 appends 元 and any other type
			// appends 万元. For example, (1500, 1) gives "1500元" and (120, 2) gives "120万元".
			if(type==1)
				return price+"元";
			return price+"万元";
		}
		
	}
}
