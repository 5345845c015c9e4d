/*
 * Edit form for a building listing, usable by an administrator or by a VIP user. Page_Load settles
 * the caller: an admin gets vipId -1, a VIP their own id, anyone else only a message. The first
 * load fills the area dropdown and house-type list, then loads the listing named by the Lp_ID
 * query value, any listing for an admin and a lookup that also passes the VIP id otherwise, into
 * the form. Submit repeats that lookup for non-admins, rebuilds an LpInfo from every field, saves
 * it through Lpzs.UpdateLpInfo and redirects to the VIP management page on success.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.NewHouse
{
    /// <summary>
    /// 楼盘信息发布
    /// </summary>
    public class UpdateNewHouse : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected Mimetia.Web.Inc.Head Head1;
        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.WebControls.DropDownList ddlArea;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.CheckBoxList cblHouseType;
        protected System.Web.UI.WebControls.TextBox LpName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected System.Web.UI.WebControls.TextBox Addr;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected System.Web.UI.WebControls.TextBox Square;
        protected System.Web.UI.WebControls.TextBox lhl;
        protected System.Web.UI.WebControls.TextBox jzjg;
        protected System.Web.UI.WebControls.TextBox Age;
        protected System.Web.UI.WebControls.TextBox AvgPrice;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected System.Web.UI.WebControls.RangeValidator RangeValidator2;
        protected System.Web.UI.WebControls.TextBox zxbz;
        protected System.Web.UI.WebControls.TextBox hxmzfw;
        protected System.Web.UI.WebControls.TextBox SellTime;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator3;
        protected System.Web.UI.WebControls.TextBox IntoTime;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected System.Web.UI.WebControls.CheckBoxList cblLpzt;
        protected System.Web.UI.WebControls.TextBox HeatType;
        protected System.Web.UI.WebControls.CheckBoxList cblPayType;
        protected System.Web.UI.WebControls.TextBox Tel;
        protected System.Web.UI.WebControls.TextBox Developer;
        protected System.Web.UI.WebControls.TextBox wyf;
        protected System.Web.UI.WebControls.TextBox Intro;
        protected System.Web.UI.WebControls.TextBox jtqk;
        protected System.Web.UI.WebControls.TextBox ptss;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected Mimetia.Web.Inc.Foot Foot1;

        /// <summary>
        /// Both fields live only for one request; each handler reads Lp_ID from the query string
        /// again instead of relying on an earlier value.
        /// </summary>
        private string lpId;
        private int vipId;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (Public.IsAdminLogin())
            {
                // -1 marks an admin session, which has no VIP id of its own.
                vipId = -1;
            }
            else if (Public.IsVipLogin())
            {
                vipId = CurrentVipUser.GetCurrentVipUser().VipId;
            }
            else
            {
                // Returning here skips BindDrop and BindValue, so the form is rendered empty with
                // only the message.
                lblMsg.Text = "登录信息已失效，请重新登录！";
                return;
            }
            if (!IsPostBack)
            {
                // BindDrop must run before BindValue, because BindValue selects an area and checks
                // house types that only exist after the lists are bound.
                this.BindDrop();
                this.BindValue();
            }
        }

        // 绑定值
        private void BindValue()
        {

           // A missing or empty Lp_ID goes to the else branch and only shows the error message.
           lpId = Request.QueryString["Lp_ID"];

         
            if (lpId != null && lpId != "")
            {
                LpInfo lpinfo = null;
                vipId = CurrentVipUser.GetCurrentVipUser().VipId;

                if ((Public.IsAdminLogin()))
                {
                    lpinfo = Lpzs.GetLpInfoById(lpId);
                }
                else
                {
                    // The VIP branch passes the session VIP id along with the listing id; a null
                    // from either overload means nothing is loaded and the form stays empty.
                    lpinfo = Lpzs.GetLpInfoById(lpId, vipId);
                }
                if (lpinfo == null)
                {
                    lblMsg.Text = "错误，请尝试从正确的链接进入系统！";
                    return;
                }

                LpName.Text = lpinfo.LpName;
                Addr.Text = lpinfo.Addr;
                Square.Text = lpinfo.Square;
                lhl.Text = lpinfo.Lhl;
                jzjg.Text = lpinfo.Jzxs;
                Age.Text = lpinfo.Age;
                AvgPrice.Text = lpinfo.AvgPrice.ToString();
                zxbz.Text = lpinfo.Zxbz.ToString();
                hxmzfw.Text = lpinfo.Hxmzfw;
                // Dates are written as yyyy-MM-dd, the text form DateTime.Parse reads back on
                // submit.
                IntoTime.Text = lpinfo.IntoTime.ToString("yyyy-MM-dd");
                SellTime.Text = lpinfo.SellTime.ToString("yyyy-MM-dd");
                cblLpzt.Text = lpinfo.Lpzt;
                HeatType.Text = lpinfo.HeatType;
                wyf.Text = lpinfo.Wyf;
                jtqk.Text = lpinfo.Jtqk;
                ptss.Text = lpinfo.Ptss;
                Developer.Text = lpinfo.Developer;
                cblPayType.Text = lpinfo.PayType;
                Tel.Text = lpinfo.Tel;
                Intro.Text = lpinfo.Intro;
                // SelectedValue must equal an Area_ID bound by BindDrop; an AreaID of 0 selects
                // the placeholder item inserted at index 0.
                this.ddlArea.SelectedValue = lpinfo.AreaID.ToString();

                // The stored lists are mapped back to checked items by ZjControls; house types use
                // Ht_Name as their value, so Ht_NameList must hold names rather than ids.
                ZjControls.SetCheckBoxListSelectValue(this.cblHouseType, lpinfo.Ht_NameList);
                ZjControls.SetCheckBoxListSelectValue(this.cblLpzt, lpinfo.Lpzt);
                ZjControls.SetCheckBoxListSelectValue(this.cblPayType, lpinfo.PayType);
            }
            else
             
            {
                lblMsg.Text = "错误，请尝试从正确的链接进入系统！";
            }
           
        }

        /// <summary>
        /// 绑定下拉菜单
        /// </summary>
        private void BindDrop()
        {
            //初始化地区下拉菜单
            ddlArea.DataSource = Area.GetAllAreaList();
            ddlArea.DataValueField = "Area_ID";
            ddlArea.DataTextField = "Area_Name";
            ddlArea.DataBind();
            // Inserted after DataBind, which would otherwise clear it; its value "0" is what
            // submit stores as AreaID when no area is picked.
            ddlArea.Items.Insert(0, new ListItem("请选择...", "0"));
            //初始化户型多选列表
            cblHouseType.DataSource = HouseType.GetAllHouseTypeList();
            cblHouseType.DataTextField = "Ht_Name";
            cblHouseType.DataValueField = "Ht_Name";
            cblHouseType.DataBind();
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
        /// 提交信息
        /// </summary>
        protected void btnSubmit_Click(object sender, System.EventArgs e)
        {
            int vipid = CurrentVipUser.GetCurrentVipUser().VipId;
            lpId = lpId = Request.QueryString["Lp_ID"];
            if (!Public.IsAdminLogin())
            {
                // For non-admins the listing is fetched again with the VIP id and its LpID
                // compared with the query id; a null result or a different id stops before
                // anything is saved.
                LpInfo ownInfo = Lpzs.GetLpInfoById(lpId, vipid);
                if (ownInfo == null || ownInfo.LpID != Convert.ToInt32(lpId))
                {
                    lblMsg.Text = "错误，请尝试从正确的链接进入系统！";
                    return;
                }
            }
            LpInfo lpinfo = new LpInfo ();
            // Convert.ToInt32 turns a missing Lp_ID into 0 and throws a FormatException on
            // non-numeric text.
            lpinfo.LpID = Convert.ToInt32(lpId);
            lpinfo.LpName = LpName.Text;
            lpinfo.Addr =  Addr.Text ;
            lpinfo.Square = Square.Text ;
            lpinfo.Lhl = lhl.Text ;
            lpinfo.Jzxs= jzjg.Text ;
            lpinfo.Age = Age.Text ;
            // An empty price is stored as 0; any other text must parse as an int or Convert
            // throws.
            lpinfo.AvgPrice = AvgPrice.Text != "" ? Convert.ToInt32(AvgPrice.Text) : 0;
            lpinfo.Zxbz = zxbz.Text ;
            lpinfo.Hxmzfw = hxmzfw.Text ;
            // An empty box stores the fixed default date constructed here; other text is parsed
            // with the current culture's date rules.
            lpinfo.IntoTime = IntoTime.Text != "" ? DateTime.Parse(IntoTime.Text) : new DateTime(1900, 1, 1);
            lpinfo.SellTime =  SellTime.Text != "" ? DateTime.Parse(SellTime.Text) : new DateTime(1900, 1, 1);
            // Converts the checked items back into the single stored value that
            // SetCheckBoxListSelectValue reads when the form is loaded.
            lpinfo.Lpzt = ZjControls.GetCheckBoxListSelectValueList(this.cblLpzt);
            lpinfo.HeatType = HeatType.Text ;
            lpinfo.Wyf = wyf.Text ;
            lpinfo.Jtqk = jtqk.Text ;
            lpinfo.Ptss = ptss.Text ;
            lpinfo.Developer = Developer.Text ;
            lpinfo.PayType = ZjControls.GetCheckBoxListSelectValueList(this.cblPayType);
            lpinfo.Tel= Tel.Text ;
            lpinfo.Intro = Intro.Text ;
            // With the placeholder still selected this stores 0.
            lpinfo.AreaID = Convert.ToInt32(this.ddlArea.SelectedValue);
            lpinfo.Ht_NameList = ZjControls.GetCheckBoxListSelectValueList(this.cblHouseType);

            // A positive result, the count reported by UpdateLpInfo, counts as success.
            int result = Lpzs.UpdateLpInfo(lpinfo);

            if (result > 0)
            {
                // This one-argument Redirect ends the response at once, so nothing after it runs.
                Response.Redirect("../MyVip/ManageNewHouseInfo.aspx?Lp_ID=" + lpId);
            }
            else
            {
                lblMsg.Text = "添加失败，请重试！";
            }

        }
    }
}
