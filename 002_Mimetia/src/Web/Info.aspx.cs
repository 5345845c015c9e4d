/*
 * Shows one configuration field picked by the numeric id in the query string. The field goes into
 * strInfo for the markup, and the site name comes from the Jalrirex_WebName app setting.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using FreeTextBoxControls;
using Mimetia.Core;

namespace Mimetia.Web
{
	/// <summary>
	/// Info 的摘要说明。
	/// </summary>
	public class Info : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblMsg;

		protected string strInfo;
		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			if(Request.QueryString["id"]!=null && Request.QueryString["id"]!="" )
			{
				int id;
				try
				{
					// int.Parse throws on text such as "abc" or on a number beyond int range. The
					// catch turns either case into the error label and returns, which leaves
					// strInfo null. A missing or empty id skips the lookup without any message.
					id = int.Parse(Request.QueryString["id"]);
				}
				catch
				{
					this.lblMsg.Text = "错误，请尝试从正确的链接进入系统！";
					return;
				}
				strInfo = Config.GetConfigFieldById(id);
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
