/*
 * Page with an empty load handler; it declares a form and the ReptText repeater but binds nothing
 * to the repeater in code.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Mimetia.Web.test
{
	/// <summary>
	/// Summary description for testHtml.
	/// </summary>
	public class testHtml : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Repeater ReptText;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
