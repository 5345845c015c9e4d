/*
 * Holds one site configuration record in memory and does nothing beyond storing it: each public
 * property reads and writes its own private field without any check. The parameterless constructor
 * leaves every field at its initializer. The seventeen-argument constructor assigns every property
 * except UrlReWriteExtName, which keeps ".aspx" unless it is set through its property. The four
 * Enable switches are strings rather than booleans, so callers compare them against text values
 * such as "0" and "1".
 */
namespace Mimetia.Core
{
    /// <summary>
    /// 系统配置 类摘要。
    /// </summary>
    public class ConfigInfo
    {
        #region Constructor

        public ConfigInfo()
        { }

        /// <summary>
        /// Arguments go through the property setters without validation, so passing null for a
        /// switch replaces its "0" or "1" default with null.
        /// </summary>
        public ConfigInfo(int iD, string weburl, string webname, string webemail, string weblinkman, string webtel1, string webtel2, short webexpire, short webtype, string webmap, string webabout, string webmzsm, string weblinkus, string enableOrder, string enableUrlReWrite, string enableUploadImage, string enableImageAuditing)
        {
            ID = iD;
            Weburl = weburl;
            Webname = webname;
            Webemail = webemail;
            WebLinkMan = weblinkman;
            Webtel1 = webtel1;
            Webtel2 = webtel2;
            Webexpire = webexpire;
            // webtype arrives as a short and is widened to int when stored, so every short value
            // fits WebType without loss.
            WebType = webtype;
            Webmap = webmap;
            Webabout = webabout;
            Webmzsm = webmzsm;
            Weblinkus = weblinkus;
            EnableOrder = enableOrder;
            EnableUrlReWrite = enableUrlReWrite;
            EnableUploadImage = enableUploadImage;
            EnableImageAuditing = enableImageAuditing;
        }

        #endregion

        #region Private Properties

        private int m_ID;
        private string m_Weburl;
        private string m_Webname;
        private string m_Webemail;
        private string m_Weblinkman;
        private string m_Webtel1;
        private string m_Webtel2;
        private short m_Webexpire;
        /// <summary>
        /// Stored as int, although the full constructor takes a short for it.
        /// </summary>
        private int m_Webtype;  //网站类型
        private string m_Webmap;
        private string m_Webabout;
        private string m_Webmzsm;
        private string m_Weblinkus;
        /// <summary>
        /// These are the switch values after the parameterless constructor runs: only
        /// EnableUploadImage starts at "1", and the other three start at "0".
        /// </summary>
        private string m_EnableOrder = "0";
        private string m_EnableUrlReWrite = "0";
        private string m_EnableUploadImage = "1";
        private string m_EnableImageAuditing = "0";
        /// <summary>
        /// No constructor parameter sets this; it changes only through the UrlReWriteExtName
        /// property.
        /// </summary>
        private string m_UrlReWriteExtName = ".aspx";
        #endregion

        #region Public Property

        /// <summary>
        /// The properties below pass straight through to the fields above, with no range checks and
        /// no side effects.
        /// </summary>
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }

        public string Weburl
        {
            set { m_Weburl = value; }
            get { return m_Weburl; }
        }

        public string Webname
        {
            set { m_Webname = value; }
            get { return m_Webname; }
        }

        public string Webemail
        {
            set { m_Webemail = value; }
            get { return m_Webemail; }
        }

        public string WebLinkMan
        {
            set { m_Weblinkman = value; }
            get { return m_Weblinkman; }
        }

        public string Webtel1
        {
            set { m_Webtel1 = value; }
            get { return m_Webtel1; }
        }

        public string Webtel2
        {
            set { m_Webtel2 = value; }
            get { return m_Webtel2; }
        }

        /// <summary>
        /// Being a short, Webexpire is limited to -32768 through 32767.
        /// </summary>
        public short Webexpire
        {
            set { m_Webexpire = value; }
            get { return m_Webexpire; }
        }

        public int WebType
        {
            set { m_Webtype = value; }
            get { return m_Webtype; }
        }

        public string Webmap
        {
            set { m_Webmap = value; }
            get { return m_Webmap; }
        }

        public string Webabout
        {
            set { m_Webabout = value; }
            get { return m_Webabout; }
        }

        public string Webmzsm
        {
            set { m_Webmzsm = value; }
            get { return m_Webmzsm; }
        }

        public string Weblinkus
        {
            set { m_Weblinkus = value; }
            get { return m_Weblinkus; }
        }

        /// <summary>
        /// 启用楼盘订购
        /// </summary>
        public string EnableOrder
        {
            // Any string is accepted here, including null and values other than "0" or "1".
            set { m_EnableOrder = value; }
            get { return m_EnableOrder; }
        }

        /// <summary>
        /// 启用静态URL重写
        /// </summary>
        public string EnableUrlReWrite
        {
            set { m_EnableUrlReWrite = value; }
            get { return m_EnableUrlReWrite; }
        }

        /// <summary>
        /// 启用全站图片上传
        /// </summary>
        public string EnableUploadImage
        {
            set { m_EnableUploadImage = value; }
            get { return m_EnableUploadImage; }
        }

        /// <summary>
        /// 启用上传图片审核
        /// </summary>
        public string EnableImageAuditing
        {
            set { m_EnableImageAuditing = value; }
            get { return m_EnableImageAuditing; }
        }

        ///<summary>
        /// URL重写扩展名
        /// </summary>
        public string UrlReWriteExtName
        {
            set { m_UrlReWriteExtName = value; }
            get { return m_UrlReWriteExtName; }
        }

        #endregion
    }
}
