/*
 * Lists the logged-in member's RentSell rows, twenty to a page, in a Repeater. On first load,
 * Page_Load reads the UserId cookie and sends a visitor without one to /Login.aspx. It then loads
 * the member's rows into a PagedDataSource, picks the page from the Page query value, sets up the
 * first/previous/next/last links and binds the Repeater. Three public helpers turn an area ID, a
 * type code and a house-type ID into display text.
 */
namespace Mimetia.Web.my
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class MyRentSell : PageBase
	{
		protected System.Web.UI.WebControls.Label lblPageInfo;
		protected System.Web.UI.WebControls.HyperLink lnkFirst;
		protected System.Web.UI.WebControls.HyperLink lnkPrev;
		protected System.Web.UI.WebControls.HyperLink lnkNext;
		protected System.Web.UI.WebControls.HyperLink lnkLast;
		protected System.Web.UI.WebControls.Repeater Repeater1;
		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Webdiy_WebName"];
			if (!Page.IsPostBack)
			{
				//每页显示数
                byte PageSize = Convert.ToByte(20);
				//当前登录会员
                string user = Mimetia.Core.Public.GetUserCookie("UserId");
                // Only an empty value counts as logged out. Redirect with false does not end the
                // response, so the return is what stops the rest of Page_Load.
                if (user == "")
                {
                    Response.Redirect("/Login.aspx",false);
                    return;
                }
				// int.Parse throws FormatException for any non-numeric value that passed the empty
				// check.
				DataTable MyDt = Mimetia.Core.RentSell.GetHouseListByUserID(int.Parse(user));
                System.Web.UI.WebControls.PagedDataSource ps = new System.Web.UI.WebControls.PagedDataSource();
				ps.DataSource = MyDt.DefaultView;
				ps.AllowPaging = true;
				ps.PageSize = PageSize;
				// A missing, non-integer, zero or negative Page value falls back to 1. For
				// example, ?Page=3 gives curpage 3 and CurrentPageIndex 2.
				int curpage;
				//判断当前页
				if(Mimetia.Core.Public.IsInt(Request.QueryString["Page"]) && Convert.ToInt32(Request.QueryString["Page"]) > 0)
					curpage = Convert.ToInt32(Request.QueryString["Page"]);
				else
					curpage = 1;
				ps.CurrentPageIndex = curpage-1;
				//显示当前页次
                lblPageInfo.Text = "页次：" + curpage + "/" + ps.PageCount;
				// With 45 rows PageCount is 3, so page 2 shows "2/3" and enables all four links.
				// Links on a boundary are disabled and keep no NavigateUrl. The others point back
				// to this page's path with a Page value.
				if(ps.IsFirstPage)
				{
					lnkFirst.Enabled=false;
					lnkPrev.Enabled=false;
				}
				else
				{
					lnkFirst.Enabled=true;
					lnkPrev.Enabled=true;
					//转到第一页
					lnkFirst.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=1";
					//转到上一页
					lnkPrev.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(curpage-1);
				}
				if(ps.IsLastPage)
				{
					lnkNext.Enabled=false;
					lnkLast.Enabled=false;
				}
				else
				{
					lnkNext.Enabled=true;
					lnkLast.Enabled=true;
					//转到下一页
					lnkNext.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(curpage+1);
					//转到最后页
                    lnkLast.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(ps.PageCount);                
				}
				//重新绑定到数据库
				Repeater1.DataSource = ps;
				Repeater1.DataBind();
			}
		}

        /// <summary>
        /// 显示区域名称
        /// </summary>
        /// <param name="Area_ID">区域ID</param>
        /// <returns>区域名称</returns>
        public string GetAreaName(int Area_ID)
        {
            return Mimetia.Core.Area.GetAreaNameByID(Area_ID);
        }


        /// <summary>
        /// 显示信息类别
        /// </summary>
        public string GetInfoType(byte type)
        {
            // Codes 1 and 2 return HTML font markup, so the output must not be encoded for the
            // colour to show. Any other code gives plain text.
            if (type == 1)
            {
                return "<font color='blue'>出租信息</font>";
            }
            else if (type == 2)
            {
                return "<font color='red'>出售信息</font>";
            }
            else
            {
                return "其它";
            }
        }

        /// <summary>
        /// 显示房型
        /// </summary>
        /// <param name="Ht_ID">房型ID</param>
        /// <returns>房型</returns>
        public string GetHouseType(int Ht_ID)
        {
            return Mimetia.Core.HouseType.GetHouseTypeByID(Ht_ID);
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
    }
}
