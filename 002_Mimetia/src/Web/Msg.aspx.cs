/*
 * Shows the result of the user-name check that Register's linkCheckUserName_Click opens in a small
 * pop-up. The message is chosen from the type query value.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Mimetia.Web
{
	/// <summary>
	/// Msg 的摘要说明。
	/// </summary>
	public class Msg : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblMsg;
		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			string intType = Request.QueryString["type"];
			if(intType == null || intType == "")
			{
				this.lblMsg.Text = "错误，请尝试从正确的链接进入系统！";
				return;
			}
			// "-2" means an empty name and "-1" a taken one. Every other non-empty value,
			// including the "1" sent for a free name, reports the name as available.
			switch(intType)
			{
				case "-2":
					this.lblMsg.Text = "请输入用户名。";
					break;
				case "-1":
					this.lblMsg.Text = "抱歉，此用户名已经被注册，请换个用户名再试。";
					break;
				default:
					this.lblMsg.Text = "恭喜，此用户名可以注册，请继续完成注册。";
					break;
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
