/*
 * Logout page: on every load it calls FormsAuthentication.SignOut, blanks the UserName cookie and
 * each key of the JalrirexZjAdmin cookie, then redirects to Login.aspx.
 */
namespace Mimetia.Web.Admin
{
	using System;
	
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class Logout : System.Web.UI.Page
	{
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			
			// 在此处放置用户代码以初始化页面
		
			System.Web.Security.FormsAuthentication.SignOut();
			
			//清空用户名
			Response.Cookies["UserName"].Value="";
			Response.Cookies["JalrirexZjAdmin"]["UserName"] = "";
			Response.Cookies["JalrirexZjAdmin"]["AdminName"] = "";
			Response.Cookies["JalrirexZjAdmin"]["Level"] = "";
			Response.Cookies["JalrirexZjAdmin"]["RightValue"] = "";
			// An expiry one day in the past makes the browser delete the cookie rather than keep
			// the blanked values.
			Response.Cookies["JalrirexZjAdmin"].Expires = DateTime.Now.AddDays(-1);
			//跳转
			Response.Redirect("Login.aspx");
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
