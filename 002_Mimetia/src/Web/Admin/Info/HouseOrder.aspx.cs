/*
 * Admin page for house booking records: the first load binds every order returned by
 * Mimetia.Core.HouseOrder.GetAllOrderList into Repeater1, and the template helpers turn each row's
 * info type into a detail link and its privacy flag into a colored label. The delete button reads
 * the checked ids posted as Chk_ID, hands them to DelSel as one string, and rebinds the list only
 * when at least one row was removed, so the page reflects the state after deletion.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Admin.Info
{
    /// <summary>
    /// 审核房源预约信息
    /// </summary>
    public class HouseOrder : System.Web.UI.Page
    {
        protected string WebName;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected Mimetia.AdminSys.Inc.AdminInfoHeader AdminInfoHeader1;
        protected System.Web.UI.WebControls.Button btnSel;
        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.WebControls.Repeater Repeater1;
        protected System.Web.UI.WebControls.Label lblPageInfo;
        protected System.Web.UI.WebControls.HyperLink lnkFirst;
        protected System.Web.UI.WebControls.HyperLink lnkPrev;
        protected System.Web.UI.WebControls.HyperLink lnkNext;
        protected System.Web.UI.WebControls.HyperLink lnkLast;
        protected Mimetia.Web.Inc.AdminFooter AdminFooter1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            WebName = SysSet.WebTitle;
            if (!Page.IsPostBack)
            {
                BindOrderList();
            }
        }

        /// <summary>
        /// 绑定预约信息列表
        /// </summary>
        private void BindOrderList()
        {
            // The whole table is fetched and bound as is; every call re-reads it, which is how a
            // delete becomes visible.
            DataTable dt = Mimetia.Core.HouseOrder.GetAllOrderList();
            Repeater1.DataSource = dt;
            Repeater1.DataBind();
        }

        /// <summary>
        /// OrderInfoType;1=>租房;2=>售房
        /// </summary>
        public string GetDetailUrl(object Order_InfoType, object Id)
        {
            // Both arguments come from data binding and are compared as text, so an int 1 and a
            // string "1" both pick the rental page; any other value, including 2, 0 or DBNull
            // (whose text is empty), goes to AdminDetailXq. Example: (1, 37) gives
            // "AdminDetail.aspx?ID=37".
            string ID = Id.ToString();
            if (Order_InfoType.ToString() == "1")
            {
                return "AdminDetail.aspx?ID=" + ID;
            }
            else
            {
                return "AdminDetailXq.aspx?ID=" + ID;
            }
        }

        /// <summary>
        /// IsPrivate;0=>公开;1=>私有
        /// </summary>
        public string GetOrderType(object isPrivate)
        {
            // Only the exact text "0" counts as public; 1, an empty value or anything else renders
            // the private label.
            if (isPrivate.ToString() == "0")
            {
                return "<font color='green'>公开留言</font>";
            }
            else
            {
                return "<font color='blue'>私有留言</font>";
            }
        }

        #region Web 窗体设计器生成的代码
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

        /// <summary>
        /// 删除选择的预约信息
        /// </summary>
        protected void btnSel_Click(object sender, System.EventArgs e)
        {
            // When several checkboxes share the name Chk_ID, the posted values arrive joined by
            // commas, e.g. "3,8,12", and that whole string is what DelSel receives.
            string Chk_ID = Request.Form["Chk_ID"];

            //判断有没有check
            if (Chk_ID == "" || Chk_ID == null)
            {
                lblMsg.Text = "请至少选择一条记录!";
                return;
            }
            else
            {
                try
                {
                    // n is the count DelSel returns; zero means nothing was removed, so the list
                    // is not rebound and keeps showing the same rows.
                    int n = Mimetia.Core.HouseOrder.DelSel(Chk_ID);
                    if (n > 0)
                    {
                        lblMsg.Text = "房源预订信息删除成功!";
                        //刷新数据
                        BindOrderList();
                    }
                    else
                    {
                        lblMsg.Text = "房源预订信息删除失败!";
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from DelSel is shown in lblMsg instead of surfacing as an
                    // error page, and the list is left unbound for this request.
                    lblMsg.Text = "错误," + ex.Message + "!";
                }
            }
        }

    }
}
