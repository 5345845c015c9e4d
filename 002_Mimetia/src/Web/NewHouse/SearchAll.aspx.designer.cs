namespace Mimetia.Web.NewHouse
{
    public partial class SearchAll
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::Mimetia.Web.Inc.Head Head1;
        protected global::Mimetia.Web.NewHouse.LpListSearch LpListSearch1;
        protected global::Mimetia.Web.NewHouse.Index_LpPriceNav Index_LpPriceNav1;
        protected global::Mimetia.Web.NewHouse.Index_LpAreaNav Index_LpAreaNav1;
        protected global::System.Web.UI.WebControls.Label lblCondition;
        protected global::System.Web.UI.WebControls.LinkButton linkBtnAsc;
        protected global::System.Web.UI.WebControls.LinkButton linkBtnDesc;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;
        protected global::Mimetia.Web.Inc.Foot Foot1;
    }
}
