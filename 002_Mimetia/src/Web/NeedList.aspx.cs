/*
 * Lists wanted-to-rent or wanted-to-buy entries one page at a time. On the first request it reads
 * the type from the query string and loads every entry of that type through Need.GetNeedList. It
 * then pages them with a PagedDataSource sized by Public.GetPerPageSize, binds the chosen page to
 * Repeater1, and sets the page label and the first, previous, next and last links. GetAreaName,
 * GetHouseType and GetPriceUnit turn stored ids and prices into display text.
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
	/// NeedList 的摘要说明。
	/// </summary>
	public class NeedList : System.Web.UI.Page
	{
		#region 页面控件声明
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
		#endregion

		/// <summary>
		/// 供求类型
		/// </summary>
		protected byte bType = 1;
		/// <summary>
		/// 页面标题,string.empty
		/// </summary>
		protected string strType;
		protected string strTips = "";

		#region 分页控件
		protected System.Web.UI.WebControls.Label lblPageInfo;
		protected System.Web.UI.WebControls.HyperLink lnkFirst;
		protected System.Web.UI.WebControls.HyperLink lnkPrev;
		protected System.Web.UI.WebControls.HyperLink lnkNext;
		protected System.Web.UI.WebControls.HyperLink lnkLast;
		#endregion
		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			// All loading and binding happens only on the first request; a postback runs none of
			// it.
			if( !this.Page.IsPostBack)
			{
				///每页大小
				byte PageSize2 = Mimetia.Core.Public.GetPerPageSize();
				
				
				// A missing, empty or non-numeric type alerts and stops before binding.
				if(!byte.TryParse(Request.QueryString["type"], out bType)) 
 
				{                
					 
					this.Page.RegisterClientScriptBlock("AlertUrlError", "<script>alert('错误，请尝试从正确的链接进入系统！');</script>");							            
					 
					return;                     
				}

				bType = byte.Parse(Request.QueryString["type"]);

				// Type 1 is titled 求租, and every other value, such as 2 or 9, is titled 求购.
				if(bType == 1)
				{
					strType = "求租";
				}
				else
				{
					strType = "求购";
				}

				//从服务器端取得数据  
				DataTable objPds = Need.GetNeedList(this.bType);
				//分页取得数据
				PagedDataSource objPds2=new PagedDataSource();
				objPds2.DataSource=objPds.DefaultView;
				objPds2.AllowPaging=true;
				objPds2.PageSize=PageSize2;
				int CurPage;    //当前页
                // A Page value counts only if Public.IsInt accepts it and it is above 0. "0",
                // "-3", "x" or no value all give page 1.
                if(Mimetia.Core.Public.IsInt(Request.QueryString["Page"]) && Convert.ToInt32(Request.QueryString["Page"]) > 0) 
				{                
					CurPage = Convert.ToInt32(Request.QueryString["Page"]);                
				}                
				else                
				{                
					CurPage = 1;                     
				}                
				// PagedDataSource counts pages from 0, so Page=3 becomes index 2. With 23 rows and
				// a page size of 10, PageCount is 3 and the label reads 页次：3/3.
				objPds2.CurrentPageIndex=CurPage-1;               
				this.lblPageInfo.Text = "页次：" + CurPage.ToString() + "/" + objPds2.PageCount;                

				// On the first page, First and Previous stay disabled with no link. Otherwise they
				// point to Page=1 and Page=CurPage-1 and keep type, so the next request lists the
				// same kind.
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
				// Next and Last are disabled on the last page. Otherwise Next targets CurPage+1
				// and Last targets PageCount, so from page 1 of 3 they lead to Page=2 and Page=3.
				if (objPds2.IsLastPage)                
				{                
					this.lnkNext.Enabled=false;
					this.lnkLast.Enabled=false;				
				}                
				else                
				{                
					this.lnkNext.Enabled=true;
					this.lnkLast.Enabled=true;		
					this.lnkNext.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(CurPage+1) + "&type=" + this.bType.ToString();
					this.lnkLast.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(objPds2.PageCount) + "&type=" + this.bType.ToString();	
				}                
              
                //数据绑定
				Repeater1.DataSource=objPds2;
				Repeater1.DataBind();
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
			// A price of 0 shows 面议. Otherwise type 1 appends 元 and any other type appends 万元, so
			// (1500, 1) gives "1500元" and (80, 2) gives "80万元".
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
