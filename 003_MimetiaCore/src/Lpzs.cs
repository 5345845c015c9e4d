/*
 * Data access for property listings in mfzf_lp, their photos in mfzf_LpPhoto, and vip photos and
 * logos. Every method is static: it builds a query, passes it to AccessHelper, and returns a
 * DataTable, a scalar, an LpInfo or ExecuteNonQuery's result. Ids that arrive as strings go
 * through Convert.ToInt32 before they are placed in SQL text. Free text goes in as OLE DB
 * parameters, which bind by position, so the placeholder order in AddLpInfo and UpdateLpInfo must
 * match CreateLpParams. The private helpers at the end parse id lists, numbers and TOP clauses.
 */
using System;
using System.Data;
using System.Globalization;

namespace Mimetia.Core
{
    /// <summary>
    /// 楼盘 类摘要。
    /// </summary>
    public class Lpzs
    {
        public Lpzs()
        {
        }

        #region 楼盘图片 根据图片 url 返回 url 或者空图片
        /// <summary>
        /// 楼盘图片
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetImage(object url)
        {
            // url.ToString() on DBNull.Value yields an empty string, so a NULL column shows
            // NoPhoto.gif; a null reference throws instead.
            if (url.ToString() == "")
            {
                return "NoPhoto.gif";
            }
            else
            {
                return url.ToString();
            }
        }
        #endregion

        #region 添加楼盘评分

        /// <summary>
        /// 添加楼盘评分
        /// </summary>
        /// <param name="Lp_ID"></param>
        /// <param name="jg"></param>
        /// <param name="jt"></param>
        /// <param name="hj"></param>
        /// <param name="hx"></param>
        /// <param name="wy"></param>
        /// <param name="zl"></param>
        /// <param name="IpAddr"></param>
        /// <returns></returns>
        public static DataTable AddLpScore(int Lp_ID, string jg, string jt, string hj, string hx, string wy, string zl, string IpAddr)
        {
            // OLE DB matches parameters by position, not by their @ names, so this order must
            // follow the AddLpScore procedure's parameter order.
            System.Data.OleDb.OleDbParameter[] parm = new System.Data.OleDb.OleDbParameter[]{
					   new System.Data.OleDb.OleDbParameter("@Lp_ID",System.Data.OleDb.OleDbType.Integer),
					   new System.Data.OleDb.OleDbParameter("@jg",System.Data.OleDb.OleDbType.Integer),
					   new System.Data.OleDb.OleDbParameter("@jt",System.Data.OleDb.OleDbType.Integer),
					   new System.Data.OleDb.OleDbParameter("@hj",System.Data.OleDb.OleDbType.Integer),
					   new System.Data.OleDb.OleDbParameter("@hx",System.Data.OleDb.OleDbType.Integer),
                       new System.Data.OleDb.OleDbParameter("@wy",System.Data.OleDb.OleDbType.Integer),
					   new System.Data.OleDb.OleDbParameter("@zl",System.Data.OleDb.OleDbType.Integer),
					   new System.Data.OleDb.OleDbParameter("@IpAddr",System.Data.OleDb.OleDbType.Char,20)
                                      };
            parm[0].Value = Lp_ID;
            // Each score string is parsed before the call: null becomes 0, and non-numeric text
            // throws FormatException before the procedure runs.
            parm[1].Value = Convert.ToInt32(jg);
            parm[2].Value = Convert.ToInt32(jt);
            parm[3].Value = Convert.ToInt32(hj);
            parm[4].Value = Convert.ToInt32(hx);
            parm[5].Value = Convert.ToInt32(wy);
            parm[6].Value = Convert.ToInt32(zl);
            // Sent as a fixed-length Char of 20 characters.
            parm[7].Value = IpAddr;

            // The procedure's first result set is returned; if it yields none, callers get null
            // rather than an empty table.
            DataSet ds = AccessHelper.ExecuteDataset(AccessHelper.CONN_STRING_ACCESS, CommandType.StoredProcedure, "AddLpScore", parm);
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else
            {
                return null;
            }
        }

        #endregion 添加楼盘评分 end


        #region 获取楼盘信息
        /// <summary>
        /// 获取楼盘信息
        /// </summary>
        /// <param name="lpID"></param>
        /// <returns></returns>
        public static LpInfo GetLpInfoById(string lpID)
        {
            // -1 is the value the two-argument overload reads as "no owner filter".
            return GetLpInfoById(lpID, -1);
        }
        #endregion

        #region 根据楼盘ID和所属置业顾问ID获取楼盘信息
        /// <summary>
        /// 取得楼盘信息
        /// </summary>
        /// <param name="lpID"></param>
        /// <param name="vipId"></param>
        /// <returns></returns>
        public static LpInfo GetLpInfoById(string lpID, int vipId)
        {
            LpInfo entity = null;
            string strSQL = "";
            // Any value other than -1 adds a VipId condition, so a listing owned by another vip
            // yields null, just like a missing one.
            if (vipId == -1)
            {
                // lpID is parsed first, so a non-numeric id throws FormatException before any
                // query runs.
                strSQL = "SELECT * FROM mfzf_lp WHERE Lp_ID=" + Convert.ToInt32(lpID);
            }
            else
            {
                strSQL = "SELECT * FROM mfzf_lp WHERE Lp_ID=" + Convert.ToInt32(lpID) + " And VipId=" + vipId;
            }
            using (System.Data.OleDb.OleDbDataReader objDr = AccessHelper.ExecuteReader(strSQL))
            {
                // Only the first matching row is read; when no row matches, entity stays null and
                // null is returned.
                if (objDr.Read())
                {
                    entity = new LpInfo();
                    // LpID is taken from the argument, which equals the row's value because the
                    // query filtered on it.
                    entity.LpID = Convert.ToInt32(lpID);
                    // These direct casts require exact column types and non-NULL values. A NULL
                    // column, or a Short column unboxed as int, throws InvalidCastException, and
                    // no entity is returned.
                    entity.VipId = (int)objDr["VipId"];
                    entity.AreaID = (int)objDr["Area_ID"];
                    entity.Ht_NameList = (string)objDr["Ht_NameList"];
                    entity.LpName = (string)objDr["LpName"];
                    entity.Addr = (string)objDr["Addr"];
                    entity.Square = (string)objDr["Square"];
                    entity.Lhl = (string)objDr["lhl"];
                    entity.Jzxs = (string)objDr["jzxs"];
                    entity.Age = (string)objDr["Age"];
                    entity.AvgPrice = (int)objDr["AvgPrice"];
                    entity.Zxbz = (string)objDr["zxbz"];
                    entity.Hxmzfw = (string)objDr["hxmzfw"];
                    entity.IntoTime = (DateTime)objDr["IntoTime"];
                    entity.SellTime = (DateTime)objDr["SellTime"];
                    entity.Lpzt = (string)objDr["lpzt"];
                    entity.HeatType = (string)objDr["HeatType"];
                    entity.Wyf = (string)objDr["wyf"];
                    entity.Jtqk = (string)objDr["jtqk"];
                    entity.Ptss = (string)objDr["ptss"];
                    entity.Developer = (string)objDr["Developer"];
                    entity.PayType = (string)objDr["PayType"];
                    entity.Tel = (string)objDr["Tel"];
                    entity.Intro = (string)objDr["Intro"];
                    entity.LpWjImage = (string)objDr["LpWjImage"];
                    entity.LpJtImage = (string)objDr["LpJtImage"];
                    // The column must come back as a byte; SetLpShowType writes 0, 1 or 2 here.
                    entity.LpShowType = (byte)objDr["LpShowType"];
                    entity.LpScore = (double)objDr["LpScore"];
                    entity.LpAddScoreNum = (int)objDr["LpAddScoreNum"];
                    entity.Hits = (int)objDr["Hits"];
                }
                objDr.Close();
            }
            return entity;
        }
        #endregion
        /// <summary>
        ///楼盘浏览
        /// </summary>
        /// <param name="Lp_ID"></param>
        public static void LpHits(string Lp_ID)
        {
            string strSQL = "";
            // Hits is incremented inside the UPDATE, so the current count is never read first.
            strSQL = "UPDATE mfzf_lp SET Hits=Hits+1 WHERE (Lp_ID = " + Convert.ToInt32(Lp_ID) + ")";
            AccessHelper.ExecuteNonQuery(strSQL);
        }

        #region 根据区域ID,返回楼盘记录集
        /// <summary>
        /// 根据区域ID,返回楼盘记录集
        /// </summary>
        /// <param name="areaId"></param>
        /// <returns></returns>
        public static DataTable GetLpListByAreaID(string areaId)
        {
            // Returns summary columns only; this overload has no row limit, unlike the
            // two-argument one.
            string strSQL = "SELECT Lp_ID,LpName,Area_ID,AvgPrice,IntoTime,Developer,Tel FROM mfzf_lp WHERE Area_ID=" + Convert.ToInt32(areaId);
            return AccessHelper.ExecuteDataTable(strSQL);
        }
        #endregion

        #region 根据置业顾问获取楼盘信息列表
        /// <summary>
        /// 根据置业顾问获取楼盘信息列表
        /// </summary>
        /// <param name="vipId"></param>
        /// <returns></returns>
        public static DataTable GetLpListByVipId(int vipId)
        {
            // Sorted by Lp_ID descending; vipId is an int, so it is written into the text
            // directly.
            string strSQL = "SELECT Lp_ID,LpName,Area_ID,Ht_NameList,AvgPrice,IntoTime,Developer,Addr,Tel,Intro,LpWjImage,SellTime FROM mfzf_lp WHERE VipId=" + vipId + " Order by Lp_ID desc";
            return AccessHelper.ExecuteDataTable(strSQL);
        }
        #endregion

        #region 根据楼盘列表
        /// <summary>
        /// 根据楼盘列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllLpList()
        {
            // Same columns as GetLpListByVipId plus LpShowType, covering every listing whatever
            // its owner.
            string strSQL = "SELECT Lp_ID,LpName,Area_ID,Ht_NameList,AvgPrice,IntoTime,Developer,Addr,Tel,Intro,LpShowType,LpWjImage,SellTime FROM mfzf_lp Order by Lp_ID desc";
            return AccessHelper.ExecuteDataTable(strSQL);
        }
        #endregion

        #region 根据区域ID,返回楼盘记录集
        /// <summary>
        /// 根据区域ID,返回楼盘记录集
        /// </summary>
        /// <param name="areaId"></param>
        /// <returns></returns>
        public static DataTable GetLpListByAreaID(string areaId, string topN)
        {
            // FormatTopClause returns either "" or "TOP n " with a trailing space, so "5" yields
            // "SELECT TOP 5 Lp_ID,..." and an empty topN returns every row. AreaName is filled by
            // a correlated subquery on Area.
            string strSQL = "SELECT " + FormatTopClause(topN) + "Lp_ID,LpName,Area_ID,(SELECT Area_Name FROM Area WHERE Area.Area_ID=mfzf_lp.Area_ID) AS AreaName,AvgPrice,IntoTime,Developer,Tel,SellTime FROM mfzf_lp WHERE Area_ID=" + Convert.ToInt32(areaId);            
            return AccessHelper.ExecuteDataTable(strSQL);
        }
        #endregion

        #region 根据楼盘XQ模糊查询楼盘信息
        /// <summary>
        /// 根据楼盘XQ模糊查询楼盘信息
        /// </summary>
        /// <param name="XqName"></param>
        public static DataTable GetLpListByXq(string XqName)
        {
            System.Data.OleDb.OleDbParameter[] parm = new System.Data.OleDb.OleDbParameter[]{
					   new System.Data.OleDb.OleDbParameter("@XqName",System.Data.OleDb.OleDbType.VarWChar)
                                      };
            // The surrounding % signs make this a contains match. Only the value is bound, so % or
            // _ typed into XqName still act as wildcards.
            parm[0].Value = "%" + XqName + "%";

            string strSql = "SELECT Lp_ID,LpName,Area_ID,AvgPrice,IntoTime,Developer,Tel FROM mfzf_lp WHERE xq like @XqName";
            DataSet ds = AccessHelper.ExecuteDataset(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql, parm);
            // Returns null when the command yields no result set.
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 根据价格区间获取楼盘信息
        /// <summary>
        /// 根据价格区间获取楼盘信息
        /// </summary>
        /// <param name="PriceInterval"></param>
        /// <param name="IsContainNoPrice"></param>
        /// <returns></returns>
        public static DataTable GetLpListByPriceInterval(string PriceInterval, bool IsContainNoPrice)
        {
            string condition = "";
            string minValue, maxValue, strSql;
            try
            {
                // PriceInterval has the form "min,max", where "M" means no upper limit. For
                // example, "3000,5000" gives "WHERE AvgPrice BETWEEN 3000 AND 5000", and "8000,M"
                // gives "BETWEEN 8000 AND 2147483647".
                minValue = PriceInterval.Split(',')[0];
                maxValue = PriceInterval.Split(',')[1];
                if (maxValue == "M")
                {
                    maxValue = Int32.MaxValue.ToString();
                }
                // ToNumber parses with the invariant culture, so "3000.5" works on any server
                // locale, while non-numeric text throws into the catch below.
                condition = " WHERE AvgPrice BETWEEN " + ToNumber(minValue) + " AND " + ToNumber(maxValue);
                // Adds listings with AvgPrice 0, so "3000,5000" with this flag matches prices in
                // range or exactly 0.
                if (IsContainNoPrice)
                    condition += " OR AvgPrice = 0";
                strSql = "SELECT Lp_ID,LpName,Area_ID,AvgPrice,IntoTime,Developer,Tel FROM mfzf_lp" + condition;
                return AccessHelper.ExecuteDataTable(strSql);
            }
            catch
            {
                // Every failure, from a missing comma (IndexOutOfRangeException) to a database
                // error, comes back as null, so callers cannot tell bad input from a failed query.
                return null;
            }
        }
        #endregion

        #region 根据面积区间获取楼盘信息
        /// <summary>
        /// 根据面积区间获取楼盘信息
        /// </summary>
        /// <param name="square"></param>
        /// <returns></returns>
        public static DataTable GetLpListBySquare(string square)
        {
            // Uses the same "min,max" format and "M" rule as GetLpListByPriceInterval but has no
            // try block, so malformed input throws to the caller.
            string minValue = square.Split(',')[0];
            string maxValue = square.Split(',')[1];
            if (maxValue == "M")
            {
                maxValue = Int32.MaxValue.ToString();
            }

            string strSql = "SELECT Lp_ID,LpName,Area_ID,AvgPrice,IntoTime,Developer,Tel FROM mfzf_lp WHERE Square BETWEEN " + ToNumber(minValue) + " AND " + ToNumber(maxValue);

            return AccessHelper.ExecuteDataTable(strSql);
        }
        #endregion

        #region 根据楼盘Id返回楼盘名称
        /// <summary>
        /// 根据楼盘Id返回楼盘名称
        /// </summary>
        /// <param name="lpId"></param>
        /// <returns></returns>
        public static string GetLpNameById(string lpId)
        {
            // Returns null when no row comes back.
            string strSql = "SELECT LpName FROM mfzf_lp WHERE Lp_ID=" + Convert.ToInt32(lpId);
            object objValue = AccessHelper.ExecuteScalar(strSql);
            if (objValue != null)
            {
                return (string)objValue;
            }
            return null;
        }
        #endregion

        #region 根据楼盘Id返回楼盘所属区域Id
        /// <summary>
        /// 根据楼盘Id返回楼盘所属区域Id
        /// </summary>
        /// <param name="lpId"></param>
        /// <returns></returns>
        public static string GetLpAreaIdByLpId(string lpId)
        {
            string strSql = "SELECT Area_ID FROM mfzf_lp WHERE Lp_ID=" + Convert.ToInt32(lpId);
            object objValue = AccessHelper.ExecuteScalar(strSql);
            if (objValue != null)
            {
                // Area_ID is returned as text, for example 4 becomes "4"; the result is null when
                // the listing is absent.
                return Convert.ToString(objValue);
            }
            return null;
        }
        #endregion

        #region 根据楼盘Id返回楼盘活动图片
        /// <summary>
        /// 根据楼盘Id返回楼盘活动图片
        /// </summary>
        /// <param name="lpId"></param>
        /// <returns></returns>
        public static DataTable GetLpPhotoList(string lpId)
        {
            // Returns Photo_Type 1 rows only; GetLpPhotoList_Hxt and GetLpPhotoList_Ybj read types
            // 2 and 3 of the same table.
            string strSql = "SELECT * FROM mfzf_LpPhoto WHERE Lp_ID=" + Convert.ToInt32(lpId) + " AND Photo_Type=1";
            DataTable objDT = AccessHelper.ExecuteDataTable(strSql);
            return objDT;
        }
        #endregion

        #region 获取楼盘相册封面图片路径
        /// <summary>
        /// 获取楼盘相册封面图片路径
        /// </summary>
        /// <param name="lpId"></param>
        /// <param name="photoType"></param>
        /// <returns></returns>
        public static string GetLpImgUrl(string lpId, string photoType)
        {
            string strSql = "";
            // Only the exact string "1" selects LpWjImage; every other value, null included,
            // selects LpJtImage.
            if (photoType == "1")
            {
                strSql = "SELECT LpWjImage AS ImgUrl FROM mfzf_lp WHERE Lp_ID=" + Convert.ToInt32(lpId);
            }
            else
            {
                strSql = "SELECT LpJtImage AS ImgUrl FROM mfzf_lp WHERE Lp_ID=" + Convert.ToInt32(lpId);
            }
            // Both branches alias the column as ImgUrl, so the scalar is read the same way either
            // way.
            object objValue = AccessHelper.ExecuteScalar(strSql);
            if (objValue != null)
            {
                return Convert.ToString(objValue);
            }
            return null;
        }
        #endregion

        #region 根据置业顾问id返回LOGO路径
        /// <summary>
        /// 根据置业顾问id返回LOGO路径
        /// </summary>
        /// <param name="vipId"></param>
        /// <returns></returns>
        public static string GetLogoPath(int vipId)
        {
            string strSql = "";
            // vipId is an int and goes into the SQL text directly; the result is null when no
            // VipCompany row matches.
            strSql = "SELECT LogoPath FROM VipCompany WHERE VipId=" + vipId;
            object objValue = AccessHelper.ExecuteScalar(strSql);
            if (objValue != null)
            {
                return Convert.ToString(objValue);
            }
            return null;
        }
        #endregion

        #region 根据置业顾问返回所传的图片列表
        /// <summary>
        /// 根据置业顾问返回所传的图片
        /// </summary>
        /// <param name="vipId"></param>
        /// <returns></returns>
        public static DataTable GetVipSjPhotoList(int vipId)
        {
            // This table's owner column is Vip_ID, unlike VipId in mfzf_lp.
            string strSql = "SELECT * FROM mfzf_VipSjPhoto WHERE Vip_ID=" + vipId;
            DataTable objDT = AccessHelper.ExecuteDataTable(strSql);
            return objDT;
        }
        #endregion

        #region 根据图片编号,删除一置业顾问上传的图片

        /// <summary>
        /// 根据图片编号,删除一置业顾问上传的图片
        /// </summary>
        /// <param name="photoId"></param>
        /// <returns></returns>
        public static int DelVipSjPhoto(string photoId)
        {
            // Deletes by photo id alone, without checking which vip owns the photo.
            string strSql = "delete FROM mfzf_VipSjPhoto WHERE Photo_ID=" + Convert.ToInt32(photoId);
            return AccessHelper.ExecuteNonQuery(strSql);
        }
        #endregion

        #region 已支付的置业顾问更新图片名称
        public static int UpdateVipZjPhoto(string Photo_ID, int vipId, string Photo_Title)
        {
            // The Vip_ID condition limits the change to that vip's own photo, so a mismatched id
            // pair changes nothing. The title is bound to the single ? placeholder.
            string strSql = "UPDATE mfzf_VipSjPhoto SET Photo_Title=? WHERE Photo_ID=" + Convert.ToInt32(Photo_ID) + " AND Vip_ID=" + vipId;
            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql, CreateParam(Photo_Title));
        }
        #endregion

        #region 获取一置业顾问上所传图片的所传数量
        /// <summary>
        /// 获取一置业顾问上所传图片的所传数量
        /// </summary>
        /// <param name="vipId"></param>
        public static string GetSjPhotoCount(int vipId)
        {
            // Returns the count converted to text, for example "3".
            string strSql = "SELECT count(*) as rowsCount FROM mfzf_VipSjPhoto WHERE Vip_ID=" + vipId;
            return Convert.ToString(AccessHelper.ExecuteScalar(strSql));
        }
        #endregion

        #region 根据楼盘Id返回楼盘户型图
        /// <summary>
        /// 根据楼盘Id返回楼盘户型图
        /// </summary>
        /// <param name="lpId"></param>
        /// <returns></returns>
        public static DataTable GetLpPhotoList_Hxt(string lpId)
        {
            // Type 2 is also the type that GetHxTjImageList filters on.
            string strSql = "SELECT * FROM mfzf_LpPhoto WHERE Lp_ID=" + Convert.ToInt32(lpId) + " AND Photo_Type=2";
            DataTable objDT = AccessHelper.ExecuteDataTable(strSql);
            return objDT;
        }
        #endregion

        #region 根据楼盘Id,返回楼盘样板间
        /// <summary>
        /// 根据楼盘Id返回楼盘样板间
        /// </summary>
        /// <param name="lpId"></param>
        /// <returns></returns>
        public static DataTable GetLpPhotoList_Ybj(string lpId)
        {
            // Type 3 is also the type that GetYbjImageList filters on.
            string strSql = "SELECT * FROM mfzf_LpPhoto WHERE Lp_ID=" + Convert.ToInt32(lpId) + " AND Photo_Type=3";
            DataTable objDT = AccessHelper.ExecuteDataTable(strSql);
            return objDT;
        }
        #endregion

        #region 返回表记录条数
        /// <summary>
        /// 返回表记录条数
        /// </summary>
        /// <returns></returns>
        public static string GetTablePhotoRowsCount(string photoType, string lp_id)
        {
            // Both values are parsed, so photoType "2" and lp_id "15" produce "WHERE Lp_ID=15 AND
            // Photo_Type = 2".
            string strSql = "SELECT count(*) as rowsCount FROM mfzf_LpPhoto WHERE Lp_ID=" + Convert.ToInt32(lp_id) + " AND Photo_Type = " + Convert.ToInt32(photoType);
            return Convert.ToString(AccessHelper.ExecuteScalar(strSql));
        }
        #endregion

        #region 新增楼盘信息
        /// <summary>
        /// 新增楼盘信息
        /// </summary>
        /// <returns></returns>
        public static int AddLpInfo(LpInfo entity)
        {
            // VipId, AreaID and AvgPrice are ints written into the text. The 20 ? placeholders (7
            // before AvgPrice and 13 after) are filled in order by CreateLpParams, so reordering
            // columns here requires the same change there. Unlisted columns such as LpShowType,
            // LpScore and Hits get the table's defaults.
            string strSql = "INSERT INTO mfzf_lp(VipId ,Area_ID ,Ht_NameList ,LpName ,Addr ,Square ,lhl ,Age ,Jzxs ,AvgPrice ,zxbz ,hxmzfw ,IntoTime ,SellTime ,lpzt ,HeatType ,wyf ,jtqk ,ptss ,Developer ,PayType ,Tel ,Intro) VALUES ("
                    + entity.VipId
                    + ", "
                    + entity.AreaID + ", ?, ?, ?, ?, ?, ?, ?, "
                    + entity.AvgPrice + ", ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql, CreateLpParams(entity));
        }
        #endregion

        #region 更新楼盘信息
        /// <summary>
        /// 更新楼盘信息
        /// </summary>
        /// <returns></returns>
        public static int UpdateLpInfo(LpInfo entity)
        {
            // VipId is left unchanged, and the row is chosen by LpID alone. The ? order matches
            // the INSERT above, so one CreateLpParams list serves both statements.
            string strSql = "UPDATE mfzf_lp SET Area_ID="
                    + entity.AreaID + ", Ht_NameList=?, LpName=?, Addr=?, Square=?, lhl=?, Age=?, jzxs=?, AvgPrice="
                    + entity.AvgPrice + ", zxbz=?, hxmzfw=?, IntoTime=?, SellTime=?, lpzt=?, HeatType=?, wyf=?, jtqk=?, ptss=?, Developer=?, PayType=?, Tel=?, Intro=? WHERE (Lp_ID = "
                    + entity.LpID + ")";

            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql, CreateLpParams(entity));
        }
        #endregion

        #region  根据楼盘Id删除楼盘
        /// <summary>
        /// 根据楼盘Id删除楼盘 
        /// </summary>
        /// <param name="Lp_ID"></param>
        /// <returns></returns>
        public static int DeleteLpInfo(int Lp_ID)
        {
            // Removes the listing whatever its owner; the two-argument overload also requires a
            // VipId match.
            string strSql = "DELETE FROM mfzf_lp WHERE (Lp_ID = " + Lp_ID + ")";
            return AccessHelper.ExecuteNonQuery(strSql);
        }
        #endregion

        #region 根据楼盘编号和vipId删除楼盘
        /// <summary>
        /// 根据楼盘编号和vipId删除楼盘
        /// </summary>
        /// <param name="Lp_ID"></param>
        /// <param name="vipId"></param>
        /// <returns></returns>
        public static int DeleteLpInfo(int Lp_ID, int vipId)
        {
            string strSql = "";
            // The Access branch uses "DELETE * FROM", and the other branch uses "DELETE mfzf_lp"
            // without FROM, chosen by Config.GetDbType.
            if (Config.GetDbType == DbType.Access)
            {
                strSql = "DELETE * FROM mfzf_lp WHERE (Lp_ID = " + Lp_ID + " AND VipId=" + vipId + ")";
            }
            else
            {
                strSql = "DELETE mfzf_lp WHERE (Lp_ID = " + Lp_ID + " AND VipId=" + vipId + ")";
            }

            return AccessHelper.ExecuteNonQuery(strSql);
        }

        #endregion

        #region 根据楼盘Id获取所属vipId
        /// <summary>
        /// 根据楼盘Id获取所属vipId
        /// </summary>
        /// <param name="Lp_ID"></param>
        /// <returns></returns>
        public static int GetVipIdByLpId(int Lp_ID)
        {
            string strSql = "SELECT VipId FROM mfzf_lp WHERE (Lp_ID = " + Lp_ID + ")";
            object objValue = AccessHelper.ExecuteScalar(strSql);
            if (objValue != null)
            {
                // The direct cast needs ExecuteScalar to return a boxed int; 0 stands for a
                // missing listing.
                return (int)objValue;
            }
            return 0;
        }
        #endregion

        #region 获取要推荐的户型图片
        public static DataTable GetHxTjImageList(string top)
        {
            // top is parsed, so "6" gives "SELECT TOP 6 *". Only recommended (Photo_IsTj=1) photos
            // of type 2 are returned; non-numeric text throws FormatException.
            string strSql = "SELECT TOP " + Convert.ToInt32(top) + " * FROM mfzf_LpPhoto WHERE Photo_IsTj=1 AND Photo_Type=2";
            DataTable objDT = AccessHelper.ExecuteDataTable(strSql);
            return objDT;
        }
        #endregion

        #region 获取要推荐的样板间图片
        public static DataTable GetYbjImageList(string top)
        {
            // Same as GetHxTjImageList, but for Photo_Type 3.
            string strSql = "SELECT TOP " + Convert.ToInt32(top) + " * FROM mfzf_LpPhoto WHERE Photo_IsTj=1 AND Photo_Type=3";
            DataTable objDT = AccessHelper.ExecuteDataTable(strSql);
            return objDT;
        }
        #endregion

        #region 获取楼盘总数
        public static int GetLpCount()
        {
            string strSql = "SELECT count(*) as lpCount FROM mfzf_lp";
            object objValue = AccessHelper.ExecuteScalar(strSql);
            if (objValue != null)
            {
                // Convert.ToInt32 accepts whatever numeric type COUNT comes back as.
                return Convert.ToInt32(objValue);
            }
            return 0;
        }
        #endregion

        #region 将楼盘指定为首页推荐
        /// <summary>
        /// 将楼盘指定为首页推荐
        /// </summary>
        /// <param name="Ids">以“,”号分隔</param>
        /// <returns></returns>
        public static int SetLpTextTj(string Ids)
        {
            // Sets show type 1; SetLpImageTj uses 2 and CancelLpTj uses 0.
            return SetLpShowType(Ids, 1);
        }
        #endregion

        #region 将楼盘指定为图片推荐
        /// <summary>
        /// 将楼盘指定为图片推荐
        /// </summary>
        /// <param name="Ids">以“,”号分隔</param>
        /// <returns></returns>
        public static int SetLpImageTj(string Ids)
        {
            return SetLpShowType(Ids, 2);
        }
        #endregion

        #region 取消楼盘推荐
        /// <summary>
        /// 取消楼盘推荐
        /// </summary>
        /// <param name="Ids">以“,”号分隔</param>
        /// <returns></returns>
        public static int CancelLpTj(string Ids)
        {
            return SetLpShowType(Ids, 0);
        }
        #endregion

        #region 设置楼盘的显示类型

        /// <summary>
        /// 设置楼盘的显示类型
        /// </summary>
        /// <param name="lpIds"></param>
        /// <param name="showType">文本推荐:1; 图片推荐:2;</param>
        /// <returns>返回受影响的记录数</returns>
        private static int SetLpShowType(string lpIds, int showType)
        {
            // Only the empty string is rejected here; null gets past this check and fails inside
            // ToIdList when Split is called.
            if (lpIds == string.Empty)
            {
                throw new ArgumentNullException("Ids参数不能为空！");
            }

            // For "3,7,12" and showType 1, this runs "UPDATE mfzf_lp Set LpShowType = 1 WHERE
            // (Lp_ID IN (3,7,12))".
            string strSql = "UPDATE mfzf_lp Set LpShowType = " + showType + " WHERE (Lp_ID IN (" + ToIdList(lpIds) + "))";
            return AccessHelper.ExecuteNonQuery(strSql);
        }
        #endregion

        private static string ToIdList(string ids)
        {
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                // Each part is re-parsed as an int. "3, 7" becomes "3,7" because integer parsing
                // allows surrounding spaces, while "3," throws FormatException on its empty last
                // part.
                parts[i] = Convert.ToInt32(parts[i]).ToString();
            }
            return String.Join(",", parts);
        }

        /// <summary>
        /// 楼盘信息的文字和日期字段,按AddLpInfo与UpdateLpInfo中?的顺序
        /// </summary>
        private static System.Data.OleDb.OleDbParameter[] CreateLpParams(LpInfo entity)
        {
            // The order must match the ? placeholders of AddLpInfo and UpdateLpInfo exactly: 20
            // entries, from Ht_NameList to Intro.
            return new System.Data.OleDb.OleDbParameter[] {
                    CreateParam(entity.Ht_NameList), CreateParam(entity.LpName), CreateParam(entity.Addr), CreateParam(entity.Square),
                    CreateParam(entity.Lhl), CreateParam(entity.Age), CreateParam(entity.Jzxs), CreateParam(entity.Zxbz),
                    CreateParam(entity.Hxmzfw), CreateParam(entity.IntoTime), CreateParam(entity.SellTime), CreateParam(entity.Lpzt),
                    CreateParam(entity.HeatType), CreateParam(entity.Wyf), CreateParam(entity.Jtqk), CreateParam(entity.Ptss),
                    CreateParam(entity.Developer), CreateParam(entity.PayType), CreateParam(entity.Tel), CreateParam(entity.Intro) };
        }

        private static System.Data.OleDb.OleDbParameter CreateParam(object value)
        {
            // Every value is sent as a string. Null becomes "", and DateTime values such as
            // IntoTime are formatted in the current culture, so the database must accept that text
            // as a date.
            return new System.Data.OleDb.OleDbParameter("?", Convert.ToString(value));
        }

        private static string ToNumber(string value)
        {
            // Parses and re-formats with the invariant culture, so "1500.50" stays "1500.50" and
            // the SQL always gets a dot separator; non-numeric text throws FormatException.
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        private static string FormatTopClause(string topN)
        {
            // Null, empty or whitespace-only input means no row limit.
            if (String.IsNullOrEmpty(topN) || topN.Trim().Length == 0)
            {
                return "";
            }
            string value = topN.Trim();
            // A leading "TOP" is stripped case-insensitively, so "top 10" and "10" both become
            // "TOP 10 "; anything left that is not an integer throws FormatException.
            if (value.StartsWith("TOP", StringComparison.OrdinalIgnoreCase))
            {
                value = value.Substring(3);
            }
            return "TOP " + Convert.ToInt32(value.Trim()) + " ";
        }
    }
}
