/*
 * Admin login page. The button handler trims the entered user name and password and passes them to
 * Admin.Login. A returned row leads to the admin's user name, display name, level and right value
 * being written into the JalrirexZjAdmin cookie, which is signed before the browser is redirected.
 * A null row only registers a client-side alert.
 */
namespace Mimetia.Web.Admin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class Login : System.Web.UI.Page
	{
        protected System.Web.UI.HtmlControls.HtmlInputButton btnLogin;
		protected System.Web.UI.HtmlControls.HtmlInputText txtUserName;
		protected System.Web.UI.HtmlControls.HtmlInputText txtPassword;
		protected string WebName;
		string returnURL;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			this.WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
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
			this.btnLogin.ServerClick += new System.EventHandler(this.btnLogin_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		//登录验证
		private void btnLogin_ServerClick(object sender, System.EventArgs e)
		{
			
			string tempUserName=txtUserName.Value.Trim();
			string tempPassword=txtPassword.Value.Trim();
			// A null row means the name and password were not accepted; the columns Admin_Name,
			// Admin_Level and Admin_RightValue are read from a non-null row below.
			DataRow dr = Admin.Login(tempUserName,tempPassword);
			if(dr != null)
			{
				Response.Cookies["UserName"].Value=tempUserName;
				Response.Cookies["JalrirexZjAdmin"]["UserName"] = tempUserName;
				Response.Cookies["JalrirexZjAdmin"]["AdminName"] = dr["Admin_Name"].ToString();
				Response.Cookies["JalrirexZjAdmin"]["Level"] = dr["Admin_Level"].ToString();
				Response.Cookies["JalrirexZjAdmin"]["RightValue"] = dr["Admin_RightValue"].ToString();
				// new DateTime(0) equals DateTime.MinValue, so no expiry is sent and the cookie
				// lasts only for the browser session.
				Response.Cookies["JalrirexZjAdmin"].Expires = new System.DateTime(0);
				// Public.SignCookie is called after every key has been assigned.
				Public.SignCookie(Response.Cookies["JalrirexZjAdmin"]);
				//返回页面
				returnURL =Request.QueryString["ReturnURL"];
				// A missing, empty or non-local ReturnURL falls back to Index.aspx;
				// Mimetia.Web.Login.IsLocalUrl decides what counts as local.
				if(returnURL==null || returnURL=="" || !Mimetia.Web.Login.IsLocalUrl(returnURL))
				{
					//默认跳转
					Response.Redirect("Index.aspx",false);
				}
				else
				{
					// Here the redirect ends the request at once, while the default branch above
					// passes false and lets the lifecycle finish.
					Response.Redirect(returnURL,true);
				}

			}
			else
			{
				//弹出提示窗口
				Page.RegisterClientScriptBlock("LoginFail","<script>alert('用户名或密码错误，请重试！');</script>");
			}
		}
	}
}
