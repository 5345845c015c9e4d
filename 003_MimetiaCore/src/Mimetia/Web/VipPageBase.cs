/*
 * Makes derived pages run their Load only when the VipId cookie value is non-empty; otherwise it
 * redirects to Login.aspx under the application root.
 */
using System;
using System.Web;
using System.Web.UI;
using Mimetia.Core;

namespace Mimetia.Web
{
	/// <summary>
	/// Vip会员前台WEB父类，方便验证Vip会员登录。
	/// </summary>
	public class VipPageBase : System.Web.UI.Page 
	{
		public VipPageBase()
		{
		}
		
		/// <summary>
		/// 验证Vip会员登录
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			string VipId = Public.GetVipCookie("VipId");
			// 如果Cookie存在，则通过
			if(VipId != null && VipId != "")
			{
				base.OnLoad(e);
				return;
			}

			// 重定向到会员登录页面
			string root = Request.ApplicationPath == "/"?"":Request.ApplicationPath;
			Response.Redirect(root + "/Login.aspx");
		}
	}
}
