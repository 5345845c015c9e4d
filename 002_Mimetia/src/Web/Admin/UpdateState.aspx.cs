/*
 * Sets the state of a text or image link from the ID, state and linktype query values, then sends
 * the browser back to the referring page or to Index.aspx. Parse failures and errors from the
 * update are shown in lblMsg and stop the redirect.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.Admin
{
    public partial class UpdateState : AdminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            int id, state;
            string linktype;
            // A missing or non-numeric ID or state throws here, and so does a missing linktype,
            // because ToLower is called on null. All of these get one generic message.
            try
            {
                id = int.Parse(Request.QueryString["ID"]);
                state = int.Parse(Request.QueryString["state"]);
                linktype = Request.QueryString["linktype"].ToLower();

            }
            catch
            {
                lblMsg.Text = "错误，请尝试从正确的链接进入系统！";
                return;
            }
            try
            {
                // linktype is compared after lower-casing, so Text and IMAGE also match. An
                // unrecognized value only sets a message, and execution still reaches the redirect
                // below.
                if (linktype == "text")
                    Link.UpdateTextLinkState(id, state);
                else if (linktype == "image")
                    Link.UpdateImageLinkState(id, state);
                else
                    lblMsg.Text = "参数linktype错误！";
            }
            catch (Exception ex)
            {
                // The exception's own text is shown and the redirect is skipped, so the user stays
                // on this page.
                lblMsg.Text = ex.Message;
                return;
            }
            // Uses the referrer when the browser sent one; otherwise it goes to Index.aspx,
            // relative to this page.
            object urlReferrer = this.Request.UrlReferrer;
            if (urlReferrer != null)
                this.Response.Redirect(urlReferrer.ToString(),false);//跳转到来源页
            else
                Response.Redirect("Index.aspx", false);
        }
    }
}
