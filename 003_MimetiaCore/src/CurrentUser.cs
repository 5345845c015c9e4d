/*
 * Builds a CurrentUser from the "User" cookie of the current HTTP request. GetCurrentUser starts
 * from a fresh instance whose strings default to "" and numbers to 0. Only when that cookie exists
 * does it copy each named subkey into the matching field. Without the cookie the caller gets
 * UserId 0 and empty strings.
 */
using System;
using System.Web;
namespace Mimetia.Core
{
	/// <summary>
	/// CurrentUser 的摘要说明
	/// </summary>
	public class CurrentUser
	{
		/// <summary>
		/// 返回当前操作登陆用户的信息
		/// </summary>
		/// 
		public int UserId;
		public string UserName="";
		public string Name="";
		public string Sex="";
		public string Tel1="";	
		public string Tel2="";	
				
		public string Email="";
		public int LoginNum;

		public string UserCenterPath="";
		public int IsEnabledForum;
		
		public static CurrentUser GetCurrentUser()
		{
			CurrentUser user = new CurrentUser();
			if(HttpContext.Current.Request.Cookies["User"]!=null)
			{
				// Convert.ToInt32 gives 0 when the subkey is missing, because it reads as null.
				// Non-numeric text such as "abc" throws FormatException out of this method.
				user.UserId=Convert.ToInt32(HttpContext.Current.Request.Cookies["User"]["UserId"]);
				// A missing string subkey reads as null and replaces the "" default.
				user.UserName=HttpContext.Current.Request.Cookies["User"]["UserName"];
				user.Name=HttpContext.Current.Request.Cookies["User"]["Name"];
				user.Sex=HttpContext.Current.Request.Cookies["User"]["Sex"];
				user.Tel1=HttpContext.Current.Request.Cookies["User"]["Tel1"];	
				user.Tel2=HttpContext.Current.Request.Cookies["User"]["Tel2"];	
							
				user.Email=HttpContext.Current.Request.Cookies["User"]["Email"];	
				user.LoginNum=Convert.ToInt32(HttpContext.Current.Request.Cookies["User"]["LoginNum"]);
				user.UserCenterPath=HttpContext.Current.Request.Cookies["User"]["UserCenterPath"];
				user.IsEnabledForum=Convert.ToInt32(HttpContext.Current.Request.Cookies["User"]["IsEnabledForum"]);
			}
		
			return user;

		}
	}
}
