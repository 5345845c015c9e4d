/*
 * Edits the reply to one feedback message, chosen by the fb_id query value. The first load reads
 * the current reply into the text area. Submitting overwrites the reply column for that id and
 * sends a script that alerts and closes the window. Both steps run only when fb_id consists
 * entirely of digits.
 */
using System;
using System.Configuration;

using Mimetia.Core;

namespace FeedBack
{
	/// <summary>
	/// Reply 的摘要说明。
	/// </summary>
	public class Reply : AdminPageBase
	{
		protected System.Web.UI.HtmlControls.HtmlTextArea txtreply;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnSubmit;
		protected System.Web.UI.WebControls.Label lblMsg;

		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			if(!Page.IsPostBack)
			{
				string mypara=Request.QueryString["fb_id"];
				if(mypara!=null && mypara!="" && IsNumber(mypara))
				{
					string StrSql="SELECT reply FROM Feedback WHERE fb_id = " + mypara;
					// ExecuteScalar gives null when no row matches, which leaves the text area
					// empty. A DBNull reply also becomes "" through ToString.
					object result=AccessHelper.ExecuteScalar(StrSql);

					if(result!=null)
					{
						this.txtreply.Value=result.ToString();
					}
				}
				else
				{
					this.lblMsg.Text="错误，请尝试从正确的链接进入系统！";
				}
			}
		}

		private static bool IsNumber(string s)
		{
			if(s==null || s=="")
			{
				return false;
			}
			foreach(char c in s)
			{
				if(c<'0' || c>'9')
				{
					return false;
				}
			}
			return true;
		}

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
			this.btnSubmit.ServerClick += new System.EventHandler(this.btnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void btnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			// A missing or non-digit fb_id makes the click do nothing visible.
			if(Request.QueryString["fb_id"]!=null && Request.QueryString["fb_id"]!="" && IsNumber(Request.QueryString["fb_id"]))
			{
				string mypara=Request.QueryString["fb_id"];

				// Appending "" turns a null value into an empty string. Doubling single quotes
				// keeps the text inside the SQL literal, so it's becomes it''s.
				string reply=(this.txtreply.Value+"").Replace("'","''");

				string strSql="UPDATE Feedback SET reply = '" + reply + "' WHERE fb_id = " + mypara;

				// The affected-row count is ignored, so an id with no matching row still reports
				// success.
				AccessHelper.ExecuteNonQuery(strSql);

				Response.Write("<script>alert('回复成功!');window.close();</script>");
			}			
		}
	}
}
