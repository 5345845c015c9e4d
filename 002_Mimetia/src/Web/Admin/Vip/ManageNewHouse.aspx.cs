/*
 * Admin page for building listings that can be flagged as text or image recommendations. BindGrid
 * loads every listing from Lpzs.GetAllLpList, pages it 20 rows at a time through a PagedDataSource
 * driven by the "Page" query value, and sets the first, previous, next and last links; template
 * helpers turn area ids, house type ids and flag bytes into display text. The three buttons share
 * one flow: read the posted Chk_ID values, call a single Lpzs update, and rebind only when that
 * call reports changed rows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.Admin.Vip
{
	/// <summary>
	///ManageNewHouse 的摘要说明。
	/// </summary>
	public class ManageNewHouse : Core.AdminPageBase
	{
		protected string WebName;
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Inc.AdminVipHeader AdminVipHeader1;
		protected System.Web.UI.WebControls.Button btnTextTj;
		protected System.Web.UI.WebControls.Button btnImageTj;
		protected System.Web.UI.WebControls.Button btnCancelText;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Repeater Repeater1;
		protected System.Web.UI.WebControls.Label lblPageInfo;
		protected System.Web.UI.WebControls.HyperLink lnkFirst;
		protected System.Web.UI.WebControls.HyperLink lnkPrev;
		protected System.Web.UI.WebControls.HyperLink lnkNext;
		protected System.Web.UI.WebControls.HyperLink lnkLast;
		protected Mimetia.Web.Inc.AdminFooter AdminFooter1;
	
        protected void Page_Load(object sender, EventArgs e)
		{
			WebName = SysSet.WebTitle;

			string appPath = Core.Public.AppPath;

			if (!Page.IsPostBack)
			{
				BindGrid();
			}
		}

		/// <summary>
		/// 数据绑定
		/// </summary>
		private void BindGrid()
		{
			byte pageSize = 20;

            DataTable dt = Mimetia.Core.Lpzs.GetAllLpList();
			
			
			PagedDataSource objPPD = new PagedDataSource(); 
			objPPD.DataSource = dt.DefaultView; 
			objPPD.AllowPaging = true; 
			objPPD.PageSize = pageSize; 
		
			//设置当前页面
			int page;
			// The page falls back to 1 when the query value is missing, not an integer or not
			// positive; for example "?Page=3" gives CurrentPageIndex 2, because the index is
			// zero-based.
			if (Public.IsInt(Request.QueryString["Page"]) && Convert.ToInt32(Request.QueryString["Page"]) > 0) 
				page = Convert.ToInt32(Request.QueryString["Page"]); 
			else 
				page = 1;
			objPPD.CurrentPageIndex = page - 1; 
			//显示当前页面和总页面数
			lblPageInfo.Text = "页次："+page +"/"+ objPPD.PageCount;

			// On the first page both backward links are disabled and get no URL; the links are
			// built from CurrentExecutionFilePath, so any other query values are dropped when
			// paging.
			if (objPPD.IsFirstPage) 
			{
				lnkFirst.Enabled = false;
				lnkPrev.Enabled = false;
			} 
			else 
			{
				lnkFirst.Enabled = true;
				lnkPrev.Enabled = true;
			
				lnkFirst.NavigateUrl = Request.CurrentExecutionFilePath +"?Page=1";
				lnkPrev.NavigateUrl = Request.CurrentExecutionFilePath+ "?Page=" + Convert.ToString(page-1); 
			}  

			// Example: on page 2 of 3 the next link points to "?Page=3" and the last link also to
			// "?Page=3"; on page 3 both are disabled.
			if (objPPD.IsLastPage) 
			{
				lnkNext.Enabled = false;
				lnkLast.Enabled = false;
			} 
			else 
			{
				lnkNext.Enabled = true;
				lnkLast.Enabled = true;
			
				lnkNext.NavigateUrl = Request.CurrentExecutionFilePath+"?Page=" + Convert.ToString(page+1); 
				lnkLast.NavigateUrl = Request.CurrentExecutionFilePath+"?Page=" + Convert.ToString(objPPD.PageCount); 
			}		       

			// Binding through objPPD rather than dt means only the current page's rows are
			// rendered.
			Repeater1.DataSource = objPPD;
			Repeater1.DataBind();
	
		}

		/// <summary>
		/// 地区名称获取
		/// </summary>
		public string GetAreaName(int Area_ID)
		{
			return Area.GetAreaNameByID(Area_ID);

		}

		/// <summary>
		/// 信息类型显示
		/// </summary>
		public string GetInfoType(byte type)
		{
			// 1 is the rental label, 2 the sale label, and any other value a plain "other" text
			// without color.
			if(type == 1)
			{
				return "<font color='blue'>出租信息</font>";
			}
			else if(type == 2)
			{
				return "<font color='red'>出售信息</font>";
			}
			else
				return "其它";
		}

		/// <summary>
		/// LpShowType:1=>文本推荐;2=>图片推荐
		/// </summary>
		public string GetTjType(byte lpShowType)
		{
			// 1 and 2 get colored tags; 0 or any other value renders a non-breaking space so the
			// cell still has content.
			if(lpShowType == 1)
			{
				return "<font color='blue'>[文本推荐]</font>";
			}
			else if (lpShowType == 2)
			{
				return "<font color='red'>[图片推荐]</font>";
			}
			else
				return "&nbsp;";
		}

		/// <summary>
		/// 户型名称获取
		/// </summary>
		public string GetHouseType(int Ht_ID)
		{
			return HouseType.GetHouseTypeByID(Ht_ID);

		}

		/// <summary>
		/// 设为文本推荐
		/// </summary>
		protected void btnTextTj_Click(object sender, System.EventArgs e)
		{
			//检测录入是否正确

			string Chk_ID = Request.Form["Chk_ID"];

			//判断有没有check
			if(Chk_ID == "" || Chk_ID == null)
			{
				lblMsg.Text = "请至少选择一条记录!";
				return;
			}
			else
			{
				try
				{
					// Chk_ID holds the checked ids joined by commas; n is the number of rows the
					// call reports as changed, and only a positive count triggers the rebind.
					int n = Lpzs.SetLpTextTj(Chk_ID);
					if(n > 0)
					{
						lblMsg.Text = "文字推荐成功!";
						//刷新数据
						BindGrid();

					}
					else
					{
						lblMsg.Text = "文字推荐失败!";
						return ; 
					}					
				}
				catch(Exception ex)
				{
					lblMsg.Text = "错误," + ex.Message + "!";					
				}
			}
		}

		/// <summary>
		/// 取消推荐
		/// </summary>
		protected void btnCancelText_Click(object sender, System.EventArgs e)
		{
			string Chk_ID = Request.Form["Chk_ID"];

			//判断有没有check
			if(Chk_ID == "" || Chk_ID == null)
			{
				lblMsg.Text = "请至少选择一条记录!";
				return;
			}
			else
			{
				try
				{
					// Same flow as text recommendation, but the listings' recommendation flag is
					// cleared through CancelLpTj.
					int n = Lpzs.CancelLpTj (Chk_ID);
					if(n > 0)
					{
						lblMsg.Text = "取消成功!";
						//刷新数据
						BindGrid();

					}
					else
					{
						lblMsg.Text = "取消失败!";
						return ; 
					}					
				}
				catch(Exception ex)
				{
					// Exceptions from the Lpzs call end up as a message; the grid keeps its
					// previously rendered content.
					lblMsg.Text = "错误," + ex.Message + "!";					
				}
			}
		}

		/// <summary>
		/// 设置楼盘图片推荐
		/// </summary>
		protected void btnImageTj_Click(object sender, System.EventArgs e)
		{
			//检测录入是否正确

			string Chk_ID = Request.Form["Chk_ID"];

			//判断有没有check
			if(Chk_ID == "" || Chk_ID == null)
			{
				lblMsg.Text = "请至少选择一条记录!";
				return;
			}
			else
			{
				try
				{
					// Same flow again, setting the image recommendation flag through SetLpImageTj.
					int n = Lpzs.SetLpImageTj (Chk_ID);
					if(n > 0)
					{
						lblMsg.Text = "楼盘图片推荐成功!";
						//刷新数据
						BindGrid();

					}
					else
					{
						lblMsg.Text = "楼盘图片推荐失败!";
						return ; 
					}					
				}
				catch(Exception ex)
				{
					lblMsg.Text = "错误," + ex.Message + "!";					
				}
			}
		}
	}
}
