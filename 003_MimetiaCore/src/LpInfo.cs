/*
 * Carries one property-development listing as a plain data object: location, sizes, prices, dates,
 * status, contacts, images, display type, rating totals and hit count. Every member is a private
 * field paired with a pass-through property, so reading and writing never validate, convert or
 * compute anything. The parameterless constructor leaves the field initializers in place, and the
 * long constructor copies its arguments in through the property setters. Consumers should expect
 * some string properties to be null and others empty on an instance built with the parameterless
 * constructor.
 */
using System;

namespace Mimetia.Core
{
    public class LpInfo
    {
        #region 属性变量

        /// <summary>
        /// 楼盘编号
        /// </summary>
        private int m_LpID=0;
        /// <summary>
        /// 会员Id
        /// </summary>
        private int m_VipId=0;
        /// <summary>
        /// 地区编号
        /// </summary>
        private int m_AreaID;
        /// <summary>
        /// 物业类型
        /// </summary>
        private string m_Ht_NameList;
        /// <summary>
        /// 楼盘名称
        /// </summary>
        private string m_LpName="";
        /// <summary>
        /// 楼盘地址
        /// </summary>
        private string m_Addr;
        /// <summary>
        /// 占地面积
        /// </summary>
        private string m_Square="";
        /// <summary>
        /// 绿化率
        /// </summary>
        private string m_Lhl="";
        /// <summary>
        /// 总建面积
        /// </summary>
        private string m_Jzxs="";
        /// <summary>
        /// 建筑年代
        /// </summary>
        private string m_Age="";
        /// <summary>
        /// 参考均价
        /// </summary>
        private int m_AvgPrice;
        /// <summary>
        /// 装修标准
        /// </summary>
        private string m_Zxbz="";
        /// <summary>
        /// 户型面积
        /// </summary>
        private string m_Hxmzfw="";
        /// <summary>
        /// 入市时间
        /// </summary>
        private DateTime m_IntoTime=DateTime.Now;
        /// <summary>
        /// 开盘时间
        /// </summary>
        private DateTime m_SellTime=DateTime.Now;
        /// <summary>
        /// 目前状态
        /// </summary>
        private string m_Lpzt="";
        /// <summary>
        /// 供暖方式
        /// </summary>
        private string m_HeatType="";
        /// <summary>
        /// 物业费
        /// </summary>
        private string m_Wyf="";
        /// <summary>
        /// 交通情况
        /// </summary>
        private string m_Jtqk="";
        /// <summary>
        /// 配套设施
        /// </summary>
        private string m_Ptss="";
        /// <summary>
        /// 开发商
        /// </summary>
        private string m_Developer="";
        /// <summary>
        /// 付款方式
        /// </summary>
        private string m_PayType="";
        /// <summary>
        /// 销售电话
        /// </summary>
        private string m_Tel;
        /// <summary>
        /// 楼盘简介
        /// </summary>
        private string m_Intro="";
        /// <summary>
        /// 位置图
        /// </summary>
        private string m_LpWjImage="";
        /// <summary>
        /// 交通图
        /// </summary>
        private string m_LpJtImage="";
        /// <summary>
        /// 显示类型 (默认0 置顶1 推荐2 特惠3)
        /// </summary>
        private byte m_LpShowType = 0;
        /// <summary>
        /// 总评分
        /// </summary>
        private double m_LpScore = 0;
        /// <summary>
        /// 参与评分总人数
        /// </summary>
        private int m_LpAddScoreNum = 0;
        /// <summary>
        /// 总访问次数
        /// </summary>
        private int m_Hits = 0;
        /// <summary>
        /// 添加时间
        /// </summary>
        private DateTime m_AddTime = DateTime.Now;
        #endregion

        #region 属性定义

        /// <summary>
        /// Backed by a field initialized to 0, as is VipId; both stay 0 until a caller or the long
        /// constructor assigns them.
        /// </summary>
        public int LpID
        {
            get { return m_LpID; }
            set { m_LpID = value; }
        }
        public int VipId
        {
            get { return m_VipId; }
            set { m_VipId = value; }
        }
        /// <summary>
        /// AreaID and AvgPrice have no initializer, so they default to 0.
        /// </summary>
        public int AreaID
        {
            get { return m_AreaID; }
            set { m_AreaID = value; }
        }
        /// <summary>
        /// Ht_NameList, Addr and Tel are the only string properties whose fields have no
        /// initializer, so they return null, not an empty string, after the parameterless
        /// constructor; check for null before calling string methods on them.
        /// </summary>
        public string Ht_NameList
        {
            get { return m_Ht_NameList; }
            set { m_Ht_NameList = value; }
        }
        public string LpName
        {
            get { return m_LpName; }
            set { m_LpName = value; }
        }
        public string Addr
        {
            get { return m_Addr; }
            set { m_Addr = value; }
        }
        /// <summary>
        /// Square and most descriptive properties are plain strings, so units and number formats
        /// are whatever the caller stored; nothing here parses them.
        /// </summary>
        public string Square
        {
            get { return m_Square; }
            set { m_Square = value; }
        }
        public string Lhl
        {
            get { return m_Lhl; }
            set { m_Lhl = value; }
        }
        public string Jzxs
        {
            get { return m_Jzxs; }
            set { m_Jzxs = value; }
        }
        public string Age
        {
            get { return m_Age; }
            set { m_Age = value; }
        }
        /// <summary>
        /// Held as an int, unlike the string-typed figures around it.
        /// </summary>
        public int AvgPrice
        {
            get { return m_AvgPrice; }
            set { m_AvgPrice = value; }
        }
        public string Zxbz
        {
            get { return m_Zxbz; }
            set { m_Zxbz = value; }
        }
        public string Hxmzfw
        {
            get { return m_Hxmzfw; }
            set { m_Hxmzfw = value; }
        }
        /// <summary>
        /// IntoTime, SellTime and AddTime default to the moment the instance was constructed, not
        /// to DateTime.MinValue, so an unset date cannot be told apart from a real one equal to the
        /// creation time.
        /// </summary>
        public DateTime IntoTime
        {
            get { return m_IntoTime; }
            set { m_IntoTime = value; }
        }
        public DateTime SellTime
        {
            get { return m_SellTime; }
            set { m_SellTime = value; }
        }
        public string Lpzt
        {
            get { return m_Lpzt; }
            set { m_Lpzt = value; }
        }
        public string HeatType
        {
            get { return m_HeatType; }
            set { m_HeatType = value; }
        }
        public string Wyf
        {
            get { return m_Wyf; }
            set { m_Wyf = value; }
        }
        public string Jtqk
        {
            get { return m_Jtqk; }
            set { m_Jtqk = value; }
        }
        public string Ptss
        {
            get { return m_Ptss; }
            set { m_Ptss = value; }
        }
        public string Developer
        {
            get { return m_Developer; }
            set { m_Developer = value; }
        }
        public string PayType
        {
            get { return m_PayType; }
            set { m_PayType = value; }
        }
        public string Tel
        {
            get { return m_Tel; }
            set { m_Tel =value; }
        }
        public string Intro
        {
            get { return m_Intro; }
            set { m_Intro = value; }
        }
        /// <summary>
        /// Stores the value exactly as given, as does LpJtImage; no format checking happens here.
        /// </summary>
        public string LpWjImage
        {
            get { return m_LpWjImage; }
            set { m_LpWjImage = value; }
        }
        public string LpJtImage
        {
            get { return m_LpJtImage; }
            set { m_LpJtImage = value; }
        }

        /// <summary>
        /// The setter accepts any byte 0–255; only the values listed on the field's comment carry
        /// meaning, and nothing here enforces that range.
        /// </summary>
        public byte LpShowType
        {
            get { return m_LpShowType; }
            set { m_LpShowType = value; }
        }

        /// <summary>
        /// LpScore and LpAddScoreNum are stored independently; nothing here keeps them in step or
        /// derives a value from them, so a caller dividing one by the other must handle an
        /// LpAddScoreNum of 0.
        /// </summary>
        public double LpScore
        {
            get { return m_LpScore; }
            set { m_LpScore = value; }
        }

        public int LpAddScoreNum
        {
            get { return m_LpAddScoreNum; }
            set { m_LpAddScoreNum = value; }
        }

        /// <summary>
        /// Starts at 0 and changes only when assigned; no member here increments it.
        /// </summary>
        public int Hits
        {
            get { return m_Hits; }
            set { m_Hits = value; }
        }

        public DateTime AddTime
        {
            get { return m_AddTime; }
            set { m_AddTime = value; }
        }

        #endregion

        /// <summary>
        /// Leaves every field at its initializer or its type default.
        /// </summary>
        public LpInfo()
        { 
        }

        /// <summary>
        /// Assigns through the public setters, so each value lands in the same field its getter
        /// reads; arguments are stored as given, e.g. a null addr stays null and an lpShowType of 9
        /// is kept.
        /// </summary>
        public LpInfo(int lpID, int vipId, int cityID, int areaID, string ht_NameList, string lpName, string addr, string square, string lhl, string jzxs, string ld, string rjl, string cjdw, string age, int startPrice, int avgPrice, int topPrice, string zxbz, string hxmzfw, string ytxs, DateTime intoTime, DateTime buildTime, DateTime sellTime, string lpzt, string heatType, byte isElevator, string saleID, string txrzs, string yxrzs, string wygs, string wyf, string xq, string jtqk, string ptss, string developer, string payType, string tel, string intro, string basicParm, string lpWjImage, string lpJtImage, byte lpShowType, double lpScore, int lpAddScoreNum, int hits, DateTime addTime)
        {
            this.LpID = lpID;
            this.VipId = vipId;
            this.AreaID = areaID;
            this.Ht_NameList = ht_NameList;
            this.LpName = lpName;
            this.Addr = addr;
            this.Square = square;
            this.Lhl = lhl;
            this.Jzxs = jzxs;
            this.Age = age;
            this.AvgPrice = avgPrice;
            this.Zxbz = zxbz;
            this.Hxmzfw = hxmzfw;
            this.IntoTime = intoTime;
            this.SellTime = sellTime;
            this.Lpzt = lpzt;
            this.HeatType = heatType;
            this.Wyf = wyf;
            this.Jtqk = jtqk;
            this.Ptss = ptss;
            this.Developer = developer;
            this.PayType = payType;
            this.Tel = tel;
            this.Intro = intro;
            this.LpWjImage = lpWjImage;
            this.LpJtImage = lpJtImage;
            this.LpShowType = lpShowType;
            this.LpScore = lpScore;
            this.LpAddScoreNum = lpAddScoreNum;
            this.Hits = hits;
            this.AddTime = addTime;
        }
    }
}
