/*
 * VIP page that lists the current member's property projects, 20 to a page. On first load it reads
 * the rows from Lpzs.GetLpListByVipId and wraps them in a PagedDataSource. It takes the page
 * number from the Page query value, sets the page label and the first, previous, next and last
 * links, then binds the repeater. The repeater markup turns stored ids and codes into text through
 * GetAreaName, GetInfoType and GetHouseType. Postbacks do not rebind.
 */
namespace Mimetia.Web.MyVip
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Mimetia.Core;
    using Mimetia.Web.Inc;

    /// <summary>
    ///		MyNewHouse 的摘要说明。
    /// </summary>
    public class MyNewHouse : VipPageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected Mimetia.Web.Inc.Head Head1;
        protected Mimetia.Web.Inc.MyVipLeft MyLeft1;
        protected System.Web.UI.WebControls.Repeater Repeater1;
        protected System.Web.UI.WebControls.Label lblPageInfo;
        protected System.Web.UI.WebControls.HyperLink lnkFirst;
        protected System.Web.UI.WebControls.HyperLink lnkPrev;
        protected System.Web.UI.WebControls.HyperLink lnkNext;
        protected System.Web.UI.WebControls.HyperLink lnkLast;
        protected Mimetia.Web.Inc.Foot Foot1;
        protected string WebName;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Set on every request, postbacks included, so the markup can always show the site
            // title.
            WebName = SysSet.WebTitle;
            // 在此处放置用户代码以初始化页面
            string appPath = Mimetia.Core.Public.AppPath;
            if (!Page.IsPostBack)
            {
                byte PageSize = 20;
                string _VipId = Public.GetVipCookie("VipId");
                // An empty VipId cookie sends the browser to Login.aspx under the application
                // path.
                if (_VipId == "")
                {
                    Response.Redirect(appPath + "/Login.aspx", false);
                }



                //获取DataTable
                DataTable DtHouse = Lpzs.GetLpListByVipId(Mimetia.Core.CurrentVipUser.GetCurrentVipUser().VipId);


                //开始分页
                PagedDataSource objPds = new PagedDataSource();
                objPds.DataSource = DtHouse.DefaultView;
                objPds.AllowPaging = true;
                objPds.PageSize = PageSize;

                //当前页码
                int CurPage;
                // A Page value that is not an integer, or is 0 or less, falls back to page 1.
                if (Public.IsInt(Request.QueryString["Page"]) && Convert.ToInt32(Request.QueryString["Page"]) > 0)
                {
                    CurPage = Convert.ToInt32(Request.QueryString["Page"]);
                }
                else
                {
                    CurPage = 1;
                }


                // PagedDataSource counts pages from zero while the URL and label count from one,
                // so ?Page=3 selects index 2, the rows 41 to 60.
                objPds.CurrentPageIndex = CurPage - 1;
                // PageCount rounds up, so 90 rows at 20 per page give 5 pages and ?Page=3 shows
                // "3/5".
                this.lblPageInfo.Text = "页次：" + CurPage.ToString() + "/" + objPds.PageCount;

                //设置按钮是否可用
                if (objPds.IsFirstPage)
                {
                    // On the first page First and Previous are disabled. Otherwise both link back
                    // to this page's own path, with Page=1 and the current page minus one.
                    this.lnkFirst.Enabled = false;
                    this.lnkPrev.Enabled = false;
                }
                else
                {
                    this.lnkFirst.Enabled = true;
                    this.lnkPrev.Enabled = true;
                    this.lnkFirst.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=1";
                    this.lnkPrev.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + System.Convert.ToString(CurPage - 1);
                }
                // On the last page Next and Last are disabled. Otherwise Next links to the current
                // page plus one and Last to PageCount, e.g. 4 and 5 when viewing page 3 of 5.
                if (objPds.IsLastPage)
                {
                    this.lnkNext.Enabled = false;
                    this.lnkLast.Enabled = false;

                }
                else
                {
                    this.lnkNext.Enabled = true;
                    this.lnkLast.Enabled = true;
                    this.lnkNext.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + System.Convert.ToString(CurPage + 1);
                    this.lnkLast.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + System.Convert.ToString(objPds.PageCount);
                }

                // Binding the PagedDataSource makes the repeater render only the rows of the
                // current page.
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
            // Called from the repeater markup to show a community name in place of its Area_ID.
            return Mimetia.Core.Area.GetAreaNameByID(Area_ID);
        }

        /// <summary>
        /// Maps type 1 and type 2 to coloured HTML fragments and any other value, including 0, to a
        /// plain fallback text.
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
            // Called from the repeater markup to turn a Ht_ID into its house type name through
            // HouseType.GetHouseTypeByID.
            return HouseType.GetHouseTypeByID(Ht_ID);
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// InitializeComponent is empty here, so this override only forwards to base.OnInit.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
