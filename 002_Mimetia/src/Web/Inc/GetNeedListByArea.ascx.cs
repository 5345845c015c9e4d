/*
 * Area list user control for wanted listings. On first load it sets type and typeName from the
 * type query value and binds DataList1 to every area, ordered by Area_OrderID.
 */
namespace Mimetia.Web.Inc
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class GetNeedListByArea : System.Web.UI.UserControl
	{
		protected string typeName="";
		protected string type="1";
		protected System.Web.UI.WebControls.DataList DataList1;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(! Page.IsPostBack)
			{
				if(Request.QueryString["type"]!="" && Request.QueryString["type"]!= null)
				{
					// Only "1" selects wanted-to-rent; any other non-empty value, not just "2",
					// selects wanted-to-buy.
					if(Request.QueryString["type"]=="1")
					{
						type="1";
						typeName="求租";
					}
					else 
					{
						type="2";
						typeName="求购";
					}
				}
				else
					Response.Write("错误，请尝试从正确的链接进入系统！");
				
				// The area list is bound whether or not type was given; with no type, the defaults
				// type "1" and an empty typeName stay in place.
				string strsql="SELECT Area_ID,Area_Name FROM area ORDER BY Area_OrderID ASC";
				DataSet ds=AccessHelper.ExecuteDataset(strsql);
				DataTable dt=ds.Tables[0];
				DataList1.DataSource =dt;
				DataList1.DataBind();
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
