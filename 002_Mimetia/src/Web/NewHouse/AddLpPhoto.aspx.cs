/*
 * Page that shows and replaces one image of a property project, chosen by the Lp_ID and photoType
 * query values. Loading and uploading both require an admin or VIP login. LoadPhoto reads the
 * current image URL from Lpzs.GetLpImgUrl and sets PhotoUrl and PhotoTitle for the markup.
 * btnUpload_Click checks the file and saves it under UploadImages/VipInfoImages with a generated
 * name. It then writes that name into the mfzf_lp column chosen by UpdateDbPhotoInfo and returns
 * to ManageNewHouseInfo.aspx.
 */
using System;
using System.IO;

namespace Mimetia.Web.NewHouse
{
	/// <summary>
	/// AddLpPhoto 的摘要说明。
	/// </summary>
	public class AddLpPhoto : System.Web.UI.Page
	{

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected Mimetia.Web.Inc.Head Head1;
        protected System.Web.UI.WebControls.Label LblMsg;
        protected System.Web.UI.HtmlControls.HtmlInputFile File1;
        protected System.Web.UI.WebControls.Button btnUpload;
        protected Mimetia.Web.Inc.Foot Foot1;

        public string PhotoTitle="";
        public string PhotoUrl="";
        /// <summary>
        /// lp_id and LpName are read from the query string on every logged-in request, postbacks
        /// included, so the redirect after upload can carry LpName.
        /// </summary>
        public string lp_id;
        public string LpName;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (Mimetia.Core.Public.IsAdminLogin() || Mimetia.Core.Public.IsVipLogin())
            {
                lp_id = Request.QueryString["Lp_ID"];
                LpName = Request.QueryString["LpName"];
                if (!Page.IsPostBack)
                {
                    LoadPhoto();
                }
            }
            else
            {
                // Without a login nothing is loaded, and this message is the only output the code
                // sets.
                LblMsg.Text = "登录信息已失效，请重新登录！";
            }

        }

        private void LoadPhoto()
        {
            //判断参数合法性
            if (Request.QueryString["photoType"] == null || Request.QueryString["photoType"] == "")
            {
                // A missing photoType shows a message box and leaves PhotoUrl and PhotoTitle
                // empty.
                Mimetia.Core.Public.MsgBox("错误，请尝试从正确的链接进入系统！", this);
                return;
            }

            string strLp_ID = Request.QueryString["Lp_ID"];
            if (strLp_ID != null && strLp_ID != "")
            {
                string photoType = Request.QueryString["photoType"];//图片类型：1=楼盘全景图，2=楼盘交通图            
                PhotoUrl = GetImgUrl(strLp_ID, photoType);

                //处理图片显示
                if (PhotoUrl == null || PhotoUrl == "")
                {
                    // A project with no stored image shows NoPhoto.gif.
                    PhotoUrl = "NoPhoto.gif";
                }

                // A photoType other than "1" or "2" leaves PhotoTitle empty but still shows the
                // URL that was looked up.
                switch (photoType)
                {
                    case "1":
                        PhotoTitle = "楼盘全景图";
                        break;
                    case "2":
                        PhotoTitle = "楼盘交通图";
                        break;                   
                    default:
                        break;
                }
            }
            else
            {
                //如果没有id
                Mimetia.Core.Public.MsgBox("错误，请尝试从正确的链接进入系统！", this);
                return;
            }

        }

        /// <summary>
        /// 获取图片URL
        /// </summary>
        /// <param name="Lp_ID"></param>
        /// <param name="photoType"></param>
        /// <returns></returns>
        private string GetImgUrl(string Lp_ID, string photoType)
        {
            //返回图片
            return Mimetia.Core.Lpzs.GetLpImgUrl(Lp_ID, photoType);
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


        protected void btnUpload_Click(object sender, System.EventArgs e)
        {
            //未登录时不上传
            if (!(Mimetia.Core.Public.IsAdminLogin() || Mimetia.Core.Public.IsVipLogin()))
            {
                // A lost login makes the click do nothing at all, not even set a message.
                return;
            }
            //提交地址    
            string _Lp_ID = Request.QueryString["Lp_ID"];           
            string fileName;            //原始文件名
            string fileExtension;		//文件扩展名
            string NewFileName;//新文件名
            // Kilobyte limit from app settings; a missing key converts to 0.
            int MaxUploadSize = System.Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_MaxUploadImageSize"]);

           
           

            string PostFileName = File1.PostedFile.FileName;
            fileName = Path.GetFileName(PostFileName);
            fileExtension = Path.GetExtension(PostFileName).ToUpper().ToString();
            // The generated name plus the upper-cased extension replaces the client's name, e.g.
            // an upload named a.gif is stored as the new name followed by ".GIF".
            fileName = Mimetia.Core.PhotosUpload.GetNewFileName() + fileExtension;


            //验证文件类型
            if (PostFileName == "")
            {
                // An empty file name stops here with a prompt, before the type check runs.
                LblMsg.Text = "请选择图片文件！";
                return;
            }

            // Only .GIF and .JPG pass after upper-casing; .jpeg and .png are rejected.
            if (!(fileExtension == ".GIF" || fileExtension == ".JPG"))
            {
                LblMsg.Text = "上传图片类型只能是JPG或GIF！";
                return;
            }


            //图片大小 验证
            if (File1.PostedFile.ContentLength / 1024 > MaxUploadSize)
            {
                // The byte count is rounded down to whole kilobytes for the check; a file over the
                // limit ends the response with this text.
                Response.Write("文件大小不能超过" + MaxUploadSize + "k！");
                Response.End();
            }


            NewFileName = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "/UploadImages/VipInfoImages/" + fileName;
            if (File1.PostedFile.FileName != "")
            {
                try
                {
                    // Saving, the database update and the redirect share one try block, so an
                    // exception from any of them is shown in LblMsg. That includes the
                    // unknown-photoType exception from UpdateDbPhotoInfo.
                    File1.PostedFile.SaveAs(NewFileName);//保存文件

                    string photoType = Request.QueryString["photoType"];
                    UpdateDbPhotoInfo(_Lp_ID, fileName, photoType);
                    // With endResponse false, Redirect raises no ThreadAbortException, so the
                    // catch below is not triggered on success.
                    Response.Redirect("../MyVip/ManageNewHouseInfo.aspx?Lp_ID=" + _Lp_ID + "&LpName=" + LpName, false);
                }
                catch (Exception err)
                {
                    LblMsg.Text = "上传" + fileName + " 失败！<br>" + err.ToString();
                }
            }
        }

        /// <summary>
        /// 更新数据库图片地址
        /// </summary>
        /// <param name="Lp_ID"></param>
        /// <param name="Photo_Url"></param>
        /// <param name="photoType"></param>
        private void UpdateDbPhotoInfo(string Lp_ID, string Photo_Url, string photoType)
        {

            // photoType "1" maps to LpWjImage and "2" to LpJtImage; any other value throws before
            // any SQL is built.
            string _FieldName = "";
            switch (photoType)
            {
                case "1":
                    _FieldName = "LpWjImage";
                    break;
                case "2":
                    _FieldName = "LpJtImage";
                    break;
                default:
                    throw new Exception("参数错误！");
            }

            // Convert.ToInt32 makes a non-numeric Lp_ID throw before the statement runs.
            string _sql = "UPDATE mfzf_lp SET " + _FieldName + "='" + Photo_Url + "' WHERE Lp_ID=" + System.Convert.ToInt32(Lp_ID);
            Mimetia.Core.AccessHelper.ExecuteNonQuery(_sql);
        }
	}
}
