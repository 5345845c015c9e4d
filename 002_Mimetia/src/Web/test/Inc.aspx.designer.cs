namespace Web.test
{
    public partial class test_Inc
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Mimetia.Web.NewHouse.LpListAreaNav LpListAreaNav1;
        protected global::System.Web.UI.WebControls.DataList DataList1;
    }
}
