/*
 * Holds one VIP company record as a plain data object, each value in a private field behind an
 * unchecked get/set property. The parameterless constructor keeps the field initializers: several
 * text fields start as empty strings, IsAllowModify as 1 and both time fields as the creation
 * time, while the rest stay null or 0. The full constructor overwrites every field except
 * Logo2Path, which can only be set through its property.
 */
using System;
using System.Data.SqlTypes;

namespace Mimetia.Core
{
    /// <summary>
    /// VIP企业信息类
    /// </summary>
    public class VipCompanyInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public VipCompanyInfo() { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="vipId">VIP企业ID</param>
        /// <param name="typeId">VIP类型ID</param>
        /// <param name="userName">登陆用户名</param>
        /// <param name="userPass">登陆密码</param>
        /// <param name="companyName">企业名称</param>
        /// <param name="addr">地址</param>
        /// <param name="post">邮编</param>
        /// <param name="linkMan">联系人姓名</param>
        /// <param name="tel">联系电话</param>
        /// <param name="fax">传真号码</param>
        /// <param name="email">Email</param>
        /// <param name="url">公司主页</param>
        /// <param name="logoPath">公司LOGO</param>
        /// <param name="jobInfo">招聘信息HTML</param>
        /// <param name="intro">公司简介HTML</param>
        /// <param name="note">备注</param>
        /// <param name="hits">访问次数</param>
        /// <param name="isPass">是否审核通过</param>
        /// <param name="isTj">是否推荐</param>
        /// <param name="isAllowModify">是否允许修改招聘信息</param>
        /// <param name="applyTime">申请时间</param>
        /// <param name="loginNum">登陆次数</param>
        /// <param name="maxZjNum">最大中介用户数</param>
        /// <param name="maxGrNum">最大个人用户数</param>
        /// <param name="lastLoginTime">最后登陆时间</param>
        /// <param name="isEnabledForum">是否允许发布论坛信息</param>
        public VipCompanyInfo(int vipId, byte typeId, string userName, string userPass, string companyName, string addr, string post, string linkMan, string tel, string fax, string email, string url, string logoPath, string jobInfo, string intro, string note, int hits, byte isPass, byte isTj, byte isAllowModify, DateTime applyTime, int loginNum, int maxZjNum, int maxGrNum, DateTime lastLoginTime, byte isEnabledForum)
        {
            // Initializers run before this body, so passing null for post, fax, url, logoPath,
            // jobInfo, intro or note replaces their empty-string defaults with null.
            this.VipId = vipId;
            this.TypeId = typeId;
            this.UserName = userName;
            // userPass is stored exactly as passed in, with no transformation.
            this.UserPass = userPass;
            this.CompanyName = companyName;
            this.Addr = addr;
            this.Post = post;
            this.LinkMan = linkMan;
            this.Tel = tel;
            this.Fax = fax;
            this.Email = email;
            this.Url = url;
            this.LogoPath = logoPath;
            this.JobInfo = jobInfo;
            this.Intro = intro;
            this.Note = note;
            // hits, loginNum and the two maximum counts are copied as they are; nothing here
            // increments them or checks them against each other.
            this.Hits = hits;
            // isPass, isTj, isAllowModify and isEnabledForum arrive as bytes and are copied
            // without range checks.
            this.IsPass = isPass;
            this.IsTj = isTj;
            this.IsAllowModify = isAllowModify;
            // applyTime and lastLoginTime replace the creation-time defaults, so a record built
            // this way no longer carries DateTime.Now.
            this.ApplyTime = applyTime;
            this.LoginNum = loginNum;
            this.MaxZjNum = maxZjNum;
            this.MaxGrNum = maxGrNum;
            this.LastLoginTime = lastLoginTime;
            this.IsEnabledForum = isEnabledForum;
        }
        /// <summary>
        /// Defaults to 0 when the parameterless constructor is used.
        /// </summary>
        private int m_VipId; //VIP企业ID
        /// <summary>
        /// VIP企业ID
        /// </summary>
        public int VipId
        {
            get { return m_VipId; }
            set { m_VipId = value; }
        }
        /// <summary>
        /// TypeId is a byte, so only 0 to 255 fit; it defaults to 0.
        /// </summary>
        private byte m_TypeId; //VIP类型ID
        /// <summary>
        /// VIP类型ID
        /// </summary>
        public byte TypeId
        {
            get { return m_TypeId; }
            set { m_TypeId = value; }
        }
        /// <summary>
        /// UserName and UserPass have no initializer and stay null until set.
        /// </summary>
        private string m_UserName; //登陆用户名
        /// <summary>
        /// 登陆用户名
        /// </summary>
        public string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }
        private string m_UserPass; //登陆密码
        /// <summary>
        /// 登陆密码
        /// </summary>
        public string UserPass
        {
            get { return m_UserPass; }
            set { m_UserPass = value; }
        }
        private string m_CompanyName; //企业名称
        /// <summary>
        /// 企业名称
        /// </summary>
        public string CompanyName
        {
            get { return m_CompanyName; }
            set { m_CompanyName = value; }
        }
        private string m_Addr; //地址
        /// <summary>
        /// 地址
        /// </summary>
        public string Addr
        {
            get { return m_Addr; }
            set { m_Addr = value; }
        }
        /// <summary>
        /// Post starts as an empty string rather than null, so reading it after the parameterless
        /// constructor gives "".
        /// </summary>
        private string m_Post = ""; //邮编
        /// <summary>
        /// 邮编
        /// </summary>
        public string Post
        {
            get { return m_Post; }
            set { m_Post = value; }
        }
        private string m_LinkMan; //联系人姓名
        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string LinkMan
        {
            get { return m_LinkMan; }
            set { m_LinkMan = value; }
        }
        /// <summary>
        /// Tel has no initializer, unlike Fax below, so it is null until set.
        /// </summary>
        private string m_Tel; //联系电话
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Tel
        {
            get { return m_Tel; }
            set { m_Tel = value; }
        }
        /// <summary>
        /// Fax, like Post, Url and LogoPath, defaults to an empty string.
        /// </summary>
        private string m_Fax = ""; //传真号码		
        /// <summary>
        /// 传真号码		
        /// </summary>
        public string Fax
        {
            get { return m_Fax; }
            set { m_Fax = value; }
        }
        private string m_Email; //Email
        /// <summary>
        /// Email
        /// </summary>
        public string Email
        {
            get { return m_Email; }
            set { m_Email = value; }
        }
        private string m_Url = ""; //公司主页		
        /// <summary>
        /// 公司主页		
        /// </summary>
        public string Url
        {
            get { return m_Url; }
            set { m_Url = value; }
        }
        private string m_LogoPath = ""; //公司LOGO		
        /// <summary>
        /// 公司LOGO		
        /// </summary>
        public string LogoPath
        {
            get { return m_LogoPath; }
            set { m_LogoPath = value; }
        }
        /// <summary>
        /// Logo2Path is not a constructor argument, so it stays an empty string after either
        /// constructor until the property is set.
        /// </summary>
        private string m_Logo2Path = "";
        public string Logo2Path
        {
            get { return m_Logo2Path; }
            set { m_Logo2Path = value; }
        }
        /// <summary>
        /// JobInfo and Intro default to empty strings and are stored verbatim.
        /// </summary>
        private string m_JobInfo = ""; //招聘信息HTML		
        /// <summary>
        /// 招聘信息HTML		
        /// </summary>
        public string JobInfo
        {
            get { return m_JobInfo; }
            set { m_JobInfo = value; }
        }
        private string m_Intro = ""; //公司简介HTML		
        /// <summary>
        /// 公司简介HTML		
        /// </summary>
        public string Intro
        {
            get { return m_Intro; }
            set { m_Intro = value; }
        }
        /// <summary>
        /// Note also defaults to an empty string.
        /// </summary>
        private string m_Note = ""; //备注		
        /// <summary>
        /// 备注		
        /// </summary>
        public string Note
        {
            get { return m_Note; }
            set { m_Note = value; }
        }
        /// <summary>
        /// Hits starts at 0, and no member here increments it.
        /// </summary>
        private int m_Hits; //访问次数
        /// <summary>
        /// 访问次数
        /// </summary>
        public int Hits
        {
            get { return m_Hits; }
            set { m_Hits = value; }
        }
        /// <summary>
        /// IsPass and IsTj are byte flags that default to 0; the class does not limit them to 0 or
        /// 1.
        /// </summary>
        private byte m_IsPass; //是否审核通过	
        /// <summary>
        /// 是否审核通过	
        /// </summary>
        public byte IsPass
        {
            get { return m_IsPass; }
            set { m_IsPass = value; }
        }
        private byte m_IsTj; //是否推荐
        /// <summary>
        /// 是否推荐
        /// </summary>
        public byte IsTj
        {
            get { return m_IsTj; }
            set { m_IsTj = value; }
        }
        /// <summary>
        /// IsAllowModify is the only byte flag that defaults to 1.
        /// </summary>
        private byte m_IsAllowModify = 1; //是否允许修改招聘信息
        /// <summary>
        /// 是否允许修改招聘信息
        /// </summary>
        public byte IsAllowModify
        {
            get { return m_IsAllowModify; }
            set { m_IsAllowModify = value; }
        }
        /// <summary>
        /// ApplyTime defaults to the local clock at object creation.
        /// </summary>
        private DateTime m_ApplyTime = DateTime.Now; //申请时间
        /// <summary>
        /// 申请时间		
        /// </summary>
        public DateTime ApplyTime
        {
            get { return m_ApplyTime; }
            set { m_ApplyTime = value; }
        }
        /// <summary>
        /// LoginNum starts at 0 and changes only through its setter.
        /// </summary>
        private int m_LoginNum; //登陆次数
        /// <summary>
        /// 登陆次数		
        /// </summary>
        public int LoginNum
        {
            get { return m_LoginNum; }
            set { m_LoginNum = value; }
        }
        /// <summary>
        /// MaxZjNum and MaxGrNum are plain ints that default to 0; no check keeps them
        /// non-negative.
        /// </summary>
        private int m_MaxZjNum; //最大中介用户数
        /// <summary>
        /// 最大中介用户数
        /// </summary>
        public int MaxZjNum
        {
            get { return m_MaxZjNum; }
            set { m_MaxZjNum = value; }
        }
        private int m_MaxGrNum; //最大个人用户数		
        /// <summary>
        /// 最大个人用户数		
        /// </summary>
        public int MaxGrNum
        {
            get { return m_MaxGrNum; }
            set { m_MaxGrNum = value; }
        }
        /// <summary>
        /// LastLoginTime also defaults to creation time, so a fresh object holds that moment here
        /// even if no login has been recorded.
        /// </summary>
        private DateTime m_LastLoginTime = DateTime.Now; //最后登陆时间
        /// <summary>
        /// 最后登陆时间
        /// </summary>
        public DateTime LastLoginTime
        {
            get { return m_LastLoginTime; }
            set { m_LastLoginTime = value; }
        }
        /// <summary>
        /// IsEnabledForum defaults to 0, unlike IsAllowModify.
        /// </summary>
        private byte m_IsEnabledForum; //是否允许发布论坛信息		
        /// <summary>
        /// 是否允许发布论坛信息		
        /// </summary>
        public byte IsEnabledForum
        {
            get { return m_IsEnabledForum; }
            set { m_IsEnabledForum = value; }
        }
    }

}
