/*
 * Looks up an ad from the ADID query value, or from ID when ADID is empty, records a hit for it
 * and redirects the browser to the ad's link. If neither value is given or no ad is found, it
 * writes a message into the response and does not redirect.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.AD
{
    /*
     * 广告跳转页
     */
    public partial class OpenAD : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                string adURL;   //广告URL
                string id = Request.QueryString["ADID"];
                string adId2 = Request.QueryString["ID"];
                Core.AdInfo myAd = null;

                // ADID wins when both values are present, so ID is then ignored for both the
                // lookup and the hit count.
                if (!string.IsNullOrEmpty(id))
                {
                    myAd = Core.AD.GetAdEntity(id);
                }
                else if (!string.IsNullOrEmpty(adId2))
                {
                    myAd = Core.AD.GetAdEntity(adId2);
                }
                else
                {
                    Response.Write("url参数错误！");
                    return;
                }
                if (myAd != null)
                {
                    adURL = myAd.ADLink;
                    // The key is picked with the same precedence as the lookup, so the hit counts
                    // against the ad that was loaded. The hit is recorded even when the link turns
                    // out to be empty.
                    Core.AD.AdHits(!string.IsNullOrEmpty(id) ? id : adId2);  //提交点击次数
                    if (string.IsNullOrEmpty(adURL))
                    {
                        adURL = "http://" + Request.ServerVariables["server_name"];
                    }
                    // Passing false lets the request finish without the thread abort that the
                    // one-argument Redirect raises.
                    Response.Redirect(adURL, false);
                }
                else
                {
                    Response.Write("<font color='red'>没有找到您要浏览的广告</font>");
                }
            }
        }
    }
}
