/*
 * Resolves the estate in the Lp_ID query value to its name and exposes LpId and LpName to the
 * page; when no name comes back it shows an error and hides panLinks.
 */
namespace Mimetia.Web.MyVip
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Mimetia.Core;

    /// <summary>
    ///		楼盘管理:修改楼盘信息、上传全景图和交通图、管理相册
    /// </summary>
    public class ManageNewHouseInfo : System.Web.UI.Page
    {
        protected Mimetia.Web.Inc.Head Head1;
        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.WebControls.Panel panLinks;
        protected Mimetia.Web.Inc.Foot Foot1;

        protected string LpId = "";
        protected string LpName = "";

        protected void Page_Load(object sender, System.EventArgs e)
        {
            int id;
            LpId = Request.QueryString["Lp_ID"];
            // TryParse only validates; the raw string goes to GetLpNameById. Lp_ID=12 looks up
            // "12"; Lp_ID=abc or no value skips the lookup, LpName stays empty and the error
            // branch runs.
            if (LpId != null && int.TryParse(LpId, out id))
            {
                LpName = Lpzs.GetLpNameById(LpId);
            }
            if (LpName == null || LpName == "")
            {
                lblMsg.Text = "错误，请尝试从正确的链接进入系统！";
                panLinks.Visible = false;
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
    }
}
