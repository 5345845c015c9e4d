/*
 * Page that declares its head, form, AdminVipHeader control and footer control as fields and
 * leaves Page_Load empty, so the code-behind loads no data of its own.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.Admin.Vip
{
	/// <summary>
	/// ManageLpTextTj 的摘要说明。
	/// </summary>
	public class ManageLpTextTj : System.Web.UI.Page
	{
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Mimetia.Web.Admin.Inc.AdminVipHeader AdminVipHeader1;
        protected Mimetia.Web.Inc.AdminFooter AdminFooter1;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
