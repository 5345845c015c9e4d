/*
 * VIP page that lists the current member's rent and sale house records, twenty to a page. On first
 * load it takes the VipId of CurrentVipUser and reads the records with
 * RentSell.GetHouseListByVipId. It pages them with a PagedDataSource driven by the Page query
 * value, fills the page label and navigation links, and binds the repeater. The repeater markup
 * turns area, info type and house type codes into text through the three helper methods.
 */
namespace Mimetia.Web.MyVip
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Mimetia.Core;

    /// <summary>
    ///		VipRentSell 的摘要说明。
    /// </summary>
    public class MyVipRentSell : System.Web.UI.Page
    {
        protected string WebName;
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected Mimetia.Web.Inc.Head Head2;
        protected Mimetia.Web.Inc.MyVipLeft MyLeft1;
        protected System.Web.UI.WebControls.Repeater Repeater1;
        protected System.Web.UI.WebControls.Label lblPageInfo;
        protected System.Web.UI.WebControls.HyperLink lnkFirst;
        protected System.Web.UI.WebControls.HyperLink lnkPrev;
        protected System.Web.UI.WebControls.HyperLink lnkNext;
        protected System.Web.UI.WebControls.HyperLink lnkLast;
        protected Mimetia.Web.Inc.Foot Foot1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            WebName = Mimetia.Core.SysSet.WebTitle;
            // 在此处放置用户代码以初始化页面
            if (!Page.IsPostBack)
            {
                byte PageSize = 20;
                int _VipId = CurrentVipUser.GetCurrentVipUser().VipId;
                // A VipId of 0 sends the browser to Login.aspx one folder up, relative to this
                // page.
                if (_VipId == 0)
                {
                    Response.Redirect(("../Login.aspx"), false);
                }

                DataTable _DtHouse = RentSell.GetHouseListByVipId(_VipId);


                PagedDataSource objPds = new PagedDataSource();
                objPds.DataSource = _DtHouse.DefaultView;
                objPds.AllowPaging = true;
                objPds.PageSize = PageSize;

                //当前页码
                int curPage;
                // A Page value that is not an integer, or is 0 or less, falls back to 1; e.g.
                // ?Page=0 shows the first page.
                if (Public.IsInt(Request.QueryString["Page"]) && Convert.ToInt32(Request.QueryString["Page"]) > 0)
                {
                    curPage = Convert.ToInt32(Request.QueryString["Page"]);
                }
                else
                {
                    curPage = 1;
                }


                // Turns the one-based URL value into a zero-based index. With 45 rows PageCount is
                // 3 (45/20 rounded up), so ?Page=2 gives the label "2/3".
                objPds.CurrentPageIndex = curPage - 1;
                lblPageInfo.Text = "页次：" + curPage.ToString() + "/" + objPds.PageCount;

                //设置按钮
                if (objPds.IsFirstPage)
                {
                    lnkFirst.Enabled = false;
                    lnkPrev.Enabled = false;
                }
                else
                {
                    // Off the first page, First links to Page=1 and Previous to the current page
                    // minus one, both on this page's own path.
                    lnkFirst.Enabled = true;
                    lnkPrev.Enabled = true;
                    lnkFirst.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=1";
                    lnkPrev.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + System.Convert.ToString(curPage - 1);
                }
                if (objPds.IsLastPage)
                {
                    lnkNext.Enabled = false;
                    lnkLast.Enabled = false;

                }
                else
                {
                    // Off the last page, Next links to the current page plus one and Last to
                    // PageCount, e.g. 3 and 3 when viewing page 2 of 3.
                    lnkNext.Enabled = true;
                    lnkLast.Enabled = true;
                    lnkNext.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + System.Convert.ToString(curPage + 1);
                    lnkLast.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + System.Convert.ToString(objPds.PageCount);
                }

                // The repeater receives only the rows of the selected page.
                Repeater1.DataSource = objPds;
                Repeater1.DataBind();
            }
        }

        /// <summary>
        /// 获取小区名称
        /// </summary>
        /// <param name="Area_ID"></param>
        /// <returns></returns>
        public string GetAreaName(int Area_ID)
        {
            // Used by the repeater markup to show a community name in place of its Area_ID.
            return Area.GetAreaNameByID(Area_ID);
        }

        /// <summary>
        /// Type 1 and type 2 return coloured HTML fragments; any other byte value returns plain
        /// fallback text.
        /// </summary>
        public string GetInfoType(byte type)
        {
            if (type == 1)
            {
                return "<font color='blue'>出租信息</font>";
            }
            else if (type == 2)
            {
                return "<font color='red'>出售信息</font>";
            }

            return "其它";
        }

        /// <summary>
        /// 根据Ht_ID返回户型
        /// </summary>
        /// <param name="Ht_ID"></param>
        /// <returns></returns>
        public string GetHouseType(int Ht_ID)
        {
            // Used by the repeater markup to turn a Ht_ID into its house type name.
            return HouseType.GetHouseTypeByID(Ht_ID);
        }
    }
}
