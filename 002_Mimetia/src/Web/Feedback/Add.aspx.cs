/*
 * Public guest-book form. The add button trims the name, e-mail and title and passes them through
 * Public.CheckStrInput, and limits the rich-text content with Public.CheckInputSubStr and 500. It
 * also reads the avatar number, sex and client IP, then inserts one Feedback row with
 * AccessHelper. The row's state comes from the Jalrirex_DefaultFeedbackState setting, which also
 * picks the message shown to the visitor.
 */
namespace Mimetia.Web.Feedback
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class Add :System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputText txtName;
		protected System.Web.UI.HtmlControls.HtmlInputText txtEmail;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnAdd;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected FreeTextBoxControls.FreeTextBox ftbContent;
		protected System.Web.UI.HtmlControls.HtmlInputText txtTitle;
		protected string WebName;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
		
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
			this.btnAdd.ServerClick += new System.EventHandler(this.btnAdd_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void btnAdd_ServerClick(object sender, System.EventArgs e)
		{
			string mname=Public.CheckStrInput(txtName.Value.Trim());
			// txthead is parsed before the completeness check, so a missing or non-numeric value
			// throws here.
			int    mhead=int.Parse(Request.Form["txthead"]);
			string memail=Public.CheckStrInput(txtEmail.Value.Trim());
			string mtitle=Public.CheckStrInput(txtTitle.Value.Trim());
			string mcontent=Public.CheckInputSubStr(ftbContent.Text.Trim(),500);
			string mip=Request.ServerVariables["REMOTE_ADDR"];
			string msex=Request.Form["radSex"];

			// Sex must be present and pass Public.IsInt because it is placed into the statement
			// without quotes, like mhead and mstate.
			if(mname=="" || memail=="" ||mtitle=="" || msex==null || !Public.IsInt(msex))
			{
				lblMsg.Text="您的信息填写不完整，请返回重新输入！";
				return;
			}
			
			//读取系统设置,获取是否自动审核留言板;
			
			// 1为自动显示，0为等待管理员审核后在前台显示;
			string mstate=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_DefaultFeedbackState"];
			string strSQL="INSERT INTO Feedback (pic_id,name,sex,email,title,content,ip,state) VALUES (" + mhead + ",'" + mname + "'," +msex+",'"+ memail + "','" +mtitle+"','"+ mcontent + "','" + mip + "'," + mstate + ")";
			
			int recordChage=AccessHelper.ExecuteNonQuery(strSQL);
			// A positive count of changed records means the row was inserted.
			if(recordChage>0)
			{
				string alertMsg="";
				// Only the exact value "1" gets the shown-now message; any other setting gets the
				// awaiting-review message.
				if(mstate=="1")
				{
					alertMsg="留言成功，感谢您的热心参与，谢谢！";
				}
				else
				{
					alertMsg="留言成功，您提交的信息需要经过管理员审核后才能显示，谢谢合作！";
				}
                // The alert script also sends the browser back to the list page.
                this.Page.RegisterClientScriptBlock("alertOk","<script>alert('"+alertMsg+"');window.location.href='Index.aspx';</script>");
			}
			else
			{
				this.Page.RegisterClientScriptBlock("alertError","<script>alert('留言失败，请重试！');</script>");
			}
			
		}
	}
}
