/*
 * Answers a script tag with JavaScript: it looks up the ad for the adid query value and, when one
 * exists, writes one document.write call that inserts the ad image linked to Open.aspx with that
 * id; every run ends by writing "//".
 */
using System;
using System.Web;
using System.Web.UI;
using Mimetia.Core;

namespace Mimetia.Web.AD
{
    /*
     * 广告显示页：广告代码<script src='.../AD/ad.aspx?adid=广告位'>引用，以脚本写出广告图片，
     * 图片链接到广告跳转页Open.aspx；找不到广告时什么也不写
     */
    public class ShowAD : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //Global在每个请求前后写的版权内容：前面的清掉，后面的落在最后一行的脚本注释"//"里
            Response.Clear();
            Response.ContentType = "application/x-javascript";
            string id = Request.QueryString["adid"];
            Core.AdInfo myAd = string.IsNullOrEmpty(id) ? null : Core.AD.GetAdEntity(id);
            if (myAd != null)
            {
                string openURL = "http://" + Request.ServerVariables["HTTP_HOST"] + Public.AppPath + "/AD/Open.aspx?ADID=" + HttpUtility.UrlEncode(id);
                string adHtml = "<a href=\"" + HttpUtility.HtmlAttributeEncode(openURL) + "\" target=\"_blank\">"
                    + "<img src=\"" + HttpUtility.HtmlAttributeEncode(myAd.ADSrc) + "\" width=\"" + myAd.ADWidth + "\" height=\"" + myAd.ADHeight
                    + "\" alt=\"" + HttpUtility.HtmlAttributeEncode(myAd.ADAlt) + "\" border=\"0\"></a>";
                // The HTML is attribute-encoded first and then JavaScript-string-encoded, so
                // quotes in the ad data cannot break out of the single-quoted literal.
                Response.Write("document.write('" + HttpUtility.JavaScriptStringEncode(adHtml) + "');\n");
            }
            Response.Write("//");
        }
    }
}
