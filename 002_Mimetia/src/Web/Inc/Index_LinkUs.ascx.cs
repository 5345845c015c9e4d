/*
 * Contact box user control: on every load it reads the site configuration row from
 * Config.GetWebConfigInfo and shows the phone numbers, e-mail and contact person, or a not-found
 * message when the row is null.
 */
namespace Mimetia.Inc
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class Index_LinkUs :System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label lblEmail;
		protected System.Web.UI.WebControls.Label lblLinkMan;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Label lblTel;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面

			DataRow dr=Config.GetWebConfigInfo();
			if (dr!=null)
			{
				lblTel.Text = dr["webtel1"].ToString();
				string temp = dr["webtel2"].ToString();
				// A second phone number is appended after a semicolon only when present; "123" and
				// "456" give "123;456".
				if (temp != "" && temp != null)
				{
					lblTel.Text +=";"+ temp;
				}
				lblEmail.Text = dr["webemail"].ToString();
				lblLinkMan.Text=dr["weblinkman"].ToString();
			}
			else
			{
				lblMsg.Text="错误，当前记录不存在或已经被删除！";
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
