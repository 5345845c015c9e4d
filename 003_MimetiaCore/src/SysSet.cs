/*
 * Exposes site settings as static read-only properties. WebTitle, WebUrl, EnableOrder,
 * EnableUrlReWrite and UrlReWriteExtName read subkeys of the request's "SysSet" cookie, and their
 * text values are URL-decoded as GB2312. The two image flags read Config.GetWebConfigInfo instead.
 * Every getter wraps its read in try/catch and falls back to "" or false, so a missing cookie or a
 * failed lookup never reaches the caller. Each flag is true only when its stored value is exactly
 * "1".
 */
using System.Text;
using System.Web;
namespace Mimetia.Core
{
    /// <summary>
    /// 包含和系统设置有关的属性
    /// </summary>
    public class SysSet
    {
        /// <summary>
        /// Empty constructor; every member is static, so no instance is needed to read settings.
        /// </summary>
        public SysSet()
        {
        }
        /// <summary>
        /// 获取系统设置的网站名称
        /// </summary>
        public static string WebTitle
        {
            get
            {
                try
                {
                    // With no SysSet cookie, indexing into null throws and the catch returns "".
                    // GB2312 is the charset the stored name is decoded with, so multibyte text
                    // percent-encoded in that charset comes back intact.
                    return HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies["SysSet"]["webname"], System.Text.Encoding.GetEncoding("GB2312")); ;
                }
                catch
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 获取网站的维护地址
        /// </summary>
        public static string WebUrl
        {
            get
            {
                try
                {
                    // Same decoding and fallback as WebTitle, applied to the weburl subkey.
                    return HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies["SysSet"]["weburl"], System.Text.Encoding.GetEncoding("GB2312")); ;
                }
                catch
                {
                    return "";
                }
            }
        } 
        
        /// <summary>
        /// 只用于LouPan/NewsIndex.aspx
        /// </summary>
        public static bool EnableOrder
        {
            get
            {
                try
                {
                    // Only the exact text "1" is true. "true", "01" or a missing subkey (null)
                    // give false, and an absent cookie throws into the catch.
                    if (HttpContext.Current.Request.Cookies["SysSet"]["EnableOrder"] == "1")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否使用伪静态
        /// </summary>
        public static bool EnableUrlReWrite
        {
            get
            {
                try
                {
                    // Same rule as EnableOrder: exactly "1" means on, and anything else or a read
                    // error means off.
                    if (HttpContext.Current.Request.Cookies["SysSet"]["EnableUrlReWrite"] == "1")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 伪静态文件存放的目录.
        /// </summary>
        public static string UrlReWriteExtName
        {
            get
            {
                try
                {                   
                    // Decoded with GB2312 like WebTitle; any exception while reading the cookie
                    // yields "".
                    return HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies["SysSet"]["UrlReWriteExtName"], System.Text.Encoding.GetEncoding("GB2312"));
                }
                catch
                {
                    return "";
                } 
            }
        }
        /// <summary>
        /// 是否允许上传图片
        /// </summary>
        public static bool EnableUploadImage
        {
            get
            {
                try
                {
                    // Config is queried on every access. A read that throws, for example ToString
                    // on a null entry, is caught and gives false.
                    if (Config.GetWebConfigInfo()["EnableUploadImage"].ToString() == "1") // 取自保存的网站设置,不取自Cookie
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }      
            }
        }
     
        /// <summary>
        /// 是否开启图片审核
        /// </summary>
        public static bool EnableImageAuditing
        {
            get
            {
                try
                {
                    // Same source and rule as EnableUploadImage, using the EnableImageAuditing
                    // key.
                    if (Config.GetWebConfigInfo()["EnableImageAuditing"].ToString() == "1") // 取自保存的网站设置,不取自Cookie
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
