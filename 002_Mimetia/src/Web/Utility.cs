/*
 * Writes and clears the member login cookie "User" and writes the "SysSet" settings cookie; every
 * value stored through Encode must be URL-decoded with GB2312 by its reader. Neither cookie gets
 * an Expires date, so both last only for the browser session.
 */
using System;
using System.Text;
using System.Web;

namespace Mimetia.Web
{
	/// <summary>
	/// 写入和清除会员登录信息及系统设置的Cookie(值以GB2312编码)
	/// </summary>
	public class Utility
	{
		private static string Encode(object value)
		{
			// Convert.ToString turns null into an empty string and numbers into text, e.g.
			// LoginNum 3 becomes "3".
			return HttpUtility.UrlEncode(Convert.ToString(value), Encoding.GetEncoding("GB2312"));
		}

		/// <summary>
		/// 写入会员登录信息(Cookie "User")
		/// </summary>
		public static void SetLoginInfo(Mimetia.Core.UserInfo u)
		{
			HttpCookie cookie = new HttpCookie("User");
			cookie["UserId"] = Encode(u.UserId);
			cookie["UserName"] = Encode(u.UserName);
			cookie["Name"] = Encode(u.Name);
			cookie["Sex"] = Encode(u.Sex);
			cookie["Tel1"] = Encode(u.Tel1);
			cookie["Tel2"] = Encode(u.Tel2);
			cookie["Email"] = Encode(u.Email);
			cookie["LoginNum"] = Encode(u.LoginNum);
			cookie["UserCenterPath"] = Encode(Mimetia.Core.Public.GetUserCenterPath());
			cookie["IsEnabledForum"] = "0";
			// Signing comes after every value is set, so SignCookie sees the final contents.
			Mimetia.Core.Public.SignCookie(cookie);
			HttpContext.Current.Response.Cookies.Add(cookie);
		}

		/// <summary>
		/// 清除会员登录信息
		/// </summary>
		public static void RemoveLoginInfo()
		{
			HttpCookie cookie = new HttpCookie("User");
			// A past expiry tells the browser to delete the cookie; no values are needed.
			cookie.Expires = DateTime.Now.AddDays(-1);
			HttpContext.Current.Response.Cookies.Add(cookie);
		}

		/// <summary>
		/// 写入系统设置(Cookie "SysSet",由Mimetia.Core.SysSet读取)
		/// </summary>
		public static void SetSysInfo(Mimetia.Core.ConfigInfo ci)
		{
			HttpCookie cookie = new HttpCookie("SysSet");
			cookie["webname"] = Encode(ci.Webname);
			cookie["weburl"] = Encode(ci.Weburl);
			cookie["EnableOrder"] = Encode(ci.EnableOrder);
			cookie["EnableUrlReWrite"] = Encode(ci.EnableUrlReWrite);
			cookie["UrlReWriteExtName"] = Encode(ci.UrlReWriteExtName);
			cookie["EnableUploadImage"] = Encode(ci.EnableUploadImage);
			cookie["EnableImageAuditing"] = Encode(ci.EnableImageAuditing);
			HttpContext.Current.Response.Cookies.Add(cookie);
		}
	}
}
