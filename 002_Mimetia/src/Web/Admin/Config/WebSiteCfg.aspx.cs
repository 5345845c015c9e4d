/*
 * Edits the site-wide configuration record. Page_Load first checks the admin cookie for right 1
 * and redirects to a no-right or login page when that check fails. On first load it then fills the
 * text inputs and radio lists from Config.GetWebConfigInfo. btnSet_Click builds a ConfigInfo from
 * the posted values and normalises the URL-rewrite extension. It saves the result through
 * Config.UpdateWebConfig, hands the same object to Utility.SetSysInfo, and redirects to the
 * success page.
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
using Mimetia.Web;

namespace Mimetia.Admin.Config {
    public class WebSiteCfg : System.Web.UI.Page {
        protected Mimetia.AdminSys.Inc.AdminSysHeader AdminSysHeader1;
        protected HtmlForm Form1;
        protected HtmlInputText webname;
        protected HtmlInputText weburl;
        protected HtmlInputText weblinkman;
        protected HtmlInputText webemail;
        protected HtmlInputText webtel1;
        protected HtmlInputText webtel2;
        protected RadioButtonList radWebType;
        protected RadioButtonList radOrder;
        protected RadioButtonList radUrlReWriting;
        protected Label lblExtName;
        protected HtmlInputText txtExtName;
        protected RadioButtonList radUploadImage;
        protected RadioButtonList radImageAuditing;
        protected Button btnSet;
        protected Label lblMsg;
        protected Mimetia.Web.Inc.AdminFooter AdminFooter1;
        protected string WebSiteName;
        protected void Page_Load(object sender, EventArgs e) {
            WebSiteName = SysSet.WebTitle;
            // Clicking either list runs the client-side IsShowControl function.
            radUploadImage.Attributes["onclick"] = "return IsShowControl()";
            radUrlReWriting.Attributes["onclick"] = "return IsShowControl()";
        // Response.Redirect with only a URL ends the response, so the rest of Page_Load does not
        // run for a request without the cookie or the right.
        if (Request.Cookies["JalrirexZjAdmin"]!=null) {
        string AdminLevel = Request.Cookies["JalrirexZjAdmin"]["Level"].ToString(); 
        // The Level and RightValue subkeys go to Admin.IsHaveRight together with right number 1.
        string AdminRight = Request.Cookies["JalrirexZjAdmin"]["RightValue"].ToString(); 
        if (!Mimetia.Core.Admin.IsHaveRight(1,AdminRight,AdminLevel)) {
            Response.Redirect("../NoRight.htm");
        }
     } else{
        Response.Redirect("../Login.aspx"); 
        }
            // Filling only on first load keeps the user's edits on the btnSet postback; refilling
            // would overwrite them before the click handler reads the controls.
            if (!this.Page.IsPostBack) {
            System.Data.DataRow dr = Mimetia.Core.Config.GetWebConfigInfo();
            if (dr != null) {
                weburl.Value = dr["weburl"].ToString();
                webname.Value = dr["webname"].ToString();
                webemail.Value = dr["webemail"].ToString();
                weblinkman.Value = dr["weblinkman"].ToString();
                webtel1.Value = dr["webtel1"].ToString();
                webtel2.Value = dr["webtel2"].ToString();
                txtExtName.Value = dr["UrlReWriteExtName"].ToString();
                // Setting SelectedValue to a value the list lacks throws; the empty catch swallows
                // it, and any list after the failing one keeps its default selection.
                try {
                    this.radWebType.SelectedValue = dr["webtype"].ToString();
                    this.radOrder.SelectedValue = dr["EnableOrder"].ToString();
                    this.radUrlReWriting.SelectedValue = dr["EnableUrlReWrite"].ToString();
                    this.radUploadImage.SelectedValue = dr["EnableUploadImage"].ToString();
                    this.radImageAuditing.SelectedValue = dr["EnableImageAuditing"].ToString();
                }
                catch {
                }
            }
            else {
                lblMsg.Text = "错误，当前记录不存在或已经被删除！";
            }
        }
    }

    protected override void OnInit(EventArgs e) {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent() {
    }

    protected void btnSet_Click(object sender, EventArgs e) {
        ConfigInfo ci = new ConfigInfo();
        ci.Webname = webname.Value;
        ci.Weburl = weburl.Value;
        ci.Webemail = webemail.Value;
        ci.WebLinkMan = weblinkman.Value;
        ci.Webtel1 = webtel1.Value;
        ci.Webtel2 = webtel2.Value;
        // int.Parse throws when no web type is selected, because SelectedValue is then "".
        ci.WebType = int.Parse(radWebType.SelectedValue);
        ci.EnableOrder = radOrder.SelectedValue;
        ci.EnableUrlReWrite = radUrlReWriting.SelectedValue;
        ci.EnableUploadImage = radUploadImage.SelectedValue;
        ci.EnableImageAuditing = radImageAuditing.SelectedValue;
        // An empty extension becomes ".aspx" and a missing dot is added, e.g. "html" becomes
        // ".html" while ".htm" is kept; ExtName is never empty here, so Substring(0, 1) cannot
        // fail.
        string ExtName = txtExtName.Value != "" ? txtExtName.Value : ".aspx";
        if (ExtName.Substring(0, 1) != ".") {
            ExtName = "." + ExtName;
        }   
        ci.UrlReWriteExtName = ExtName;

        Mimetia.Core.Config.UpdateWebConfig(ci);
        // 更新一下APP.
        Utility.SetSysInfo(ci);
        Response.Redirect("../Succeed.aspx",false);
    }
}
}
