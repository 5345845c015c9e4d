/*
 * Handles a membership application form. btnApply_Click copies the trimmed form fields and a
 * posted user-type radio value into a VipCompanyInfo and passes it to VipCompany.AddVipCompany. It
 * then turns the returned code into either an error message or a redirect to the success page.
 * lbtnCheckUserName_Click checks only the user name against VipCompany.IsUserExist. It reports the
 * outcome by writing a script that opens a small Msg.aspx popup window.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.Vip
{
    public class Apply1 : System.Web.UI.Page
    {
        protected HtmlHead HEAD1;
        protected HtmlForm Form1;
        protected Mimetia.Web.Inc.Head Head2;
        protected Label lblMsg;
        protected HtmlInputText txtUserName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected LinkButton lbtnCheckUserName;
        protected HtmlInputPassword txtPassword;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected HtmlInputPassword txtPassword2;
        protected CompareValidator CompareValidator1;
        protected HtmlInputText txtCompany;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected HtmlInputText txtAddr;
        protected HtmlInputText txtPost;
        protected HtmlInputText txtLinkMan;
        protected RequiredFieldValidator RequiredFieldValidator6;
        protected HtmlInputText txtTel;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected HtmlInputText txtFax;
        protected HtmlInputText txtEmail;
        protected RequiredFieldValidator RequiredFieldValidator5;
        protected HtmlInputText txtUrl;
        protected TextBox txtNote;
        protected Button btnApply;
        protected Mimetia.Web.Inc.Foot Foot1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            VipCompanyInfo vipCompanyInfo = new VipCompanyInfo();
            // radUserType is read from the raw posted form, not from a declared server control. A
            // missing value converts to 0, and a non-numeric or out-of-range value makes
            // Convert.ToByte throw.
            vipCompanyInfo.TypeId = Convert.ToByte(Request.Form["radUserType"]);
            vipCompanyInfo.UserName = txtUserName.Value.Trim();
            // The password is trimmed like every other field, so leading and trailing spaces are
            // dropped before it is stored.
            vipCompanyInfo.UserPass = txtPassword.Value.Trim();
            vipCompanyInfo.CompanyName = txtCompany.Value.Trim();
            vipCompanyInfo.Addr = txtAddr.Value.Trim();
            vipCompanyInfo.Post = txtPost.Value.Trim();
            vipCompanyInfo.LinkMan = txtLinkMan.Value.Trim();
            vipCompanyInfo.Tel = txtTel.Value.Trim();
            vipCompanyInfo.Fax = txtFax.Value.Trim();
            vipCompanyInfo.Email = txtEmail.Value.Trim();
            vipCompanyInfo.Url = txtUrl.Value.Trim();
            vipCompanyInfo.Note = txtNote.Text.Trim();

            int result = VipCompany.AddVipCompany(vipCompanyInfo);

            // Each negative code names the unique field that clashed: -1 for user name, -2 for
            // company name and -3 for email. Any other result, including 0 or a positive value, is
            // treated as success.
            switch(result)
            {
                case -1:
                    lblMsg.Text = "抱歉，此用户名已经被注册，请换个用户名再试。";
                    break;
                case -2:
                    lblMsg.Text = "抱歉，此公司名称已经被注册，请换个公司名称再试。";
                    break;
                case -3:
                    lblMsg.Text = "抱歉，此Email已经被注册，请换个Email再试。";
                    break;
                default:
                    // Passing false lets the current request finish instead of aborting the
                    // thread, so nothing after this point throws ThreadAbortException.
                    Response.Redirect("ApplySuccess.aspx", false);
                    break;
            }

        }

        protected void lbtnCheckUserName_Click(object sender, EventArgs e)
        {
            string type = "1";
            string username = txtUserName.Value.Trim();
            // Trim never returns null, so an empty or whitespace-only name is the case that yields
            // -2.
            if (username == null || username == "")
            {
                type = "-2";
            }
            else
            {
                bool flag = VipCompany.IsUserExist(username);
                if (flag)
                {
                    type = "-1";
                }
                else
                {
                    type = "1";
                }
            }
            // The result reaches the popup only through its type query parameter: 1 for a free
            // name, -1 for a taken one and -2 for an empty field. The size and toolbar settings
            // fix the popup at 245 by 135 pixels.
            Response.Write("<script>window.open ('../Msg.aspx?type=" + type + "', '', 'toolbar=no," +
                "location=no,status=no,menubar=no,scrollbars=no,resizable=no,width=245,height=135');</script>");
        }

    }
}
