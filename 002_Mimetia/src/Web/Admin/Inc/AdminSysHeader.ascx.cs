/*
 * Code-behind of an admin header control; Page_Load is empty, so it adds no behavior to
 * UserControl.
 */
namespace Mimetia.AdminSys.Inc
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	/// <summary>
	///		AdminSysHeader 的摘要说明。
	/// </summary>
	public class AdminSysHeader : System.Web.UI.UserControl
	{

		protected void Page_Load(object sender, System.EventArgs e)
		{
			
		}

	}
}
