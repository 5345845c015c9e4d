namespace Mimetia.Web.MyVip
{
    public partial class MyVipNeed
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::Mimetia.Web.Inc.Head Head2;
        protected global::Mimetia.Web.Inc.MyVipLeft MyLeft1;
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
        protected global::System.Web.UI.WebControls.Label lblPageInfo;
        protected global::System.Web.UI.WebControls.HyperLink lnkFirst;
        protected global::System.Web.UI.WebControls.HyperLink lnkPrev;
        protected global::System.Web.UI.WebControls.HyperLink lnkNext;
        protected global::System.Web.UI.WebControls.HyperLink lnkLast;
        protected global::Mimetia.Web.Inc.Foot Foot1;
    }
}
