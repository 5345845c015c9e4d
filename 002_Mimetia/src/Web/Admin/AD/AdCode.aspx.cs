/*
 * Prepares values for an admin ad-code page: on every load it records the request host in lower
 * case and an application path with all slashes removed plus one trailing slash. When the "name"
 * query value is present and non-empty, it becomes the ad slot id and is wrapped into a tip
 * string; otherwise ADId falls back to a fixed placeholder label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.Admin.AD
{
	/// <summary>
	///AdCode 的摘要说明。
	/// </summary>

	public class AdCode : System.Web.UI.Page
	{
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Inc.AdminAdHeader AdminAdHeader1;
        protected System.Web.UI.WebControls.Label lblMsg;
        protected Mimetia.Web.Inc.AdminFooter AdminFooter1;

        protected string hostName = "";
        protected string appPath = "";
        protected string ADTips = "";
        protected string ADId = "";

        protected void Page_Load(object sender, System.EventArgs e)
        {
             hostName = Request.ServerVariables["HTTP_HOST"].ToLower();
            // Example: if Public.AppPath were "/site", Replace gives "site" and appPath becomes
            // "site/"; an empty AppPath yields just "/".
            appPath = Public.AppPath.Replace("/", "") + "/";

            if (Request.QueryString["id"] != null)
            {
                string tmpId = Request.QueryString["id"];
            }

            // Both null and empty are tested, so a bare "?name=" falls to the placeholder branch
            // just like a missing parameter.
            if ((Request.QueryString["name"] != null) && (Request.QueryString["name"] != "") )
            {
                string name = Request.QueryString["name"];
                ADTips = "[当前广告位：" + name + "]";
                ADId = name;
            }
            else
            {
                ADId = "广告名称";
            }

        }
		
    }
}
