namespace Mimetia.Web.Inc
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Vip会员中心左侧菜单
	/// </summary>
	public class MyVipLeft : System.Web.UI.UserControl
	{
	}
}
