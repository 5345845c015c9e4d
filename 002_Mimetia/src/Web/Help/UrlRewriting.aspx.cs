/*
 * Code-behind for a static help page that only declares its form and shared header and footer
 * controls; loading it runs no logic of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.Help
{
    public class UrlRewriting : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Mimetia.Web.Inc.Head Head1;
        protected Mimetia.Web.Inc.Foot Foot1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
