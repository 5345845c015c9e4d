/*
 * Read-only view of one site user. On first load the userid query value is passed as a string to
 * Users.GetUserInfoByID, and each column of the returned row is copied into a label. A null row
 * leaves the labels empty and shows a not-found message in lblMsg.
 */
namespace Mimetia.AdminSys.User
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class UpdateUserInfo : AdminPageBase
	{
		protected System.Web.UI.HtmlControls.HtmlInputText txtPassword;
		protected System.Web.UI.HtmlControls.HtmlInputText txtPassword2;
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkAgreement;
		protected System.Web.UI.WebControls.Label lblUserName;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Label lblQuestion;
		protected System.Web.UI.WebControls.Label lblAnswer;
		protected System.Web.UI.WebControls.Label lblName;
		protected System.Web.UI.WebControls.Label lblTel1;
		protected System.Web.UI.WebControls.Label lblTel2;
		protected System.Web.UI.WebControls.Label lblEmail;
		protected System.Web.UI.WebControls.Label lblSex;
		protected string WebName;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			// Labels are filled only on the first request; on postback they keep their text
			// through view state.
			if(! Page.IsPostBack)
			{
				string intUserID = Request.QueryString["userid"];
				DataRow dr = Mimetia.Core.Users.GetUserInfoByID(intUserID);
				if(dr!=null)
				{
					lblUserName.Text = dr["UserName"].ToString();
					lblQuestion.Text = dr["Question"].ToString();
					lblAnswer.Text = dr["Answer"].ToString();
					lblName.Text = dr["Name"].ToString();
					lblTel1.Text = dr["Tel1"].ToString();
					lblTel2.Text = dr["Tel2"].ToString();
					lblEmail.Text = dr["Email"].ToString();
					// Sex is stored as a code: "1" shows as male, and any other value, including
					// empty, shows as female.
					lblSex.Text = dr["Sex"].ToString()=="1" ? "男" : "女";
				}
				else
				{
					lblMsg.Text="错误，当前记录不存在！";
				}
				
			}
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
