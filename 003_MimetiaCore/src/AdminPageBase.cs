/*
 * Gates admin pages: a request reaches normal page loading only when
 * Public.GetAdminCookie("UserName") is non-empty. Otherwise it is redirected to /Admin/Login.aspx
 * under the application root, with a ReturnUrl, and the response ends.
 */
using System;
using System.Web;
using System.Web.UI;

namespace Mimetia.Core
{
	/// <summary>
	/// 后台管理页面父类，方便验证管理员登录。
	/// </summary>
	public class AdminPageBase : System.Web.UI.Page
	{
		public AdminPageBase()
		{
		}

		/// <summary>
		/// 验证管理员登录
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			string AdminUser = Public.GetAdminCookie("UserName");
			// 如果Cookie存在，则通过
			if(AdminUser != "")
			{
				base.OnLoad(e);
				return;
			}

			// 重定向到管理员登录页面
			string root = Request.ApplicationPath == "/"?"":Request.ApplicationPath;
			string LoginUrl = root + "/Admin/Login.aspx";
			if (this.Request.Url!=null)
			{
				string url = this.Request.Url.ToString();

				// 带上Return Url
				try
				{
					int i = url.IndexOf("/",url.IndexOf("://") + 3);
					string ruel = "?ReturnUrl=" + HttpUtility.UrlEncode(url.Substring(i));
					Response.Redirect(LoginUrl + ruel,false);
				}
				catch
				{
					Response.Redirect(LoginUrl,false);
				}
			}
			else
				Response.Redirect(LoginUrl,false);
			// 未登录时不再处理页面事件
			Response.End();
		}
	}
}
