/*
 * Shows one guest-book entry with state 1. The id from the query string must pass Public.IsInt,
 * then the matching feedback row is copied into protected string fields. The admin-reply panel is
 * shown only when reply is non-empty, and the hits count goes up by one. A non-numeric id sets
 * lblMsg, while a missing id writes an alert script.
 */
namespace Mimetia.Web.Feedback
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class display :System.Web.UI.Page
	{
		/// <summary>
		/// Filled from the row on first load; they stay null when no numeric id was given.
		/// </summary>
		protected string title;
		protected string email;
		protected string name;
		protected string head;
		protected string ip;
		protected string content;
		protected string reply;
		protected string addtime;
		protected string replyCount;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Panel panAdminRe;
		protected string WebName;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			if (!this.Page.IsPostBack)
			{
				if(Request.QueryString["id"]!=null && Request.QueryString["id"]!="")
				{
					if(Public.IsInt(Request.QueryString["id"].ToString()))
					{
						// This number is placed into both the SELECT and the later UPDATE.
						int intid=Convert.ToInt32(Request.QueryString["id"]);
						string sql="SELECT fb_id, pic_id, name, email, title, content, ip, hits, reply,addtime FROM feedback WHERE fb_id = "+intid+" AND state=1";
						DataRow dr=AccessHelper.ExecuteDataRow(sql);
						title=dr["title"].ToString();
						email=dr["email"].ToString();
						name=dr["name"].ToString();
						head=dr["pic_id"].ToString();
						addtime=dr["addtime"].ToString();
						ip=dr["ip"].ToString();
						content=dr["content"].ToString();
						reply=dr["reply"].ToString();
						if(reply!=null && reply!="")
							// 有管理员回复
							panAdminRe.Visible=true;
						else
							// 没有管理员回复
							panAdminRe.Visible=false;
						// 让咨询量加一
						sql="UPDATE feedback SET hits=hits+1 WHERE fb_id = "+intid+"";
						// Runs after the read and only on first load, so postbacks of this page do
						// not count again.
						AccessHelper.ExecuteNonQuery(sql);
					}
					else
					{
						lblMsg.Text="错误，请尝试从正确的链接进入系统！";
					}
				}
				else 
					Response.Write("<script>alert('错误，请尝试从正确的链接进入系统！');</script>");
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

		private void btnReply_ServerClick(object sender, System.EventArgs e)
		{
		}
	}
}
