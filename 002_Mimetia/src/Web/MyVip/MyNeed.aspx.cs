/*
 * Lists the logged-in VIP user's needs in a Repeater, twenty per page, with first, previous, next
 * and last links that point back to this path with a Page query value. On each first load the full
 * list is fetched and PagedDataSource slices out the requested page. The public helpers turn area
 * and house-type IDs into names and a type byte into a coloured HTML label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Mimetia.Web.MyVip
{
    public partial class MyVipNeed : System.Web.UI.Page
    {
        /// <summary>
        /// Set on every request, postbacks included.
        /// </summary>
        protected string WebName;

        protected void Page_Load(object sender, EventArgs e)
        {
            WebName = Core.SysSet.WebTitle;
            if (!Page.IsPostBack)
            {
                /*获取当前登录vip*/
                Core.CurrentVipUser Cuser = Core.CurrentVipUser.GetCurrentVipUser();
                // Changing this changes PageCount and therefore every link built below.
                byte PageSize = 20; //每页显示记录数
                int Current_Page;
                int vipid;
                // A VipId of 0 is treated as not logged in.
                vipid = Cuser.VipId;
                //验证用户
                if (vipid == 0)
                {
                    Response.Redirect("../Login.aspx", false);
                }
                //获得数据源
                DataTable dt = Core.Need.GetNeedListByVipId(vipid);

                //建立PagedDataSource的对象
                PagedDataSource objPds = new PagedDataSource();
                // DefaultView gives PagedDataSource an enumerable view of the table's rows to page
                // over.
                objPds.DataSource = dt.DefaultView;
                objPds.AllowPaging = true;
                objPds.PageSize = PageSize;
                //获得当前页码
                if (Core.Public.IsInt(Request.QueryString["Page"]) && Convert.ToInt32(Request.QueryString["Page"]) > 0)
                {
                    // A positive integer is used as-is; for example, Page=3 becomes page index 2
                    // below.
                    Current_Page = Convert.ToInt32(Request.QueryString["Page"]);
                }
                else
                {
                    // A missing, non-numeric, zero or negative Page value falls back to the first
                    // page.
                    Current_Page = 1;
                }
                // PagedDataSource numbers pages from zero, so page 1 is index 0.
                objPds.CurrentPageIndex = Current_Page - 1;

                //Label控件显示页码和记录总数
                lblPageInfo.Text = "页次：" + Current_Page.ToString() + "/" + objPds.PageCount;
                //判断是否首页

                if (objPds.IsFirstPage)
                {
                    // On the first page, First and Prev are disabled and their URLs are left
                    // unset.
                    lnkFirst.Enabled = false;
                    lnkPrev.Enabled = false;
                }
                else
                {
                    lnkFirst.Enabled = true;
                    lnkPrev.Enabled = true;
                    // The links carry only the Page value, so any other query values are dropped
                    // when navigating.
                    lnkFirst.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=1";
                    lnkPrev.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(Current_Page - 1);
                }

                //判断是否尾页
                if (objPds.IsLastPage)
                {
                    // With a single page, for example 15 rows at 20 per page, both this pair and
                    // First/Prev are disabled.
                    lnkNext.Enabled = false;
                    lnkLast.Enabled = false;
                }
                else
                {
                    lnkNext.Enabled = true;
                    lnkLast.Enabled = true;
                    lnkNext.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(Current_Page + 1);
                    // Last points at PageCount; for example, 45 rows at 20 per page gives Page=3.
                    lnkLast.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(objPds.PageCount);
                }

                //绑定数据到Repeater控件
                Repeater1.DataSource = objPds;
                // Only the rows of the current page are bound.
                Repeater1.DataBind();
            }
        }

        /// <summary>
        /// 获取区域名称
        /// </summary>
        /// <param name="Area_ID">区域ID</param>
        public string GetAreaName(int Area_ID)
        {
            // Goes straight to the core area lookup for every call, with no caching on this page.
            return Core.Area.GetAreaNameByID(Area_ID);
        }
        /// <summary>
        /// 获得求租求购类型
        /// </summary>
        public string GetInfoType(byte type)
        {
            // Only 1 and 2 get coloured labels; any other value, including 0, shows as plain text.
            if (type == 1)
            {
                return "<font color='blue'>求租信息</font>";
            }
            else if (type == 2)
            {
                return "<font color='red'>求购信息</font>";
            }
            else
                return "其它";

        }
        /// <summary>
        /// 获取户型名称
        /// </summary>
        public string GetHouseType(int Ht_ID)
        {
            // Delegates to the core house-type lookup by ID.
            return Core.HouseType.GetHouseTypeByID(Ht_ID);
        }
    }
}
