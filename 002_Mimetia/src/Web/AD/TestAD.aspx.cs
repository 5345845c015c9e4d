/*
 * Builds an HTML block from the adid query value that loads a script from AD/ad.aspx on the
 * requesting host, and exposes it in adStr for the page markup to emit.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Mimetia.Web.AD
{
	/// <summary>
	/// Summary description for TestAD.
	/// </summary>
	public class TestAD : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
        /// <summary>
        /// Stays an empty string when no adid is given, so the page outputs no ad block.
        /// </summary>
        public string adStr = "";
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
            string _httpHost=Request.ServerVariables["HTTP_HOST"].ToLower();
            // Removes every slash from AppPath and appends one, e.g. "/site" becomes "site/", so
            // the script URL has one separator after the host.
            string _appPath = Mimetia.Core.Public.AppPath.Replace("/","")+"/";
           

            string adid = Request.QueryString["adid"];
            if (! string.IsNullOrEmpty(adid))
            {
                adStr = "<!--广告代码开始-->\r\n";
                adStr += "<script src='http://" + _httpHost + "/" + _appPath + "AD/ad.aspx?adid=" + adid + "'></script>\r\n";
                adStr += "<!--广告代码结束-->";                
            }


		}
	}
}
