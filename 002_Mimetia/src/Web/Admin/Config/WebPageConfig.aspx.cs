/*
 * Edits four rich-text page blocks stored in one config row. After the cookie right-1 check, the
 * first load fills the four FreeTextBox editors from Config.GetPageConfigInfo. btnSet_Click copies
 * all four editors into a new ConfigInfo, saves it with Config.UpdatePageConfig and redirects to
 * Succeed.aspx.
 */
using System;
using System.Data;

using Mimetia.Core;
using FreeTextBoxControls;

namespace Mimetia.AdminSys.Config
{
	/// <summary>
	/// WebPageConfig 的摘要说明。
	/// </summary>
	public class WebPageConfig : AdminPageBase
	{
		protected FreeTextBoxControls.FreeTextBox ftbMzsm;
		protected FreeTextBoxControls.FreeTextBox ftbMap;
		protected FreeTextBoxControls.FreeTextBox ftbLinkUs;
		protected System.Web.UI.WebControls.Button btnSet;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected FreeTextBoxControls.FreeTextBox ftbAbout;

		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (Request.Cookies["JalrirexZjAdmin"] != null)
			{
				string StrAdminLevel=Request.Cookies["JalrirexZjAdmin"]["Level"].ToString();
				string StrAdminRightValue=Request.Cookies["JalrirexZjAdmin"]["RightValue"].ToString();
				if (!Mimetia.Core.Admin.IsHaveRight(1,StrAdminRightValue,StrAdminLevel))
				{
					Response.Redirect("../NoRight.htm");
				}
			}
			else
			{
				Response.Redirect("../Login.aspx");
			}
			if(!Page.IsPostBack)
			{
				// WebName is set only on the first load here, so it stays null during postbacks.
				WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
				DataRow myRow=Mimetia.Core.Config.GetPageConfigInfo();
				// A null row shows an error and leaves the editors empty; saving from that state
				// writes empty texts.
				if(myRow!=null)
				{
					//信息填充到页面中去
					this.ftbAbout.Text=myRow["webabout"].ToString();
					this.ftbMzsm.Text=myRow["webmzsm"].ToString();
					this.ftbMap.Text=myRow["webmap"].ToString();
					this.ftbLinkUs.Text=myRow["weblinkus"].ToString();
				}
				else
				{
					this.lblMsg.Text="错误，当前记录不存在或已经被删除！";
					return;
				}
			}
		}

		protected override void OnInit(EventArgs e)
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
			this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void btnSet_Click(object sender, System.EventArgs e)
		{
			// All four blocks are written on every save, so a change to one block also resubmits
			// the current text of the other three.
			ConfigInfo Oldpc=new ConfigInfo();
			Oldpc.Webabout=this.ftbAbout.Text;
			Oldpc.Webmzsm=this.ftbMzsm.Text;
			Oldpc.Webmap=this.ftbMap.Text;
			Oldpc.Weblinkus=this.ftbLinkUs.Text;

			Mimetia.Core.Config.UpdatePageConfig(Oldpc);
			// Passing false stops Redirect from ending the response at once; the handler returns
			// normally and the redirect header is still sent.
			Response.Redirect("../Succeed.aspx",false);
		}
	}
}
