/*
 * Test page with no server-side behavior: the code-behind declares only its form and an empty
 * Page_Load handler.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;
using System.Data.OleDb;


namespace Mimetia.Web.test
{
	/// <summary>
	///testNewHouseHtml 的摘要说明。
	/// </summary>

	public class testNewHouseHtml : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
