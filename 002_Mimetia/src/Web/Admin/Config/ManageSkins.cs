/*
 * Switches the site's front-page skin by copying a template index page and the Head and Foot user
 * controls over the live copies. Page_Load computes the site title, the application path and the
 * physical base directory on each request. btnSet_Click reads the posted radSkin value and picks
 * one of two template sets. It then copies the files in order (index, head, foot) with overwrite
 * on, and after the copies succeed it redirects to the success page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia;
using Mimetia.Core;
using Mimetia.Web;

namespace Mimetia.Admin.Config
{
    public class ManageSkins : System.Web.UI.Page
    {
        protected RadioButtonList radWebType;
        protected RadioButtonList radOrder;
        protected RadioButtonList radUrlReWriting;
        protected HtmlInputText webname;
        protected HtmlInputText weburl;
        protected HtmlInputText weblinkman;
        protected HtmlInputText webemail;
        protected HtmlInputText webtel1;
        protected HtmlInputText webtel2;
        protected string WebSiteName;
        protected string appPath;
        protected string basePhysicalPath;
        protected Mimetia.AdminSys.Inc.AdminSysHeader AdminSysHeader1;
        protected HtmlForm Form1;
        protected Button btnSet;
        protected Label lblMsg;
        protected Mimetia.Web.Inc.AdminFooter AdminFooter1;
        protected void Page_Load(object sender, EventArgs e)
        {
            WebSiteName = SysSet.WebTitle;
            // At the site root ApplicationPath is "/", which becomes "" so that prefixing a path
            // such as "/x" does not give "//x"; under a virtual folder like "/site" the value is
            // kept.
            appPath = Request.ApplicationPath == "/" ? "" : Request.ApplicationPath;
            // The physical application root that every template and target path below is appended
            // to.
            basePhysicalPath = System.AppDomain.CurrentDomain.BaseDirectory.ToString();
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
        
        protected void btnSet_Click(object sender, EventArgs e)
        {
            // The value comes from the raw posted form, not a server control; "0" and "1" choose
            // the two skins, and anything else, including null when nothing was posted, reaches
            // the error branch.
            string str = Request.Form["radSkin"];
            if (str == "0")
            {
                //复制皮肤到主目录
                string WebIndexTemplatePath = basePhysicalPath + @"/index_mfzf.aspx";
                string WebIndexPath = basePhysicalPath + @"/index.aspx";
                string WebHeadTemplatePath = basePhysicalPath + @"/Skins/mfzf/ascx/Head.ascx";
                string WebHeadPath = basePhysicalPath + @"/Inc/Head.ascx";
                string WebFootTemplatePath = basePhysicalPath + @"/Skins/mfzf/ascx/Foot.ascx";
                string WebFootPath = basePhysicalPath + @"/Inc/Foot.ascx";
               try
                {
                    // Each copy overwrites its target. If a later copy throws, the earlier copies
                    // stay in place, so the index can switch while head or foot do not.
                    System.IO.File.Copy(WebIndexTemplatePath, WebIndexPath, true);
                    System.IO.File.Copy(WebHeadTemplatePath, WebHeadPath, true);
                    System.IO.File.Copy(WebFootTemplatePath, WebFootPath, true);
                    this.lblMsg.Text = "主页风格修改成功！";
                    // Passing false means the redirect does not end the response with a thread
                    // abort, so the catch below is not triggered and the page lifecycle continues.
                    Response.Redirect("../Succeed.aspx",false);
                }
                catch
                {
                    this.lblMsg.Text = "操作失败，请重试！";
                }

            }
            else if (str == "1")
            {
                string WebIndexTemplatePath = basePhysicalPath + @"/index_qxtt.aspx";
                string WebIndexPath = basePhysicalPath + @"/index.aspx";
                string WebHeadTemplatePath = basePhysicalPath + @"/Skins/qxtt/ascx/Head.ascx";
                string WebHeadPath = basePhysicalPath + @"/Inc/Head.ascx";
                string WebFootTemplatePath = basePhysicalPath + @"/Skins/qxtt/ascx/Foot.ascx";
                string WebFootPath = basePhysicalPath + @"/Inc/Foot.ascx";
                try
                {
                    System.IO.File.Copy(WebIndexTemplatePath, WebIndexPath, true);
                    System.IO.File.Copy(WebHeadTemplatePath, WebHeadPath, true);
                    System.IO.File.Copy(WebFootTemplatePath, WebFootPath, true);
                    this.lblMsg.Text = "主页风格修改成功！";
                    Response.Redirect("../Succeed.aspx", false);
                }
                catch (System.Exception ex)
                {
                    // This branch also appends the exception message.
                    this.lblMsg.Text = "操作失败，请重试！" + ex.Message;
                }
            }
            else
            {
                // Response.Write emits this text ahead of the page's rendered markup, not in
                // lblMsg.
                Response.Write("错误的选择．．．．．．");
            }
        }
    }
}
