/*
 * Static helpers shared by the web pages. They cover string cleanup for input and HTML output,
 * number and email checks, a page-size setting, login checks for the User, VipUser and
 * JalrirexZjAdmin cookies, alert scripts and an include-file reader. Login cookies are signed with
 * an HMAC key created once per process. SignCookie adds a Sign value before a cookie is written,
 * and CheckCookieSign removes request cookies whose Sign does not match. CheckCookieSign must run
 * before the IsXxxLogin checks and the cookie readers, so that an altered cookie looks absent to
 * them.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Configuration;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace Mimetia.Core
{
    /// <summary>
    /// Public 的摘要说明。
    /// </summary>
    public class Public
    {
        #region 常用提示信息

        /// <summary>
        /// Ready-made user messages; URLERRORJS wraps the URLERROR text in a script block so it can
        /// be written out directly.
        /// </summary>
        public const string UNKNOWERROR = "操作失败，请重试！";
        public const string URLERROR = "错误，请尝试从正确的链接进入系统！";
        public const string URLERRORJS = "<script>alert('错误，请尝试从正确的链接进入系统！');</script>";
        public const string LOGININFOLOST = "登录信息已失效，请重新登录！";
        #endregion

        public Public()
        {
        }

        #region 检查输入字符
        /// <summary>
        /// 检查输入字符
        /// </summary>
        /// <param name="theString"></param>
        /// <returns></returns>
        public static string CheckStrInput(string theString)
        {
            // A null string throws at Length; an empty one returns "".
            if (theString.Length == 0)
            {
                return "";
            }
            else
            {
                // Doubling quotes suits values placed inside a single-quoted SQL literal, for
                // example O'Neil becomes O''Neil.
                theString = theString.Replace("'", "''"); //不允许有单引号
                // "<script>" is replaced first, then the bare "<script" catches tags with
                // attributes, so "<script src=a.js>" becomes "《script src=a.js>"; case is ignored.
                theString = Regex.Replace(theString, "<script>", "《script》", RegexOptions.IgnoreCase);
                theString = Regex.Replace(theString, "<script", "《script", RegexOptions.IgnoreCase);
                theString = Regex.Replace(theString, "</script>", "《/script》", RegexOptions.IgnoreCase);
                return theString;
            }
        }
        #endregion

        #region 检查并截取输入字符
        /// <summary>
        /// 检查输入字符
        /// </summary>
        /// <param name="theString"></param>
        /// <returns></returns>
        public static string CheckInputSubStr(string theString, int length)
        {
            // Truncation happens before quotes are doubled, so the result can be longer than
            // length: "ab'cd" with length 3 gives "ab''".
            if (theString.Length == 0)
            {
                return "";
            }
            else if (theString.Length >= length)
            {
                return theString.Substring(0, length).Replace("'", "''");
            }
            else
            {
                return theString.Replace("'", "''");
            }
        }
        #endregion

        #region 检查输出字符
        /// <summary>
        /// 检查输出字符
        /// </summary>
        /// <param name="theString"></param>
        /// <returns></returns>
        public static string CheckStrOutput(string theString)
        {
            if (theString.Length == 0)
            {
                return "";
            }
            else
            {
                // The steps run in this order, turning "a b\r\nc" into "a&nbsp;b<br>c"; a lone
                // "\n" line ending is dropped without adding a <br>.
                theString = theString.Replace(" ", "&nbsp;"); //替换空格符
                theString = theString.Replace("\r", "<br>"); //替换回行符
                theString = theString.Replace("\n", ""); //清除换行符
                return theString;
            }
        }
        #endregion

        #region 校验数字类型
        /// <summary>
        /// 校验是否byte
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool IsByte(string Value)
        {
            try
            {
                // Format errors, overflow such as "300", and null all land in the catch and return
                // false; default parsing allows surrounding spaces and a sign.
                Byte.Parse(Value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 检查是否int
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool IsInt(string Value)
        {
            try
            {
                // Same pattern for Int32; "2147483648" overflows and returns false.
                Int32.Parse(Value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 检查是否long
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool IsLong(string Value)
        {
            try
            {
                Int64.Parse(Value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 获取配置文件里的用于用户翻页用的条数
        /// <summary>
        /// 获取配置文件里的用于用户翻页用的条数
        /// </summary>
        /// <returns></returns>
        public static byte GetPerPageSize()
        {
            string PerPageSize = ConfigurationManager.AppSettings["PerPageSize"];
            if (PerPageSize == null || PerPageSize == string.Empty)
            {
                // A missing or empty setting falls back to 20; any other value must parse as
                // 0–255, or Byte.Parse throws.
                return 20;
            }
            else
            {
                return Byte.Parse(PerPageSize);
            }
        }
        #endregion
        #region 获取Cookies
        /// <summary>
        /// 获取用户Cookies
        /// </summary>
        /// <param name="cookieName"></param>
        /// <returns></returns>
        public static string GetUserCookie(string cookieName)
        {
            if (HttpContext.Current.Request.Cookies["User"] != null)
            {
                // Only this reader decodes, and it uses GB2312, so values must be written
                // URL-encoded in that encoding. A missing sub-key decodes to null.
                return HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies["User"][cookieName], Encoding.GetEncoding("GB2312"));
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 获取置业顾问Cookies值
        /// </summary>
        /// <param name="cookieName"></param>
        /// <returns></returns>
        public static string GetVipCookie(string cookieName)
        {
            if (HttpContext.Current.Request.Cookies["VipUser"]!= null)
            {
                // Returns the raw sub-key value: null if the sub-key is absent, and "" if the
                // whole cookie is absent.
                return HttpContext.Current.Request.Cookies["VipUser"][cookieName];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 获取管理员Cookies
        /// </summary>
        /// <param name="cookieName"></param>
        /// <returns></returns>
        public static string GetAdminCookie(string cookieName)
        {
            if (HttpContext.Current.Request.Cookies["JalrirexZjAdmin"] != null)
            {
                return HttpContext.Current.Request.Cookies["JalrirexZjAdmin"][cookieName];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 检查用户是否登录
        /// </summary>
        /// <returns></returns>
        public static bool IsUserLogin()
        {
            // The cookie's presence alone counts as logged in, which relies on CheckCookieSign
            // having already removed cookies with a bad Sign.
            if (HttpContext.Current.Request.Cookies["User"] != null)
                return true;
            return false;
        }

        public static bool IsVipLogin()
        {
            if (HttpContext.Current.Request.Cookies["VipUser"]!= null)
                return true;
            return false;
        }

        /// <summary>
        /// 检查管理员是否登录
        /// </summary>
        /// <returns></returns>
        public static bool IsAdminLogin()
        {
            if (HttpContext.Current.Request.Cookies["JalrirexZjAdmin"] != null)
                return true;
            return false;
        }
        #endregion

        #region 登录Cookie签名
        /// <summary>
        /// 签名用的密钥,每次程序启动时随机产生
        /// </summary>
        private static readonly byte[] cookieKey = new System.Security.Cryptography.HMACSHA256().Key;

        /// <summary>
        /// 给登录Cookie(User、VipUser、JalrirexZjAdmin)加上服务器签名,写入Cookie前调用
        /// </summary>
        public static void SignCookie(HttpCookie cookie)
        {
            // Call this after all other sub-keys are set, because the signature covers every
            // sub-key present now; changing one later makes the check fail.
            cookie["Sign"] = GetCookieSign(cookie);
        }

        /// <summary>
        /// 去掉请求中签名不符的登录Cookie,使其视为未登录,每个请求开始时调用
        /// </summary>
        public static void CheckCookieSign()
        {
            // A cookie with no Sign compares null against the computed hex string, so it is
            // removed as well.
            foreach (string name in new string[] { "User", "VipUser", "JalrirexZjAdmin" })
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
                // Removing the cookie from Request.Cookies hides it only for the rest of this
                // request; the browser keeps sending it.
                if (cookie != null && cookie["Sign"] != GetCookieSign(cookie))
                    HttpContext.Current.Request.Cookies.Remove(name);
            }
        }

        private static string GetCookieSign(HttpCookie cookie)
        {
            // 值先解码:浏览器可能把非ASCII字符以%编码送回
            StringBuilder values = new StringBuilder(cookie.Name);
            // The signed text is the cookie name followed by "&key=value" for each sub-key except
            // Sign, for example "User&ID=5&Name=Li"; the sub-key order is part of that text.
            foreach (string key in cookie.Values.AllKeys)
                if (key != "Sign")
                    values.Append("&" + key + "=" + HttpUtility.UrlDecode(cookie.Values[key]));
            // The 32 hash bytes become 64 uppercase hex characters without dashes. Because the key
            // is random per process, cookies signed before a restart fail the check afterwards.
            using (System.Security.Cryptography.HMACSHA256 hmac = new System.Security.Cryptography.HMACSHA256(cookieKey))
                return BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(values.ToString()))).Replace("-", "");
        }
        #endregion

        #region 处理Email
        /// <summary>
        /// 处理Email
        /// </summary>
        /// <param name="strMail"></param>
        /// <returns></returns>
        public static bool IsValidEmail(string strMail)
        {
            string eStr = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            if (!Regex.IsMatch(strMail, eStr, RegexOptions.IgnoreCase))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 返回新闻板块的Html代码
        /// <summary>
        /// 返回新闻板块的Html代码
        /// </summary>
        /// <param name="strFileName">文件名称</param>
        /// <returns></returns>
        public static string GetFooterHtml(string strFileName)
        {
            string strReturn = "";
            // Looks for the file in the News/Inc folder under the application base directory.
            string strFilePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "/News/Inc/" + strFileName;
            try
            {
                if (!File.Exists(strFilePath))
                {
                    // A missing file returns readable text that includes the full server path,
                    // instead of throwing.
                    strReturn = "找不到文件:" + strFilePath;
                    return strReturn;
                }
                using (StreamReader objReader = new StreamReader(strFilePath, Encoding.GetEncoding("gb2312")))
                {
                    string sLine = "";
                    // ReadLine strips line breaks and none are added back, so the file comes back
                    // as one line; the file is read as GB2312.
                    while ((sLine = objReader.ReadLine()) != null)
                    {
                        strReturn += sLine;
                    }
                    return strReturn;
                }
            }
            catch
            {
                // Every read error becomes this message, so callers always get a string and must
                // tell errors from content by text.
                strReturn = "文件读取失败!";
                return strReturn;
            }
        }
        #endregion

        #region 显示消息提示对话框
        /// <summary>
        /// 显示消息提示对话框
        /// </summary>
        /// <param name="focusControlName">指定焦点控件</param>
        /// <param name="message">信息</param>
        /// <param name="page"></param>
        public static void MsgBox(string focusControlName, string message, Page page)
        {
            // The message goes inside a single-quoted JavaScript string, so it must not contain a
            // single quote or a line break. Every overload registers under the same empty key, so
            // only the first alert registered on a page is emitted.
            page.RegisterStartupScript("", "<script>alert('" + message + "');document.forms(0)." + focusControlName + ".focus(); document.forms(0)." + focusControlName + ".select();</script>");
        }

        /// <summary>
        /// 显示消息提示对话框,并在关闭时跳转链接页
        /// </summary>
        /// <param name="message"></param>
        /// <param name="page"></param>
        /// <param name="nextUrl"></param>
        public static void MsgBox(string message, Page page, string nextUrl)
        {
            // nextUrl is also placed inside a single-quoted string, and the redirect runs after
            // the alert is dismissed.
            page.RegisterStartupScript("", "<script>alert('" + message + "');window.location.href='" + nextUrl + "';</script>");
        }

        /// <summary>
        /// 显示消息提示对话框
        /// </summary>
        /// <param name="message">信息</param>
        /// <param name="page"></param>
        public static void MsgBox(string message, Page page)
        {
            page.RegisterStartupScript("", "<script>alert('" + message + "');</script>");
        }

        /// <summary>
        /// 显示消息提示对话框,并关闭窗口
        /// </summary>
        /// <param name="message"></param>
        public static void MsgBoxAndClose(string message, Page page)
        {
            page.RegisterStartupScript("", "<script>alert('" + message + "');window.close();</script>");
        }
        #endregion

        #region 获取用户中心目录的路径
        /// <summary>
        /// 获取用户中心目录的路径
        /// </summary>
        /// <returns></returns>
        public static string GetUserCenterPath()
        {
            // If the BxFcZjXt cookie exists but lacks UserCenterPath, the result is null rather
            // than "My".
            if (HttpContext.Current.Request.Cookies["BxFcZjXt"] != null)
            {
                return HttpContext.Current.Request.Cookies["BxFcZjXt"]["UserCenterPath"];
            }
            else
            {
                return "My";
            }
        }
        #endregion

        #region 应用程序路径

        /// <summary>
        /// 应用程序路径
        /// </summary>
        public static string AppPath = 
            (HttpContext.Current.Request.ApplicationPath == "/" ? "" : HttpContext.Current.Request.ApplicationPath);
        #endregion
    }
}
