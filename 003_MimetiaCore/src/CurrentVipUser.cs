/*
 * Rebuilds the logged-in member's details from the subkeys of the request's VipUser cookie on
 * every call, with no caching or database access; numeric subkeys are converted and most text
 * subkeys are URL-decoded as GB2312.
 */
using System;
using System.Text;
using System.Web;

namespace Mimetia.Core
{
    public class CurrentVipUser
    {
        public int VipId = 0;
        public byte UserType = 0;

        //扩展属性 Cookie
        public string UserName = "";
        public string LinkName = "";
        public string Tel = "";
        public string Fax = "";
        public string Email = "";
        public string CompanyName = "";
        public string LoginNum = "";
        public int MaxZjNum = 0;
        public int MaxGrNum = 0;

        /// <summary>
        /// Needs a live HttpContext.Current; when the VipUser cookie is absent the result keeps the
        /// field defaults, with VipId 0 and empty strings.
        /// </summary>
        public static CurrentVipUser GetCurrentVipUser()
        {
            CurrentVipUser currentVipUser = new CurrentVipUser();
            if (HttpContext.Current.Request.Cookies["VipUser"] != null)
            {
                // Convert.ToInt32 turns a missing subkey (null) into 0 but throws FormatException
                // on non-numeric text, so a malformed cookie fails here.
                currentVipUser.VipId = Convert.ToInt32(HttpContext.Current.Request.Cookies["VipUser"]["VipId"]);
                // The TypeId subkey feeds UserType; text outside 0–255 makes Convert.ToByte throw
                // OverflowException.
                currentVipUser.UserType = Convert.ToByte(HttpContext.Current.Request.Cookies["VipUser"]["TypeId"]);
                // A missing subkey yields null from UrlDecode, which replaces the empty-string
                // default.
                currentVipUser.UserName = HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies["VipUser"]["UserName"], Encoding.GetEncoding("GB2312"));
                currentVipUser.LinkName = HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies["VipUser"]["LinkMan"], Encoding.GetEncoding("GB2312"));
                currentVipUser.Tel = HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies["VipUser"]["Tel"], Encoding.GetEncoding("GB2312"));
                currentVipUser.Fax = HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies["VipUser"]["Fax"], Encoding.GetEncoding("GB2312"));
                currentVipUser.Email = HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies["VipUser"]["Email"], Encoding.GetEncoding("GB2312"));
                currentVipUser.CompanyName = HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies["VipUser"]["CompanyName"], Encoding.GetEncoding("GB2312"));
                // Read as raw cookie text without decoding, unlike the text fields above.
                currentVipUser.LoginNum = HttpContext.Current.Request.Cookies["VipUser"]["LoginNum"];//登录总次数

                currentVipUser.MaxZjNum = Convert.ToInt32(HttpContext.Current.Request.Cookies["VipUser"]["MaxZjNum"]);
                currentVipUser.MaxGrNum = Convert.ToInt32(HttpContext.Current.Request.Cookies["VipUser"]["MaxGrNum"]);
            }
            return currentVipUser;
        }
    }
}
