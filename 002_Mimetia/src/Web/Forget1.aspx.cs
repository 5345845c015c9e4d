/*
 * Second step of password recovery. It takes the user name from the query string and shows that
 * user's stored question, HTML-encoded. On btnQuestion_Click it compares the typed answer with the
 * stored one. A match writes the password into lblOk and hides panGetPwd. Page_Load has no
 * postback check, so the question is reloaded on every request, and the click handler reloads the
 * row itself as well.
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
	public class Forget1 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Button btnForget1;
		protected System.Web.UI.HtmlControls.HtmlInputText txtEmail;
		protected System.Web.UI.WebControls.Label lblQuestion;
		protected System.Web.UI.WebControls.Button btnQuestion;
		protected System.Web.UI.HtmlControls.HtmlInputText txtAnswer;
		
		//取密码提示回答
		protected string password;
		protected string answer;
		protected string question;
		protected System.Web.UI.WebControls.Label lblOk;
		protected System.Web.UI.WebControls.Panel panGetPwd;
		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Webdiy_WebName"];
			string name;
			name = Request.QueryString["username"];
			if(name==null||name=="")
			{
				lblMsg.Text="错误，非法请求！";
				return;
			}
			// The row is indexed without a null check. Forget's btnForget2_Click confirms the name
			// exists before redirecting here.
			DataRow dr = Mimetia.Core.Users.GetAnswerByUserName(name);
			question = dr["Question"].ToString();
			if(question==null || question=="")
			{
				lblQuestion.Text = "您注册时没有输入密码提示问题，不能取回密码。";
				return;
			}
			// HtmlEncode makes any markup in the stored question show as text rather than being
			// rendered.
			lblQuestion.Text=HttpUtility.HtmlEncode(question);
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
			this.btnQuestion.Click += new System.EventHandler(this.btnQuestion_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void btnQuestion_Click(object sender, System.EventArgs e)
		{
			string name;
			// The name is read again from the query string, which the postback keeps because the
			// form posts back to the same URL.
			name = Request.QueryString["username"];
			if(name==null||name=="")
			{
				lblMsg.Text="错误，非法请求！";
				return;
			}
			if(txtAnswer.Value=="" || txtAnswer.Value==null)
			{
				lblMsg.Text="请输入提示答案！";
				return;
			}
			DataRow dr = Mimetia.Core.Users.GetAnswerByUserName(name);
			password = dr["UserPass"].ToString();
			answer = dr["Answer"].ToString();
			question = dr["Question"].ToString();
			if(question==null || question=="")
			{
				lblQuestion.Text = "您在注册时没有输入密码提示问题，不能取回密码。";
				return;
			}
			lblQuestion.Text=HttpUtility.HtmlEncode(question);
			// The comparison is exact and case-sensitive. Only the typed answer is trimmed, not
			// the stored one.
			if(answer!=txtAnswer.Value.Trim())
			{
				lblMsg.Text="您输入的答案不正确，请重试！";
				return;
			}
			lblOk.Text="您的密码是"+password+"，请牢记您的密码！";
			// Hiding the panel removes the question form once the password has been revealed.
			panGetPwd.Visible=false;
		}
	}
}
