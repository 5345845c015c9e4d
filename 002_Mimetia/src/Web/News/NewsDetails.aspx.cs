/*
 * Shows one approved news article: on first load it validates News_Id, reads the row, rejects
 * missing or unapproved articles, counts the view and copies the fields into protected strings
 * that the page reads.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Mimetia.Web.News
{
	/// <summary>
	/// 新闻详细内容，由NewsDetails.aspx?News_Id=或d{News_ID}.aspx进入
	/// </summary>
	public class NewsDetails : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblMsg;
		protected string WebName;
		protected string strTitle;
		protected string strAuthor;
		protected string strFrom;
		protected string strDate;
		protected string strHits;
		protected string strContent;
		protected string strCatName;
		protected string strCatID;

		private void Page_Load(object sender, System.EventArgs e)
		{
			WebName=ConfigurationSettings.AppSettings["Webdiy_WebName"];

			if(!Page.IsPostBack)
			{
				if(!Core.Public.IsInt(Request.QueryString["News_Id"]))
				{
					lblMsg.Text="错误，请点击正确的链接进入！";
					return;
				}
				int News_ID=Convert.ToInt32(Request.QueryString["News_Id"]);

				// 只显示已审核的新闻
				System.Data.DataRow dr=Core.News.GetNewsDetail(News_ID);
				// After either early return the display fields stay null and only lblMsg is set.
				if(dr==null || dr["News_State"].ToString()!="1")
				{
					lblMsg.Text="没有找到您要浏览的新闻！";
					return;
				}

				//点击率计数
				Core.News.NewsHits(News_ID);

				strTitle=dr["News_Title"].ToString();
				strAuthor=dr["News_Author"].ToString();
				strFrom=dr["News_From"].ToString();
				strDate=dr["News_Date"].ToString();
				// The row was read before NewsHits ran, so one is added locally to include this
				// view: a stored 41 shows as 42.
				strHits=(Convert.ToInt32(dr["News_Hits"])+1).ToString();
				strContent=dr["News_Content"].ToString();
				strCatID=dr["Cat_ID"].ToString();
				// GetCatName returns an empty string when the category row is not found.
				strCatName=new Core.NewsCat().GetCatName(Convert.ToInt32(dr["Cat_ID"]));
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
	}
}
