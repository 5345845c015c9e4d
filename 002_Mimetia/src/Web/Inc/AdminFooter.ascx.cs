/*
 * Code-behind of the admin page footer; its Page_Load is empty, adding no behavior.
 */
namespace Mimetia.Web.Inc
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	/// <summary>
	///		后台管理页面底部
	/// </summary>
	public class AdminFooter : System.Web.UI.UserControl
	{

		protected void Page_Load(object sender, System.EventArgs e)
		{
			
		}

	}
}
