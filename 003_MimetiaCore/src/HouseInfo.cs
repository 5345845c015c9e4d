/*
 * Holds one listing record as a plain data object: every value lives in a private field behind a
 * get/set property with no checks. Instances come from one of two constructors. The parameterless
 * one keeps the field initializers: Type 1, UserID 10, IsAgency 1, Expire 7 and AddTime set at
 * creation. The full constructor overwrites every field with the given arguments. Nothing here
 * reads or writes a database; other code fills and reads the properties.
 */
using System;

namespace Mimetia.Core
{
    #region HouseInfo

    /// <summary>
    /// 应用场景：房源信息应用类
    /// </summary>
    public class HouseInfo
    {
        #region CODE

        /// <summary>
        /// 构 造 器
        /// </summary>
        public HouseInfo()
        { }

        /// <summary>
        /// 构 造 器
        /// </summary>
        /// <param name="iD">ID</param>
        /// <param name="type">Type</param>
        /// <param name="userID">UserID</param>
        /// <param name="vipID">VipID</param>
        /// <param name="areaID">AreaID</param>
        /// <param name="htID">HtID</param>
        /// <param name="isAgency">IsAgency</param>
        /// <param name="addr">Addr</param>
        /// <param name="square">Square</param>
        /// <param name="price">Price</param>
        /// <param name="direction">Direction</param>
        /// <param name="floor1">Floor1</param>
        /// <param name="floor2">Floor2</param>
        /// <param name="fYHX">FYHX</param>
        /// <param name="zXQK">ZXQK</param>
        /// <param name="jCSS">JCSS</param>
        /// <param name="pTSS">PTSS</param>
        /// <param name="jTQK">JTQK</param>
        /// <param name="other">Other</param>
        /// <param name="linkMan">LinkMan</param>
        /// <param name="tel1">Tel1</param>
        /// <param name="tel2">Tel2</param>
        /// <param name="email">Email</param>
        /// <param name="expire">Expire</param>
        /// <param name="addTime">AddTime</param>
        /// <param name="IpAddr">IpAddr</param>
        /// <param name="ImageUrl">ImageUrl</param>
        /// <param name="ImageState">ImageState</param>
        /// <param name="state">State</param>
        public HouseInfo(int iD, byte type, int userID, int vipID, int areaID, int htID, byte isAgency, string addr, int square, int price, string direction, byte floor1, byte floor2, string fYHX, string zXQK, string jCSS, string pTSS, string jTQK, string other, string linkMan, string tel1, string tel2, string email, byte expire, DateTime addTime, string IpAddr, string ImageUrl, int ImageState, string state)
        {
            // Field initializers have already run before this body, so each assignment below
            // replaces a default; passing 0 for expire, for example, stores 0 rather than keeping
            // 7.
            this.ID = iD;
            this.Type = type;
            this.UserID = userID;
            this.VipID = vipID;
            this.AreaID = areaID;
            this.HtID = htID;
            this.IsAgency = isAgency;
            this.Addr = addr;
            // The int arguments square and price widen implicitly to the float properties; not
            // every int above 16,777,216 fits a float exactly, so 16,777,217 is stored as
            // 16,777,216.
            this.Square = square;
            this.Price = price;
            this.Direction = direction;
            // floor1 and floor2 arrive as byte (0 to 255) but are stored as int, so setting the
            // properties directly accepts values outside that range.
            this.Floor1 = floor1;
            this.Floor2 = floor2;
            this.FYHX = fYHX;
            this.ZXQK = zXQK;
            this.JCSS = jCSS;
            this.PTSS = pTSS;
            this.JTQK = jTQK;
            this.Other = other;
            this.LinkMan = linkMan;
            this.Tel1 = tel1;
            this.Tel2 = tel2;
            this.Email = email;
            this.Expire = expire;
            // State is assigned out of parameter order; this has no effect, because each line sets
            // an independent field.
            this.State = state;
            this.AddTime = addTime;
            // These three parameters share the property names exactly, so the this. prefix is what
            // selects the property; without it each line would assign the parameter to itself and
            // leave the property at its default.
            this.IpAddr = IpAddr;
            this.ImageUrl = ImageUrl;
            this.ImageState = ImageState;
        }

        #endregion Code

        /// <summary>
        /// ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// ID has no initializer, so it stays 0 until set.
        /// </summary>
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }

        /// <summary>
        /// Type
        /// </summary>
        private byte m_Type = 1;

        /// <summary>
        /// Type starts at 1 when the parameterless constructor is used.
        /// </summary>
        public byte Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }

        /// <summary>
        /// UserID
        /// </summary>
        private int m_UserID = 10;

        /// <summary>
        /// UserID defaults to 10 rather than 0 on the parameterless path, so a record built without
        /// setting it carries that value.
        /// </summary>
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }

        /// <summary>
        /// VipID
        /// </summary>
        private int m_VipID;

        public int VipID
        {
            set { m_VipID = value; }
            get { return m_VipID; }
        }

        /// <summary>
        /// AreaID
        /// </summary>
        private int m_AreaID;

        public int AreaID
        {
            set { m_AreaID = value; }
            get { return m_AreaID; }
        }

        /// <summary>
        /// HtID
        /// </summary>
        private int m_HtID;

        public int HtID
        {
            set { m_HtID = value; }
            get { return m_HtID; }
        }

        /// <summary>
        /// IsAgency
        /// </summary>
        private byte m_IsAgency = 1;

        /// <summary>
        /// IsAgency starts at 1; like Type it is a byte, so only 0 to 255 fit.
        /// </summary>
        public byte IsAgency
        {
            set { m_IsAgency = value; }
            get { return m_IsAgency; }
        }

        /// <summary>
        /// Addr
        /// </summary>
        private string m_Addr;

        /// <summary>
        /// Addr and the other string properties below start as null unless set, and no trimming or
        /// length check is applied.
        /// </summary>
        public string Addr
        {
            set { m_Addr = value; }
            get { return m_Addr; }
        }

        /// <summary>
        /// Square
        /// </summary>
        private float m_Square;

        /// <summary>
        /// Square and Price are float, while the full constructor takes int for both; fractional
        /// values can only come in through these setters.
        /// </summary>
        public float Square
        {
            set { m_Square = value; }
            get { return m_Square; }
        }

        /// <summary>
        /// Price
        /// </summary>
        private float m_Price;

        public float Price
        {
            set { m_Price = value; }
            get { return m_Price; }
        }

        /// <summary>
        /// Direction
        /// </summary>
        private string m_Direction;

        public string Direction
        {
            set { m_Direction = value; }
            get { return m_Direction; }
        }

        /// <summary>
        /// Floor1
        /// </summary>
        private int m_Floor1;

        public int Floor1
        {
            set { m_Floor1 = value; }
            get { return m_Floor1; }
        }

        /// <summary>
        /// Floor2
        /// </summary>
        private int m_Floor2;

        public int Floor2
        {
            set { m_Floor2 = value; }
            get { return m_Floor2; }
        }

        /// <summary>
        /// FYHX
        /// </summary>
        private string m_FYHX;

        /// <summary>
        /// FYHX through JTQK are stored exactly as given; this class neither validates nor
        /// interprets their contents.
        /// </summary>
        public string FYHX
        {
            set { m_FYHX = value; }
            get { return m_FYHX; }
        }

        /// <summary>
        /// ZXQK
        /// </summary>
        private string m_ZXQK;

        public string ZXQK
        {
            set { m_ZXQK = value; }
            get { return m_ZXQK; }
        }

        /// <summary>
        /// JCSS
        /// </summary>
        private string m_JCSS;

        public string JCSS
        {
            set { m_JCSS = value; }
            get { return m_JCSS; }
        }

        /// <summary>
        /// PTSS
        /// </summary>
        private string m_PTSS;

        public string PTSS
        {
            set { m_PTSS = value; }
            get { return m_PTSS; }
        }

        /// <summary>
        /// JTQK
        /// </summary>
        private string m_JTQK;

        public string JTQK
        {
            set { m_JTQK = value; }
            get { return m_JTQK; }
        }

        /// <summary>
        /// Other
        /// </summary>
        private string m_Other;

        public string Other
        {
            set { m_Other = value; }
            get { return m_Other; }
        }

        /// <summary>
        /// LinkMan
        /// </summary>
        private string m_LinkMan;

        public string LinkMan
        {
            set { m_LinkMan = value; }
            get { return m_LinkMan; }
        }

        /// <summary>
        /// Tel1
        /// </summary>
        private string m_Tel1;

        /// <summary>
        /// Tel1 and Tel2 are separate free-text fields with no format check.
        /// </summary>
        public string Tel1
        {
            set { m_Tel1 = value; }
            get { return m_Tel1; }
        }

        /// <summary>
        /// Tel2
        /// </summary>
        private string m_Tel2;

        public string Tel2
        {
            set { m_Tel2 = value; }
            get { return m_Tel2; }
        }

        /// <summary>
        /// Email
        /// </summary>
        private string m_Email;

        public string Email
        {
            set { m_Email = value; }
            get { return m_Email; }
        }

        /// <summary>
        /// Expire
        /// </summary>
        private byte m_Expire = 7;

        /// <summary>
        /// Expire defaults to 7 on the parameterless path; as a byte it holds only 0 to 255.
        /// </summary>
        public byte Expire
        {
            set { m_Expire = value; }
            get { return m_Expire; }
        }

        /// <summary>
        /// State
        /// </summary>
        private string m_State;

        /// <summary>
        /// State is a free string with no initializer, so it is null until set.
        /// </summary>
        public string State
        {
            set { m_State = value; }
            get { return m_State; }
        }

        /// <summary>
        /// AddTime
        /// </summary>
        private DateTime m_AddTime =System.DateTime.Now;

        /// <summary>
        /// AddTime defaults to DateTime.Now, the local clock at the moment the object is created,
        /// not when it is stored; the full constructor replaces it with addTime.
        /// </summary>
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }

        /// <summary>
        /// IpAddr
        /// </summary>
        private string m_IpAddr;

        /// <summary>
        /// IpAddr and ImageUrl are free strings that stay null until set.
        /// </summary>
        public string IpAddr
        {
            set { m_IpAddr = value; }
            get { return m_IpAddr; }
        }

        /// <summary>
        /// ImageUrl
        /// </summary>
        private string m_ImageUrl;

        public string ImageUrl
        {
            set { m_ImageUrl = value; }
            get { return m_ImageUrl; }
        }

        /// <summary>
        /// ImageState
        /// </summary>
        private int m_ImageState;

        /// <summary>
        /// ImageState is an int that defaults to 0; the class attaches no meaning to its values.
        /// </summary>
        public int ImageState
        {
            set { m_ImageState = value; }
            get { return m_ImageState; }
        }

        #endregion Model
    }
}
