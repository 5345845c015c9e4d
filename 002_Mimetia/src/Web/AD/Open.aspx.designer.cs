namespace Mimetia.Web.AD
{
    public partial class OpenAD
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
