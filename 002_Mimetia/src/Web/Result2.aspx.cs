/*
 * Pages through wanted-to-rent or wanted-to-buy search results. Search.btnSearch_Click stores the
 * query in Session["SQL"] and redirects here with type 1 or 2 for its info types 3 and 4. This
 * page executes that text with AccessHelper.ExecuteDataTable and pages the rows with a
 * PagedDataSource of Public.GetPerPageSize rows. It binds the current page to Repeater1 with a
 * page label and first, previous, next and last links. With no stored query, it redirects back to
 * the referrer or to the site root.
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
	/// Result2 的摘要说明。
	/// </summary>
	public class Result2 : System.Web.UI.Page
	{
		#region 控件定义
		protected System.Web.UI.WebControls.Repeater Repeater1;
		protected System.Web.UI.WebControls.Label lblPageInfo;
		protected System.Web.UI.WebControls.HyperLink lnkFirst;
		protected System.Web.UI.WebControls.HyperLink lnkPrev;
		protected System.Web.UI.WebControls.HyperLink lnkNext;
		protected System.Web.UI.WebControls.HyperLink lnkLast;

		#endregion
		protected byte bType = 1;
		protected string strType;
		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			if( !this.Page.IsPostBack)
			{
				///每页大小
				byte PageSize2 = Mimetia.Core.Public.GetPerPageSize();

				// A missing or empty type stops here with a client alert. A non-numeric type is
				// not caught and makes byte.Parse throw.
				if(Request.QueryString["type"]==null || Request.QueryString["type"]=="") 
 
				{                
					 
					this.Page.RegisterClientScriptBlock("AlertUrlError", "<script>alert('错误，请尝试从正确的链接进入系统！');</script>");							            
					 
					return;                     
				}

				//供求信息类型，1-求租，2-求购
				bType = byte.Parse(Request.QueryString["type"]);

				// Type 1 is titled 求租 and any other value 求购.
				if(bType == 1)
				{
					strType = "求租";
				}
				else
				{
					strType = "求购";
				}

				// Paging links carry only Page and type, so each page request reuses the query
				// held in the session.
				if(Session["SQL"] != null)
				{
					string strSQL = Session["SQL"].ToString();

					//从服务器端取得数据  
					DataTable objPds = Mimetia.Core.AccessHelper.ExecuteDataTable(strSQL);
					//分页取得数据
					PagedDataSource objPds2=new PagedDataSource();
					objPds2.DataSource=objPds.DefaultView;
					objPds2.AllowPaging=true;
					objPds2.PageSize=PageSize2;
					int CurPage;    //当前页
                    // Page must pass Public.IsInt and be positive; otherwise page 1 is used.
                    if(Public.IsInt(Request.QueryString["Page"]) && Convert.ToInt32(Request.QueryString["Page"]) > 0) 
					{                
						CurPage = Convert.ToInt32(Request.QueryString["Page"]);                
					}                
					else                
					{                
						CurPage = 1;                     
					}                
					// Example: 31 rows at 10 per page give PageCount 4. Page=4 becomes
					// CurrentPageIndex 3, the label shows 页次：4/4, and Next and Last are disabled.
					objPds2.CurrentPageIndex=CurPage-1;                
					this.lblPageInfo.Text = "页次：" + CurPage.ToString() + "/" + objPds2.PageCount;                

					// On page 1, First and Previous are disabled. On later pages they link to
					// Page=1 and to CurPage-1.
					if (objPds2.IsFirstPage)                
					{                
						this.lnkFirst.Enabled=false;	
						this.lnkPrev.Enabled=false;					
					}                                
					else                
					{                
						this.lnkFirst.Enabled=true;	
						this.lnkPrev.Enabled=true;
						this.lnkFirst.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=1&type=" + this.bType.ToString();
						lnkPrev.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(CurPage-1) + "&type=" + this.bType.ToString();;                
					}                  
					if (objPds2.IsLastPage)                
					{                
						this.lnkNext.Enabled=false;
						this.lnkLast.Enabled=false;				
					}                
					else                
					{                
						this.lnkNext.Enabled=true;
						this.lnkLast.Enabled=true;		
						// Next leads to CurPage+1 and Last to PageCount, so page 2 of 4 links to
						// Page=3 and Page=4.
						this.lnkNext.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(CurPage+1) + "&type=" + this.bType.ToString();
						this.lnkLast.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(objPds2.PageCount) + "&type=" + this.bType.ToString();	
					}       
				   //数据绑定
					Repeater1.DataSource=objPds2;
					Repeater1.DataBind();
				}
				else
				{
					string ret_url;
					if(Request.UrlReferrer != null)
					{
						ret_url = Request.UrlReferrer.ToString();
					}
					else
					{
						ret_url = "/";
					}
		            
					// With false, the redirect does not abort the thread, and the response still
					// carries the redirect.
					Response.Redirect(ret_url,false);
				}

				
		
			}
		}


		#region 获取供求信息信息
		

		/// <summary>
		/// 根据区域ID取得区域名称
		/// </summary>
		/// <param name="Area_ID"></param>
		/// <returns></returns>
		public string GetAreaName(int Area_ID)
		{
			return Mimetia.Core.Area.GetAreaNameByID(Area_ID);
		}
		/// <summary>
		/// 根据户型ID取得户型名称
		/// </summary>
		/// <param name="Ht_ID"></param>
		/// <returns></returns>
		public string GetHouseType(int Ht_ID)
		{
			return Mimetia.Core.HouseType.GetHouseTypeByID(Ht_ID);
		}

		/// <summary>
		/// 处理并显示价格
		/// </summary>
		/// <param name="price"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public string GetPriceUnit(int price,byte type)
		{
			// 0 gives 面议. Type 1 appends 元 and other types 万元, so (900, 1) gives "900元".
			if(price == 0)
			{
				return "面议";
			}
			else if(type == 1)
			{
				return price + "元";
			}
			else 
			{
				return price +"万元";
			}
		}
		#endregion
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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
	}
}
