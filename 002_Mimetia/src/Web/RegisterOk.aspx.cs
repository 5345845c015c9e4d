/*
 * Confirms a finished registration. WebName comes from the Jalrirex_WebName app setting. siteName
 * comes from the webname column of the configuration row, or is 免费租房网 when Config.GetWebConfigInfo
 * returns no row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using Mimetia.Core;

namespace Mimetia.Web
{
	/// <summary>
	/// RegisterOk 的摘要说明。
	/// </summary>
	public class RegisterOk : System.Web.UI.Page
	{
		/// <summary>
		/// Starts empty and is replaced in Page_Load on every request, by the row value or the
		/// fixed fallback.
		/// </summary>
		protected string siteName = "";
		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			DataRow dr = Mimetia.Core.Config.GetWebConfigInfo();
			if(dr != null)
			{
				siteName = dr["webname"].ToString();
			}
			else
			{
				siteName = "免费租房网";
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
