/*
 * Page subclass used as a shared base for site pages. Its OnPreInit override only forwards to
 * Page, so derived pages behave like plain pages.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Mimetia.Web
{
	/// <summary>
	/// 对Page的扩展类，在此类中可以添加自定义的属性和方法
	/// </summary>
	public class PageBaseComm : System.Web.UI.Page
	{
		#region 继承的构造方法
		/// <summary>
		/// 对Page的扩展(无参数)
		/// </summary>
		public PageBaseComm():base()
		{
		}

		#endregion

		#region 自定义属性和方法

		/// <summary>
		/// 页面OnPreInit事件处理函数
		/// </summary>
		/// <param name="e"></param>

		protected override void OnPreInit(EventArgs e)
		{
			// Calling the base keeps the PreInit event raised for any attached handlers.
			base.OnPreInit(e);
		}

		#endregion
	}
}
