/*
 * Offers two ways to recover a password. btnForget1_Click checks an email address, finds the
 * matching user and mails that user's name and password through Mails.SendMail, then reports the
 * outcome in lblMsg. btnForget2_Click confirms that a user name exists and redirects to
 * Forget1.aspx, which continues with the security question.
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
	/// 租房找房-找回密码
	/// </summary>
	public class Forget : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button btnForget1;
		protected System.Web.UI.HtmlControls.HtmlInputText txtEmail;
		protected System.Web.UI.HtmlControls.HtmlInputText txtUserName;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Button btnForget2;
		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Webdiy_WebName"];
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.btnForget1.Click += new System.EventHandler(this.btnForget1_Click);
			this.btnForget2.Click += new System.EventHandler(this.btnForget2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void btnForget1_Click(object sender, System.EventArgs e)
		{
			// A null or empty box stops here. The trimmed value is what gets checked and looked
			// up, but the success message repeats the raw input.
			if(txtEmail.Value=="" || txtEmail.Value==null)
			{
				lblMsg.Text="请输入Email！";
				return;
			}
			string email = txtEmail.Value.Trim();
			//合法性检查
			if(!Mimetia.Core.Public.IsValidEmail(email))
			{
				lblMsg.Text="您输入的email格式不正确！";
				return;
			}
			//在数据库中查询
			DataRow dr = Mimetia.Core.Users.GetUserInfoByEmail(email);
			if(dr==null)
			{
				lblMsg.Text="您输入的Email地址没有在本站注册过！";
				return;
			}
			// SendMail's bool result alone decides which message is shown.
			bool flag = Mimetia.Core.Mails.SendMail(Mimetia.Core.Mails.MailType.GetPwd,email,dr["UserName"].ToString(),dr["UserPass"].ToString());
			if(flag)
			{
				lblMsg.Text="帐户信息已经发送到"+txtEmail.Value+"，请查收！";
			}
			else
			{
				lblMsg.Text="因于系统原因，帐户信息发送失败！";
			}
		}

		private void btnForget2_Click(object sender, System.EventArgs e)
		{
			if(txtUserName.Value=="" || txtUserName.Value==null)
			{
				lblMsg.Text="请输入您的用户名！";
				return;
			}
			string username = txtUserName.Value.Trim();
			// An unknown name stops here, so Forget1.aspx is reached only with a name that passed
			// this check.
			bool flag = Mimetia.Core.Users.IsUserExist(username);
			if(!flag)
			{
				lblMsg.Text="您输入的用户名没有在本站注册过！";
				return;
			}
			// Passing false skips Response.End, so the handler returns normally instead of the
			// request ending with a ThreadAbortException.
			Response.Redirect("Forget1.aspx?username="+username,false);
		}
	}
}
