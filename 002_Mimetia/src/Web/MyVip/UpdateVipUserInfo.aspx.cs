/*
 * Lets a logged-in VIP edit their company profile. The first load keeps the referring URL in
 * ViewState, fetches the current VIP's record by id and copies its fields into the form, with the
 * user type and user name shown as labels. Submitting builds a new VipCompanyInfo from the form
 * under the same session VIP id, caps the note at 4000 characters, saves it through
 * VipCompany.UpdateVipCompany and redirects to frame.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;


namespace Mimetia.Web.MyVip
{
	/// <summary>
	///UpdateVipUserInfo 的摘要说明。
	/// </summary>
	public class UpdateVipUserInfo : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Label lblUserType;
		protected System.Web.UI.WebControls.Label lblUserName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
		protected System.Web.UI.WebControls.TextBox txtNote;
		protected System.Web.UI.HtmlControls.HtmlInputText txtCompany;
		protected System.Web.UI.HtmlControls.HtmlInputText txtAddr;
		protected System.Web.UI.HtmlControls.HtmlInputText txtPost;
		protected System.Web.UI.HtmlControls.HtmlInputText txtLinkMan;
		protected System.Web.UI.HtmlControls.HtmlInputText txtTel;
		protected System.Web.UI.HtmlControls.HtmlInputText txtFax;
		protected System.Web.UI.HtmlControls.HtmlInputText txtEmail;
		protected System.Web.UI.HtmlControls.HtmlInputText txtUrl;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnSubmit;

		#region 页面事件

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				if (Request.UrlReferrer != null)
				{
					// Saved in ViewState so the value survives postbacks; the urlRef field itself
					// starts empty on every request.
					urlRef = Request.UrlReferrer.ToString();
					this.ViewState["UrlRef"] = urlRef;
				}
				// The record loaded here, and the one saved on submit, is chosen by the session's
				// VIP id, never by a value taken from the form.
				int vipId = CurrentVipUser.GetCurrentVipUser().VipId;
				VipCompanyInfo vipinfo = VipCompany.GetVipCompanyById(vipId);
				
				txtCompany.Value = vipinfo.CompanyName ;
				txtAddr.Value = vipinfo.Addr ;
				txtPost.Value = vipinfo.Post ;
				txtLinkMan.Value  = vipinfo.LinkMan  ;
				txtTel.Value  = vipinfo.Tel  ;
				txtFax.Value = vipinfo.Fax  ;
				txtEmail.Value  = vipinfo.Email ;
				txtUrl.Value  = vipinfo.Url  ;
				txtNote.Text = vipinfo.Note ;
				
			
				// The type label is looked up from TypeId; TypeId and UserName are displayed only
				// and are not read back on submit.
				lblUserType.Text =  VipCompany.GetVipUserTypeName(vipinfo.TypeId);
				lblUserName.Text= vipinfo.UserName;
				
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
		#endregion
		
		//更新基本信息
		private void btnSubmit_ServerClick(object sender, System.EventArgs e)
		{	
			// The id is read again from the session on submit rather than kept in ViewState.
			int vipId = CurrentVipUser.GetCurrentVipUser().VipId;

			// A new object is built, so only the properties assigned below carry form values; all
			// others keep VipCompanyInfo's defaults.
			VipCompanyInfo vipinfo = new VipCompanyInfo();
			vipinfo.VipId = vipId;
			vipinfo.CompanyName  = txtCompany.Value ;
			vipinfo.Addr = txtAddr.Value  ;
			vipinfo.Post  = txtPost.Value ;
			vipinfo.LinkMan   = txtLinkMan.Value  ;
			vipinfo.Tel   = txtTel.Value ;
			vipinfo.Fax  = txtFax.Value  ;
			vipinfo.Email  = txtEmail.Value  ;
			vipinfo.Url   = txtUrl.Value;
			string noteStr = txtNote.Text.Trim();
            // Trim runs first, so surrounding spaces do not count; a 4500-character note keeps its
            // first 4000, and one of exactly 4000 is left as is.
            if (!String.IsNullOrEmpty(noteStr) && noteStr.Length >= 4000)
            {
                noteStr = noteStr.Substring( 0, 4000);
            }

			vipinfo.Note  = noteStr;				
		
			VipCompany.UpdateVipCompany(vipinfo);
			// Passing false keeps the current request from being aborted; the redirect is sent
			// once the rest of the page lifecycle finishes.
			Response.Redirect("frame.aspx",false);
			

		}

		//获取来源URL
		private string urlRef="";
	}
}
