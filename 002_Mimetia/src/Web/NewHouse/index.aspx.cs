/*
 * Front page for new homes. It only declares the user controls it hosts, such as the search form,
 * the newest-projects list, the news text list and the recommended VIP list, and its Page_Load is
 * empty, so each control loads its own data.
 */
namespace Mimetia.Web.NewHouse
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Mimetia.Core;
    using Mimetia.Web.Inc;

    /// <summary>
    ///		index 的摘要说明。
    /// </summary>
    public class index : System.Web.UI.Page
    {

        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        protected Mimetia.Web.Inc.Head Head1;

        protected LpListTj LpListTj1;
        protected LpListByHits LpListByHits1;
        protected Index_Top5News_text Index_Top5News_text1;
        protected Mimetia.Web.News.HotNewsList_text11 HotNewsList_text1;
        protected Index_LpAreaNav Index_LpAreaNav2;
        protected Index_LpPriceNav Index_LpPriceNav1;
        protected Index_LpTypeNav Index_LpTypeNav1;
        protected LpListSearch LpListSearch1;
        protected LpListAreaNav LpListAreaNav2;
        protected LpListJp LpListJp2;
        protected LpListTopN LpListTopN1;
        /// <summary>
        /// Index_VipTj_Type throws on load unless typeId is set, so this instance depends on the
        /// markup giving it one.
        /// </summary>
        protected Mimetia.Web.Inc.Index_VipTj_Type Index_VipTj_Type1;
        protected Mimetia.Web.Inc.Foot Foot1;


        protected void Page_Load(object sender, System.EventArgs e)
        {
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
