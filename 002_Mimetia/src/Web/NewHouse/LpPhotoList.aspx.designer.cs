namespace Mimetia.Web.NewHouse
{
    public partial class ManageLpPhotoList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::Mimetia.Web.Inc.Head Head1;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::Mimetia.Web.Inc.Foot Foot1;
    }
}
