/*
 * Page where the current VIP member edits the company introduction, job information and two logo
 * images. On first load LoadData fills the two rich-text editors and sets PhotoUrl and Photo2Url
 * for the markup, using NoPhoto.gif when no logo is stored. On submit, both file inputs go through
 * UpLoadImages. If either one sets lblMsg, nothing is saved; otherwise a new VipCompanyInfo with
 * the returned file names goes to VipCompany.UpdateAdvVipCompany and the browser moves to
 * frame.aspx. Page_Load and the button handler are wired by hand in InitializeComponent.
 */
namespace Mimetia.Web.MyVip
{
    using System;
    using System.Configuration;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.IO;

    /// <summary>
    ///		UpdateAdvVipUserInfo 的摘要说明。
    /// </summary>
    public class UpdateAdvVipUserInfo : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.HtmlControls.HtmlInputFile File1;
        protected System.Web.UI.HtmlControls.HtmlInputFile File2;
        public string PhotoUrl = "";
        public string Photo2Url = "";
        protected System.Web.UI.WebControls.TextBox txtManage;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnSubmit;
        protected FreeTextBoxControls.FreeTextBox txtIntro;
        protected FreeTextBoxControls.FreeTextBox txtJobInfo;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if (!IsPostBack)
            {
                // Only a request that has a referrer records one, and only on first load.
                if (Request.UrlReferrer != null)
                {
                    // The referrer is also kept in ViewState under UrlRef so later postbacks from
                    // this page can read it back.
                    urlRef = Request.UrlReferrer.ToString();
                    ViewState["UrlRef"] = urlRef;
                }
                LoadData();
            }

        }

        private void LoadData()
        {
            // The record is always looked up by the current VIP user's id, never by a query value.
            int VipId = Mimetia.Core.CurrentVipUser.GetCurrentVipUser().VipId;
            Mimetia.Core.VipCompanyInfo _VipCompanyInfo = Mimetia.Core.VipCompany.GetVipCompanyById(VipId);
            txtIntro.Text = _VipCompanyInfo.Intro;
            txtJobInfo.Text = _VipCompanyInfo.JobInfo;

            // Both image URLs go through GetLogoImgUrl, so an empty stored path shows NoPhoto.gif.
            PhotoUrl=GetLogoImgUrl(_VipCompanyInfo.LogoPath);
            Photo2Url = GetLogoImgUrl(_VipCompanyInfo.Logo2Path);


        }



        private string GetLogoImgUrl(string imageUrl)
        {

            if (imageUrl == null || imageUrl == "")
            {
                return "NoPhoto.gif";
            }

            return imageUrl;


        }


        private string urlRef = "";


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
            this.btnSubmit.ServerClick += new EventHandler(this.btnSubmit_ServerClick);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        /// <summary>
        /// 上传处理
        /// </summary>
        /// <param name="File1">HtmlInputFile控件</param>
        /// <returns>返回文件地址</returns>
        private string UpLoadImages(System.Web.UI.HtmlControls.HtmlInputFile File1)
        {
            string fileName;            //原始文件名
            string fileExtension;		//文件扩展名
            string NewFileName;//新文件名

            // An empty posted name means that input was left blank. The method then returns ""
            // without setting lblMsg, so the caller treats it as no new image, not as an error.
            string PostFileName = File1.PostedFile.FileName;
            if (PostFileName != "" && PostFileName != null)
            {
                fileName = Path.GetFileName(PostFileName);
                fileExtension = Path.GetExtension(PostFileName).ToUpper().ToString();
                // The size limit in kilobytes comes from app settings; a missing key gives null,
                // which Convert.ToInt32 turns into 0.
                int MaxUploadSize = System.Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_UploadLpImageMaxSize"]);

                // The client's own file name is discarded; the saved name is a generated name plus
                // the upper-cased extension, e.g. photo.jpg is saved with ".JPG".
                fileName = Mimetia.Core.PhotosUpload.GetNewFileName() + fileExtension;

                //验证文件类型
                if (!(fileExtension == ".GIF" || fileExtension == ".JPG"))
                {
                    // The check runs on the upper-cased extension, so .jpg and .Jpg pass, while
                    // .jpeg or .png set this message and return "".
                    lblMsg.Text = "上传图片类型只能是JPG或GIF！";
                    return "";
                }

                //图片大小 验证
                if (File1.PostedFile.ContentLength / 1024 > MaxUploadSize)
                {
                    // Integer division rounds the byte count down to whole kilobytes, so 102,900
                    // bytes counts as 100 and passes a limit of 100. A file over the limit ends
                    // the whole response with this text instead of returning.
                    Response.Write("文件大小不能超过" + MaxUploadSize + "k！");
                    Response.End();
                }



                // The file goes into the UploadVipImages folder under the application base
                // directory.
                NewFileName = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "/UploadVipImages/" + fileName;
                if (File1.PostedFile.FileName != "")
                {
                    try
                    {
                        File1.PostedFile.SaveAs(NewFileName);//保存文件
                    }
                    catch (Exception err)
                    {
                        // A failed save reports the exception in lblMsg and returns "", which
                        // makes the submit handler skip the database update.
                        lblMsg.Text = "上传" + fileName + " 失败！<br>" + err.ToString();
                        return "";
                    }
                }

                return fileName;
            }
            else
            { 
            //保存文件名为空
             return "";
            }
        }

        private void btnSubmit_ServerClick(object sender, System.EventArgs e)
        {
            // Cleared first because UpLoadImages signals failure only by setting lblMsg.
            lblMsg.Text = "";
            // Both uploads run before the check, so a failure in the second can come after the
            // first file is already on disk.
            string _LogoPath = UpLoadImages(File1);
            string _Logo2Path = UpLoadImages(File2);
            //图片未能上传时显示提示,不保存
            if (lblMsg.Text != "")
            {
                return;
            }
       

            int VipId = Mimetia.Core.CurrentVipUser.GetCurrentVipUser().VipId;
            // Built fresh, not loaded, so LogoPath or Logo2Path is "" whenever that file input was
            // left blank.
            Mimetia.Core.VipCompanyInfo _VipCompanyInfo = new Mimetia.Core.VipCompanyInfo();
            _VipCompanyInfo.VipId = VipId;            
            _VipCompanyInfo.Intro = txtIntro.Text;
            _VipCompanyInfo.JobInfo = txtJobInfo.Text;
            _VipCompanyInfo.LogoPath = _LogoPath;
            _VipCompanyInfo.Logo2Path = _Logo2Path;
            Mimetia.Core.VipCompany.UpdateAdvVipCompany(_VipCompanyInfo);

            // Passing false finishes the current request normally instead of aborting it.
            Response.Redirect("frame.aspx", false);


        }
    }
}
