/*
 * Gives member-facing pages a login gate and a cookie-backed view of the current member.
 * PageBase.OnLoad lets a request continue only when Public.GetUserCookie("UserId") is non-empty.
 * Otherwise it redirects to /Login.aspx under the application root, with a ReturnUrl, and ends the
 * response. UserInfo stores nothing itself: each property reads the "User" cookie of the current
 * request on every access.
 */
using System;
using System.Web;
using System.Web.UI;
using Mimetia.Core;

namespace Mimetia.Web
{
	/// <summary>
	/// 存放当前会员信息类
	/// </summary>
	public struct UserInfo{
		/// <summary>
		/// 会员ID
		/// </summary>
		public string userId{
			get{
				try
				{
					// userId is decoded with the default encoding, while the other properties use
					// GB2312. An empty value, a missing cookie or a missing key all give "-1", the
					// last two through the catch.
					string UserId = HttpUtility.UrlDecode(System.Web.HttpContext.Current.Request.Cookies["User"]["UserId"]);
					if(UserId.Length<1)
						return "-1";
					else
						return UserId;
				}
				catch
				{
					return "-1";
				}
			}
		}
		/// <summary>
		/// 会员登录帐号
		/// </summary>
		public string userName{
			get{
				try
				{
					// A missing "User" cookie throws inside the try and gives "". A missing subkey
					// passes null to UrlDecode, which returns null rather than "", so callers may
					// see either value.
					return HttpUtility.UrlDecode(System.Web.HttpContext.Current.Request.Cookies["User"]["UserName"],System.Text.Encoding.GetEncoding("GB2312"));
				}
				catch
				{
					return "";
				}
			}
		}
		/// <summary>
		/// 会员Email
		/// </summary>
		public string email{
			get{
				try
				{
					return HttpUtility.UrlDecode(System.Web.HttpContext.Current.Request.Cookies["User"]["Email"],System.Text.Encoding.GetEncoding("GB2312"));
				}
				catch
				{
					return "";
				}
			}
		}
		/// <summary>
		/// 会员姓名
		/// </summary>
		public string name{
			get{
				try
				{                    
					return HttpUtility.UrlDecode(System.Web.HttpContext.Current.Request.Cookies["User"]["Name"],System.Text.Encoding.GetEncoding("GB2312"));
				}
				catch
				{
					return "";
				}
			}
		}
		/// <summary>
		/// 会员性别
		/// </summary>
		public string sex{
			get{
				try
				{
					return HttpUtility.UrlDecode(System.Web.HttpContext.Current.Request.Cookies["User"]["Sex"],System.Text.Encoding.GetEncoding("GB2312"));
				}
				catch
				{
					return "";
				}
			}
		}
		/// <summary>
		/// 会员电话1
		/// </summary>
		public string tel1{
			get{
				try
				{
				
					return HttpUtility.UrlDecode(System.Web.HttpContext.Current.Request.Cookies["User"]["Tel1"],System.Text.Encoding.GetEncoding("GB2312"));
				}
				catch
				{
					return "";
				}
			}
		}
		/// <summary>
		/// 会员电话2
		/// </summary>
		public string tel2{
			get{
				try
				{

					return HttpUtility.UrlDecode(System.Web.HttpContext.Current.Request.Cookies["User"]["Tel2"],System.Text.Encoding.GetEncoding("GB2312"));
				}
				catch
				{
					return "";
				}
			}
		}
		/// <summary>
		/// 会员登录次数
		/// </summary>
		public string loginNum{
			get{
				try
				{
					return HttpUtility.UrlDecode(System.Web.HttpContext.Current.Request.Cookies["User"]["LoginNum"],System.Text.Encoding.GetEncoding("GB2312"));
				}
				catch
				{
					return "";
				}
			}
		}
	}
	
	/// <summary>
	/// 经纪人会员前台WEB父类，方便验证会员登录。
	/// </summary>
	public class PageBase : System.Web.UI.Page 
	{
		/// <summary>
		/// 当前访客信息。
		/// </summary>
		public UserInfo currentUser;
		
		public PageBase()
		{
		}
		
		/// <summary>
		/// 验证会员登录
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			string UserId = Public.GetUserCookie("UserId");
			// 如果Cookie存在，则通过
			if(UserId != "")
			{
				// Only the logged-in path calls base.OnLoad, which raises Load. The redirect path
				// below skips it and ends the response, so Load handlers never run for visitors
				// who are not logged in.
				base.OnLoad(e);
				return;
			}

			// 重定向到会员登录页面
			string root = Request.ApplicationPath == "/"?"":Request.ApplicationPath;
			string LoginUrl = root + "/Login.aspx";
			if (this.Request.Url!=null)
			{
				string url = this.Request.Url.ToString();

				// 带上Return Url
				try	// 127.0.0.1/Mimetia.Net/infoSys/ShowZfsf.aspx
				{	
					// Everything from the first "/" after "://" becomes the ReturnUrl. If that "/"
					// is not found, Substring throws and the catch redirects to the bare login
					// URL.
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
		
		/// <summary>
		/// 应用开始路径
		/// </summary>
		public static String AppPath
		{
			get
			{
				// A root application reports "/", which is turned into "" so that AppPath +
				// "/Login.aspx" never starts with "//".
				if(System.Web.HttpContext.Current.Request.ApplicationPath=="/")
					return "";
				else
					return System.Web.HttpContext.Current.Request.ApplicationPath;
			}
		}
	}
}
