/*
 * Registers a new member from the sign-up form and offers a user-name availability check.
 * Page_Load sets the site name. The submit handler requires the agreement box, cleans each text
 * field with Public.CheckStrInput, saves through Users.Add and acts on its result code. The name
 * check opens Msg.aspx in a pop-up with a status code.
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
	/// Register 的摘要说明。
	/// </summary>
	public class Register : System.Web.UI.Page
	{
		#region 页面主要控件声明
		protected System.Web.UI.HtmlControls.HtmlInputText txtUserName ;
		protected System.Web.UI.HtmlControls.HtmlInputText txtPassword;
		protected System.Web.UI.HtmlControls.HtmlInputText txtPassword2;
		protected System.Web.UI.HtmlControls.HtmlInputText txtQuestion;
		protected System.Web.UI.HtmlControls.HtmlInputText txtAnswer;
		protected System.Web.UI.HtmlControls.HtmlInputText txtName;		
		protected System.Web.UI.HtmlControls.HtmlInputText txtTel1;
		protected System.Web.UI.HtmlControls.HtmlInputText txtTel2;
		protected System.Web.UI.HtmlControls.HtmlInputText txtEmail;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkAgreement;
		protected System.Web.UI.WebControls.LinkButton linkCheckUserName;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnSubmit;
		#endregion
		
		protected string siteName = "";
		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			// The webname column of the site configuration row is used when present; without a
			// row, the fixed name 免费租房网 is used.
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
			this.btnSubmit.ServerClick += new System.EventHandler(this.btnSubmit_ServerClick);
			this.linkCheckUserName.Click += new System.EventHandler(this.linkCheckUserName_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void btnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			if(!chkAgreement.Checked)
			{
				this.lblMsg.Text = "如果您决定注册成为我们的会员，必须接受我们的服务条款！";
				return;
			}
			Mimetia.Core.UserInfo userinfo = new Mimetia.Core.UserInfo();
			userinfo.UserName = Public.CheckStrInput(this.txtUserName.Value);
			userinfo.UserPass = Public.CheckStrInput(this.txtPassword.Value);
			userinfo.Question = Public.CheckStrInput(this.txtQuestion.Value);
			userinfo.Answer = Public.CheckStrInput(this.txtAnswer.Value);
			userinfo.Name = Public.CheckStrInput(this.txtName.Value);
			// radSex is read straight from the posted form rather than through a control.
			// byte.Parse throws if it is missing or not a number from 0 to 255.
			userinfo.Sex = byte.Parse(Request.Form["radSex"]);
			userinfo.Tel1 = Public.CheckStrInput(this.txtTel1.Value);
			userinfo.Tel2 = Public.CheckStrInput(this.txtTel2.Value);
			userinfo.Email = Public.CheckStrInput(this.txtEmail.Value);
				
			// Users.Add reports by number: above 0 is success, -1 is a duplicate user name, and
			// anything else is a failure.
			int ret = Users.Add(userinfo);
			if(ret > 0)
			{
				// endResponse false lets the page finish its lifecycle instead of aborting the
				// thread; the browser still follows the redirect.
				Response.Redirect("RegisterOk.aspx",false);
			}
			else if(ret == -1)
			{
				this.lblMsg.Text = "<div align='center'>该用户名已经存在，请更换一个用户名再试！</div>";
			}
			else
			{
				this.lblMsg.Text = "注册失败，请重试！";
			}
		}

		private void linkCheckUserName_Click(object sender, System.EventArgs e)
		{
			// Status code passed to Msg.aspx: "1" free, "-1" taken, "-2" empty after trimming.
			string strRedirect  = "1";
			string strUserName = this.txtUserName.Value.Trim();
			if(strUserName == null || strUserName == "")
			{
				strRedirect = "-2";
			}
			else
			{
				bool reV =   Users.IsUserExist(strUserName);
				if(reV)
				{
					strRedirect = "-1";
				}
				else
				{
					strRedirect = "1";
				}
			}
			// The check answers by writing a script that opens Msg.aspx in a 245 by 135 window
			// without toolbars. It does not change this page's own controls.
			Response.Write("<script>window.open ('Msg.aspx?type="+strRedirect+"', '', 'toolbar=no,location=no,status=no,menubar=no,scrollbars=no,resizable=no,width=245,height=135');</script>");
		
		}
	
	}
}
