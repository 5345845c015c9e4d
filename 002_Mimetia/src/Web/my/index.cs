/*
 * Shows a logged-in member's summary panel. On first load it fills the name and login-count labels
 * from the member's cookies, HTML-encoding both, then runs four COUNT queries for that member's
 * user ID and writes the results to lblNum1 to lblNum4. The queries cover the RentSell and Need
 * tables, each split by Type 1 and Type 2. OnInit calls InitializeComponent, which hooks Page_Load
 * to the Load event.
 */
namespace Mimetia.Web.my
{
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class Index : PageBase
	{
		protected System.Web.UI.WebControls.Label lblLoginNum;
		protected System.Web.UI.WebControls.Label lblNum1;
		protected System.Web.UI.WebControls.Label lblNum2;
		protected System.Web.UI.WebControls.Label lblNum3;
		protected System.Web.UI.WebControls.Label lblNum4;
		protected System.Web.UI.WebControls.Label lblUserName;
		/// <summary>
		/// Set from the Webdiy_WebName app setting on every request, postbacks included, so the
		/// page markup can read it.
		/// </summary>
		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Webdiy_WebName"];
			if (!Page.IsPostBack)
			{
                lblUserName.Text = Server.HtmlEncode(Mimetia.Core.Public.GetUserCookie("UserName"));
                lblLoginNum.Text = Server.HtmlEncode(Mimetia.Core.Public.GetUserCookie("LoginNum"));

                // Convert.ToInt32 gives 0 for a null string and throws FormatException for an
                // empty or non-numeric cookie value.
                int UserID = Convert.ToInt32(Mimetia.Core.Public.GetUserCookie("UserId"));
                #region 统计数据
                // Each query counts one table and one Type value. Queries 1 and 2 cover RentSell
                // and queries 3 and 4 cover Need, matching labels lblNum1 to lblNum4 in that
                // order.
                string strSql1 = "SELECT COUNT(*) FROM RentSell WHERE Type = 1 AND User_ID = " + UserID + "";
                string strSql2 = "SELECT COUNT(*) FROM RentSell WHERE Type = 2 AND User_ID = " + UserID + "";
                string strSql3 = "SELECT COUNT(*) FROM Need WHERE Type = 1 AND User_ID = " + UserID + "";
                string strSql4 = "SELECT COUNT(*) FROM Need WHERE Type = 2 AND User_ID = " + UserID + "";

                // The scalar count is turned into text with ToString, so a member with three Type
                // 1 rows in RentSell sees "3" in lblNum1.
                string num1 = AccessHelper.ExecuteScalar(strSql1).ToString();
                string num2 = AccessHelper.ExecuteScalar(strSql2).ToString();
                string num3 = AccessHelper.ExecuteScalar(strSql3).ToString();
                string num4 = AccessHelper.ExecuteScalar(strSql4).ToString();
                lblNum1.Text = num1;
                lblNum2.Text = num2;
                lblNum3.Text = num3;
                lblNum4.Text = num4;
                #endregion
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
