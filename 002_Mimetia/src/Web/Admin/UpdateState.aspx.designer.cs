namespace Mimetia.Web.Admin
{
    public partial class UpdateState
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblMsg;
    }
}
