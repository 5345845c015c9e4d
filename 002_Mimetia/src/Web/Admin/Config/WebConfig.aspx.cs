/*
 * Admin page that shows the site's basic settings in form inputs and saves edits to them.
 * Page_Load checks the admin cookie's level and right value against right 1 and redirects to a
 * no-right or login page. On a first request it fills the inputs from the config row. btnSet_Click
 * copies the inputs into a ConfigInfo, stores it through UpdateWebConfig and redirects to a
 * success page.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Mimetia.Core;

namespace Mimetia.AdminSys.Config
{
	public class WebConfig : AdminPageBase
	{
		protected System.Web.UI.HtmlControls.HtmlInputText weburl;
		protected System.Web.UI.HtmlControls.HtmlInputText webname;
		protected System.Web.UI.HtmlControls.HtmlInputText webemail;
		protected System.Web.UI.HtmlControls.HtmlInputText webtel1;
		protected System.Web.UI.HtmlControls.HtmlInputText webtel2;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.RadioButtonList radWebType;
		protected System.Web.UI.HtmlControls.HtmlInputText weblinkman;
		protected System.Web.UI.WebControls.Button btnSet;
		protected string WebName { get; set; } // a property: Mono finds server-control fields by name ignoring case, and "webname" is one

		#region 窗体事件
		private void Page_Load(object sender, System.EventArgs e)
		{
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			if(Request.Cookies["JalrirexZjAdmin"]!=null)
			{
				// Both cookie keys are expected to be present once the cookie exists.
				string myLevel=Request.Cookies["JalrirexZjAdmin"]["Level"].ToString();
				string myRightValue=Request.Cookies["JalrirexZjAdmin"]["RightValue"].ToString();
				if(!Mimetia.Core.Admin.IsHaveRight(1,myRightValue,myLevel))
				{
					// Response.Redirect(url) ends the response, so the rest of the page does not
					// run for a user without the right.
					Response.Redirect("../NoRight.htm");
				}
			}
			else
			{
				Response.Redirect("../Login.aspx");
			}
			// Filling only on the first request keeps posted-back values from being overwritten
			// before btnSet_Click reads them.
			if(!Page.IsPostBack)
			{
				DataRow dr=Mimetia.Core.Config.GetWebConfigInfo();
				if(dr!=null)
				{
					weburl.Value=dr["weburl"].ToString();
					webname.Value=dr["webname"].ToString();
					webemail.Value=dr["webemail"].ToString();
					weblinkman.Value=dr["weblinkman"].ToString();
					webtel1.Value=dr["webtel1"].ToString();
					webtel2.Value=dr["webtel2"].ToString();
					// Setting SelectedValue to a value not in the list throws, and the catch
					// leaves the list's default selection.
					try
					{
						radWebType.SelectedValue=dr["webtype"].ToString();
					}
					catch
					{
					}
				}
				else
				{
					lblMsg.Text="错误，当前记录不存在或已经被删除！";
				}
				
			}
		}

		#endregion

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs first so the Load handler is attached before the Load event
			// fires.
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
		#endregion

		private void btnSet_Click(object sender, System.EventArgs e)
		{
			//更新网站基本信息
			ConfigInfo cInfo=new ConfigInfo();
			cInfo.Webname=webname.Value;
			cInfo.Weburl=weburl.Value;
			cInfo.Webemail=webemail.Value;
			cInfo.WebLinkMan=weblinkman.Value;
			cInfo.Webtel1=webtel1.Value;
			cInfo.Webtel2=webtel2.Value;
			// The list's item values must be integer text, for example "1" becomes 1.
			cInfo.WebType=int.Parse(radWebType.SelectedValue);
			Mimetia.Core.Config.UpdateWebConfig(cInfo);
			// Passing false keeps the response from being ended here, so the handler returns
			// normally.
			Response.Redirect("../Succeed.aspx",false);		
		}
	}
}
