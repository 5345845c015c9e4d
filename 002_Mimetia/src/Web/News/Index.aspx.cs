/*
 * Builds the news home page. On the first request it binds the outer grid to the news categories
 * and shows one picture news item as an image plus a linked summary. As each category row is
 * created, DataGrid1_ItemCreated fills that row's nested DataGrid2 with child news for the row's
 * category key, capped by a configured count. GetNewPic is a public helper that returns a "new"
 * icon tag for items dated within the last day.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Mimetia.Web.News
{
	public class Index : System.Web.UI.Page
	{
		protected string WebName;
		protected string Webdiy_NewsBgColor;
		protected System.Web.UI.WebControls.Image imgHotNews;
		protected System.Web.UI.WebControls.Label lblSummary;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Label lblCopyright;

		protected string strLinkUrl;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Read on every request, postbacks included, whereas the background colour below is
			// set only on the first request.
			WebName=ConfigurationSettings.AppSettings["Webdiy_WebName"];

			if(!Page.IsPostBack)
			{
				Webdiy_NewsBgColor=ConfigurationSettings.AppSettings["Webdiy_NewsBgColor"];
				// A missing or empty setting falls back to black.
				if(Webdiy_NewsBgColor==null || Webdiy_NewsBgColor=="")
				{
					Webdiy_NewsBgColor="#000000";
				}



				DataGrid1.DataSource=Core.News.GetDTNewsCat();
				DataGrid1.DataBind();

				System.Data.DataRow dr=Core.News.GetPicNewsDetail();
				// With no picture news row, the image URL and summary stay unset.
				if(dr!=null)
				{
					string News_ID=dr["News_ID"].ToString();
					string News_Content=dr["News_Content"].ToString();
					string NewsPic=Core.NewsPic.SplitPicUrl(News_Content);
					// The image path joins the upload folder with the picture name taken from the
					// content; the link joins "d", the id and ".aspx", so News_ID 12 gives
					// d12.aspx.
					imgHotNews.ImageUrl="UploadImages/" + NewsPic;
					strLinkUrl="d" + News_ID +".aspx";
					lblSummary.Text="<a href=" + strLinkUrl + ">" + dr["News_Summary"].ToString() + "</a>";
				}

			
			}

		}

		public string GetNewPic(DateTime News_Date)
		{
			// True when News_Date is no more than 24 hours before now, or later than now; an item
			// from two days ago gets the empty string.
			if(System.DateTime.Now.AddDays(-1)<=News_Date)
			{
				return "<img border=\"0\" src=\"Images/new.gif\" width=\"24\" height=\"11\">";
			}
			else
			{
				return "";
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
			this.DataGrid1.ItemCreated += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid1_ItemCreated);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DataGrid1_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Read again for every created item; the count is passed as a string, defaulting to
			// "5".
			string num=ConfigurationSettings.AppSettings["Webdiy_ShowNewsNum"];
			if(num==null || num=="")
			{
				num="5";
			}

			// Header, footer and other rows are skipped, since DataKeys is indexed by ItemIndex,
			// which only data rows map to.
			if(e.Item.ItemType==System.Web.UI.WebControls.ListItemType.Item ||e.Item.ItemType==System.Web.UI.WebControls.ListItemType.AlternatingItem)
			{
				string Cat_ID=this.DataGrid1.DataKeys[e.Item.ItemIndex].ToString();
				DataGrid DataGrid2=(DataGrid)e.Item.FindControl("DataGrid2"); 
				DataGrid2.DataSource=Core.News.GetDTChildNews(num,Cat_ID);
				DataGrid2.DataBind();
			}
		}
	}
}
