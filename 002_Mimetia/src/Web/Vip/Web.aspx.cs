using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.Vip
{
	/// <summary>
	/// Web 的摘要说明。
	/// </summary>
    public class Web : System.Web.UI.Page
    {
        /// <summary>
        /// Filled from the site settings only when a company record is found.
        /// </summary>
        protected System.Web.UI.WebControls.Literal litWebName;
        protected System.Web.UI.WebControls.Literal litWebUrl;
        protected System.Web.UI.WebControls.Label lblCompany;
        protected System.Web.UI.WebControls.Label lblAddr;
        protected System.Web.UI.WebControls.Image imgLogo;
        protected System.Web.UI.WebControls.Label lblTel;
        protected System.Web.UI.WebControls.Label lblLinkMan;
        protected System.Web.UI.WebControls.Label lblFax;
        protected System.Web.UI.WebControls.Label lblPost;
        protected System.Web.UI.WebControls.Label lblEmail;
        protected System.Web.UI.WebControls.Label lblUrl;
        protected System.Web.UI.WebControls.Label lblIntro;
        /// <summary>
        /// Logo path exposed to the markup; null or empty when the member has no logo.
        /// </summary>
        protected string LogoImgPath;
        protected System.Web.UI.WebControls.Label lblJobInfo;
        /// <summary>
        /// Field initialiser, so AppPath is read once for each page instance.
        /// </summary>
        protected string AppPath=Mimetia.Core.Public.AppPath;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // A missing or empty id shows a message box and leaves every label unset.
                if (Request.QueryString["id"] == null || Request.QueryString["id"] == "")
                {
                    Mimetia.Core.Public.MsgBox("错误，请尝试从正确的链接进入系统！", this.Page);
                    return;
                }
                else
                {
                    int VipId = 0;
                    try
                    {
                        // Convert.ToInt32 throws for text such as "abc" or for values outside the
                        // int range. The catch turns both into the same message as a missing id.
                        VipId = System.Convert.ToInt32(Request.QueryString["id"]);
                    }
                    catch
                    {
                        Mimetia.Core.Public.MsgBox("错误，请尝试从正确的链接进入系统！", this.Page);
                        return;
                    }

                    //返回数据
                    VipCompanyInfo _vipComInfo = VipCompany.GetVipCompanyById(VipId);

                    if (_vipComInfo != null)
                    {
                        litWebName.Text = SysSet.WebTitle;
                        litWebUrl.Text = SysSet.WebUrl;

                        lblCompany.Text = HttpUtility.HtmlEncode(_vipComInfo.CompanyName);
                        lblAddr.Text = HttpUtility.HtmlEncode(_vipComInfo.Addr);
                        lblTel.Text = HttpUtility.HtmlEncode(_vipComInfo.Tel);
                        lblLinkMan.Text = HttpUtility.HtmlEncode(_vipComInfo.LinkMan);

                        lblPost.Text = HttpUtility.HtmlEncode(_vipComInfo.Post);
                        lblFax.Text = HttpUtility.HtmlEncode(_vipComInfo.Fax);
                        lblEmail.Text = HttpUtility.HtmlEncode(_vipComInfo.Email);
                        lblUrl.Text = HttpUtility.HtmlEncode(_vipComInfo.Url);
                        lblIntro.Text = _vipComInfo.Intro;

                        // An empty JobInfo shows a fallback notice; a null JobInfo is not equal to
                        // "" and is assigned as is.
                        lblJobInfo.Text = _vipComInfo.JobInfo==""?"暂无职位信息":_vipComInfo.JobInfo;

                        //Logo处理
                        LogoImgPath = _vipComInfo.LogoPath;
                        // Only the no-logo case sets imgLogo in code; otherwise LogoImgPath
                        // carries the path for the markup.
                        if (LogoImgPath == null || LogoImgPath == "")
                        {
                            // Fallback image under the application root, e.g. an AppPath of
                            // "/site" gives /site/Images/SystemImages/NoPhoto.gif.
                            imgLogo.ImageUrl = AppPath + "/Images/SystemImages/NoPhoto.gif";
                        }
                    }
                    else
                    {
                        Mimetia.Core.Public.MsgBox("错误，当前信息不存在！", this.Page);
                    }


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
