/*
 * Detail page for one VIP company chosen by the ID query value. On first load it fetches the
 * record through VipCompany.GetVipCompanyById and copies its fields into labels. Every field is
 * HTML-encoded except Intro, which is assigned as stored. A missing ID or a missing record writes
 * an error text to the response instead.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Mimetia.Web.Vip
{
	/// <summary>
	/// Summary description for Tj_Detail.
	/// </summary>
	public class Tj_Detail : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label lblCompanyName;
        protected System.Web.UI.WebControls.Label lblAddr;
        protected System.Web.UI.WebControls.Label lblLinkMan;
        protected System.Web.UI.WebControls.Label lblTel;
        protected System.Web.UI.WebControls.Label lblFax;
        protected System.Web.UI.WebControls.Label lblPost;
        protected System.Web.UI.WebControls.Label lblEmail;
        protected System.Web.UI.WebControls.Label lblUrl;
        protected System.Web.UI.WebControls.Label lblIntro;
        protected System.Web.UI.WebControls.Label Label1;
        /// <summary>
        /// Holds the raw ID query value for this request only; it is not kept across postbacks.
        /// </summary>
        private string Id;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (!Page.IsPostBack)
            {
                Id = Request.QueryString["ID"];
                int IdInt;
                // TryParse leaves IdInt at 0 for text that is not numeric, so ID=abc passes the
                // non-empty check below and looks up company 0.
                int.TryParse(Id, out IdInt);

                if (Id != null && Id != "")
                {
                    // 返回Detail记录
                    Mimetia.Core.VipCompanyInfo _Company = Mimetia.Core.VipCompany.GetVipCompanyById(IdInt);
                    // A null result means no record for that id; the labels are then left unset
                    // and only the error text is written.
                    if (_Company != null)
                    {
                        lblCompanyName.Text = HttpUtility.HtmlEncode(_Company.CompanyName);
                        lblLinkMan.Text = HttpUtility.HtmlEncode(_Company.LinkMan);
                        lblAddr.Text = HttpUtility.HtmlEncode(_Company.Addr);
                        lblTel.Text = HttpUtility.HtmlEncode(_Company.Tel);
                        lblFax.Text = HttpUtility.HtmlEncode(_Company.Fax);
                        lblEmail.Text = HttpUtility.HtmlEncode(_Company.Email);
                        lblUrl.Text = HttpUtility.HtmlEncode(_Company.Url);
                        lblIntro.Text = _Company.Intro;
                        lblPost.Text = HttpUtility.HtmlEncode(_Company.Post);

                    }
                    else
                    {
                        Response.Write("错误，当前记录不存在或已被删除！");
                    }

                  }
                else
                {
                    //请尝试从正确的链接进入系统
                    Response.Write("错误，请尝试从正确的链接进入系统！");
                    return;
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
		}
		#endregion
	}
}
