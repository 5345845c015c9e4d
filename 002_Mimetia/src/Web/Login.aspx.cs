/*
 * Signs a visitor in from the login form, trying ordinary members first and VIP companies second.
 * A member match fills a UserInfo, stores it with Utility.SetLoginInfo, and redirects to ReturnURL
 * only when IsLocalUrl accepts it. A VIP match instead writes a signed VipUser cookie and opens
 * MyVip/frame.aspx. When neither matches, the page shows a failure message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Mimetia.Web
{
	/// <summary>
	/// Login 的摘要说明。
	/// </summary>
	public class Login : System.Web.UI.Page
	{
		#region 页面控件声明
		protected System.Web.UI.WebControls.ImageButton imgLogin;
		protected System.Web.UI.HtmlControls.HtmlInputText txtUserName;
		protected System.Web.UI.HtmlControls.HtmlInputText txtPassword;
		protected System.Web.UI.WebControls.Label lblMsg;
		#endregion
		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
		}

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
			this.imgLogin.Click += new System.Web.UI.ImageClickEventHandler(this.imgLogin_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		

		private void imgLogin_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string UserName = this.txtUserName.Value.Trim();
			string UserPass = this.txtPassword.Value.Trim();
			DataRow dr = Mimetia.Core.Users.Login(UserName, UserPass);
			if (dr !=null)
			{
				Mimetia.Core.UserInfo userinfo = new Mimetia.Core.UserInfo();
				userinfo.UserId = Convert.ToInt32(dr["User_ID"]);
				userinfo.UserName = UserName;
				userinfo.Name = dr["Name"].ToString();
				userinfo.Sex = Convert.ToByte(dr["Sex"]);
				userinfo.Tel1 = dr["Tel1"].ToString();
				userinfo.Tel2 = dr["Tel2"].ToString();
				userinfo.Email = dr["Email"].ToString();
				// The stored count is raised by one for this sign-in, so a row holding 4 gives
				// LoginNum 5.
				userinfo.LoginNum = Convert.ToInt32(dr["LoginNum"]) + 1;
				Mimetia.Web.Utility.SetLoginInfo(userinfo);

				string returnURL = Request.QueryString["ReturnURL"];
				// An absent, empty or non-local ReturnURL falls back to the member home page.
				// endResponse true ends the request at the redirect.
				if(returnURL == null || returnURL == "" || !IsLocalUrl(returnURL))
				{
					Response.Redirect("my/Index.aspx",true);
				}
				else
				{
					Response.Redirect(returnURL,true);
				}
				
			}
			else
			{
				// 会员中没有，再验证Vip会员
				DataRow vipDr = Mimetia.Core.VipCompany.Login(UserName, UserPass);
				if (vipDr != null)
				{
					// Text values are URL-encoded with GB2312 so Chinese names fit in the cookie.
					// Any reader must decode them with the same encoding.
					System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding("GB2312");
					HttpCookie cookie = new HttpCookie("VipUser");
					cookie["VipId"] = vipDr["VipId"].ToString();
					cookie["TypeId"] = vipDr["TypeId"].ToString();
					cookie["UserName"] = HttpUtility.UrlEncode(vipDr["UserName"].ToString(), gb2312);
					cookie["LinkMan"] = HttpUtility.UrlEncode(vipDr["LinkMan"].ToString(), gb2312);
					cookie["Tel"] = HttpUtility.UrlEncode(vipDr["Tel"].ToString(), gb2312);
					cookie["Fax"] = HttpUtility.UrlEncode(vipDr["Fax"].ToString(), gb2312);
					cookie["Email"] = HttpUtility.UrlEncode(vipDr["Email"].ToString(), gb2312);
					cookie["CompanyName"] = HttpUtility.UrlEncode(vipDr["CompanyName"].ToString(), gb2312);
					cookie["LoginNum"] = (Convert.ToInt32(vipDr["LoginNum"]) + 1).ToString();
					cookie["MaxZjNum"] = vipDr["MaxZjNum"].ToString();
					cookie["MaxGrNum"] = vipDr["MaxGrNum"].ToString();
					Mimetia.Core.Public.SignCookie(cookie);
					Response.Cookies.Add(cookie);
					Response.Redirect("MyVip/frame.aspx",true);
				}
				// Reached only when the VIP lookup also fails, because the redirect above uses
				// endResponse true and stops the request.
				this.lblMsg.Text = "登录失败，请重试！";
			}
		}

		/// <summary>
		/// Accepts url only as a relative reference. After trimming, "//", "/\" and "\" prefixes
		/// are refused, as is any CR, LF or tab. The rest must then parse with Uri.TryCreate as
		/// relative. For example, "my/Edit.aspx" passes, while "//host/x" or an absolute address
		/// with a scheme fails.
		/// </summary>
		internal static bool IsLocalUrl(string url)
		{
			string u = url.Trim();
			if(u.StartsWith("//") || u.StartsWith("/\\") || u.StartsWith("\\") || u.IndexOfAny(new char[] {'\r', '\n', '\t'}) >= 0)
			{
				return false;
			}
			Uri uri;
			return Uri.TryCreate(u, UriKind.Relative, out uri);
		}

	}
}
