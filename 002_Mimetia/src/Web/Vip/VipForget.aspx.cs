/*
 * Account-recovery page for VIP users: the button handler validates the email field, looks up the
 * VIP account registered with that address, and passes its stored user name and password to
 * Mails.SendMail for sending to that address, reporting each outcome in lblMsg. Page_Load does
 * nothing; both handlers are wired in InitializeComponent.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.Vip
{
    /// <summary>
    /// VipForget 的密码找回处理
    /// </summary>
    public class VipForget : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.WebControls.Button btnForget1;
        protected System.Web.UI.HtmlControls.HtmlInputText txtEmail;	

        private void Page_Load(object sender, System.EventArgs e)
        {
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
            this.btnForget1.Click += new System.EventHandler(this.btnForget1_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        private void btnForget1_Click(object sender, System.EventArgs e)
        {
            // The raw value is tested before Trim, so a whitespace-only entry passes this check
            // and is then rejected by the format check once trimmed.
            if (txtEmail.Value == "" || txtEmail.Value == null)
            {
                lblMsg.Text = "请输入Email！";
                return;
            }
            string email = txtEmail.Value.Trim();
            if (!Public.IsValidEmail(email))
            {
                lblMsg.Text = "您输入的email格式不正确！";
                return;
            }

            //从数据库中去查找相应的电子邮件地址
            DataRow drUserInfo = VipCompany.GetVipUserInfoByEmail(email);

            // A null row means no VIP account uses this email address.
            if (drUserInfo == null)//从Vip数据库中没有找见
            {
                lblMsg.Text = "您输入的Email地址没有在本站注册过！";
                return;
            }

            //发送邮件
            bool flag = Mails.SendMail(Mails.MailType.VipUserFindLoginInfo, email, drUserInfo["UserName"].ToString(), drUserInfo["UserPass"].ToString());
            // flag is the result SendMail reports; the confirmation echoes the untrimmed
            // txtEmail.Value.
            if (flag)
            {
                lblMsg.Text = "帐户信息已经发送到" + txtEmail.Value + "，请查收！";
                return;
            }
            else
            {
                lblMsg.Text = "因于系统原因，帐户信息发送失败！";
            }
        }

    }
}
