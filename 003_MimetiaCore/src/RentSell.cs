/*
 * Reads and writes the rows of the RentSell listing table through AccessHelper, building each SQL
 * statement as a plain string. Free-text values go through SqlText, which doubles single quotes,
 * and comma-separated ID lists go through SafeIdList before they are placed inside IN (...). The
 * detail, update and delete methods come in sets: one narrows the WHERE clause by User_ID, one by
 * VipId, and one matches on ID alone, so a row only matches when the given owner value also
 * matches. Add, Update and UpdateVip catch errors and return 0, and IsExist catches them and
 * returns false; the other methods let exceptions from AccessHelper reach the caller. Every member
 * is static, and no state is kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Mimetia.Core
{
	public class RentSell
	{
		/// <summary>
		/// Holds nothing, since every method is static and the class needs no instance.
		/// </summary>
		public RentSell()
		{}

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubling each single quote keeps the value inside its quoted SQL literal, so
            // "O'Brien" becomes "O''Brien". Convert.ToString turns a null object into an empty
            // string, so a null field is written as ''.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 过滤ID列表，只保留数字、逗号、负号和空格
        /// </summary>
        private static string SafeIdList(string ids)
        {
            // A null list comes back as null. String concatenation then adds nothing where it is
            // inserted.
            if (ids == null)
                return null;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in ids)
            {
                // Every other character is dropped, not replaced, so digits on either side of it
                // join up. For example, "12;3,x4" becomes "123,4", which is the IDs 123 and 4.
                if ((c >= '0' && c <= '9') || c == ',' || c == '-' || c == ' ')
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 判断地址是否已存在
        /// </summary>
        public static bool IsExist(string addr, string ipAddr)
        {
            // A row counts as a duplicate only when both the address and the IP address match
            // exactly.
            string sSql = "SELECT ipAddr FROM RentSell WHERE Addr = '" + SqlText(addr) + "' AND IpAddr = '" + SqlText(ipAddr) + "'";
            try
            {
                // ExecuteScalar gives the first column of the first row. A null here means no row
                // matched.
                object isexist = AccessHelper.ExecuteScalar(sSql);
                // Any returned row, even one whose IpAddr column is empty, counts as existing
                // because only null is tested.
                if (isexist != null)
                    return true;
                else
                    return false;
            }
            catch (Exception ex) { Mails.SendErrorMail("添加房源(查询重复)-严重错误", "Sql语句:" + sSql + "<br>详细错误描述:<br>" + ex.ToString()); return false; }
        }

        #region  添加与修改



        /// <summary>
		/// 新增出租-出售
		/// </summary>
		/// <param name="entity">实体对象</param>
		/// <returns>0：失败，1：成功</returns>
		public static int Add(HouseInfo entity)
		{
            // The 26 column names and the 26 values must stay in the same order. Numeric fields
            // are appended through their string form without quotes. Text fields and ImageState
            // are quoted and passed through SqlText. Adding a column means editing both lists at
            // the same position.
            string sSql = "INSERT INTO RentSell(Type ,User_ID , VipId, Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price ,Direction ,floor1 ,floor2 ,FYHX ,ZXQK ,JCSS ,PTSS ,JTQK ,Other ,LinkMan ,Tel1 ,Tel2 ,Email ,Expire ,IpAddr,ImageUrl,ImageState) VALUES (" + entity.Type + " ," + entity.UserID + "," + entity.VipID + "," + entity.AreaID + " ," + entity.HtID + " ," + entity.IsAgency + " ,'" + SqlText(entity.Addr) + "' ," + entity.Square + " ," + entity.Price + " ,'" + SqlText(entity.Direction) + "' ," + entity.Floor1 + " ," + entity.Floor2 + " ,'" + SqlText(entity.FYHX) + "' ,'" + SqlText(entity.ZXQK) + "' ,'" + SqlText(entity.JCSS) + "' ,'" + SqlText(entity.PTSS) + "' ,'" + SqlText(entity.JTQK) + "' ,'" + SqlText(entity.Other) + "' ,'" + SqlText(entity.LinkMan) + "' ,'" + SqlText(entity.Tel1) + "' ,'" + SqlText(entity.Tel2) + "' ,'" + SqlText(entity.Email) + "' ," + entity.Expire + ",'" + SqlText(entity.IpAddr) + "','" + SqlText(entity.ImageUrl) + "','" + SqlText(entity.ImageState) + "')";
			try
			{
				int rows = AccessHelper.ExecuteNonQuery(sSql);

				// The return value is the affected row count, normally 1. Any exception becomes
				// 0, a failure.
				return rows;
			}
			catch (Exception)
			{
				return 0;
			}
		}

        /// <summary>
        /// 修改出租-出售
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>0：失败，1：成功</returns>
        public static int Update(HouseInfo entity)
        {
            // Rewrites every editable field of a user's listing. Unlike Add, it leaves User_ID,
            // VipId, IpAddr, ImageUrl and ImageState untouched, so an edit keeps the image review
            // state.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("UPDATE RentSell SET ");
            strSql.Append("Type=" + entity.Type + " ,");
            strSql.Append("Area_ID=" + entity.AreaID + " ,");
            strSql.Append("Ht_ID=" + entity.HtID + " ,");
            strSql.Append("IsAgency=" + entity.IsAgency + " ,");
            strSql.Append("Addr='" + SqlText(entity.Addr) + "' ,");
            strSql.Append("Square=" + entity.Square + " ,");
            strSql.Append("Price=" + entity.Price + " ,");
            strSql.Append("Direction='" + SqlText(entity.Direction) + "' ,");
            strSql.Append("floor1=" + entity.Floor1 + " ,");
            strSql.Append("floor2=" + entity.Floor2 + " ,");
            strSql.Append("FYHX='" + SqlText(entity.FYHX) + "' ,");
            strSql.Append("ZXQK='" + SqlText(entity.ZXQK) + "' ,");
            strSql.Append("JCSS='" + SqlText(entity.JCSS) + "' ,");
            strSql.Append("PTSS='" + SqlText(entity.PTSS) + "' ,");
            strSql.Append("JTQK='" + SqlText(entity.JTQK) + "' ,");
            strSql.Append("Other='" + SqlText(entity.Other) + "' ,");
            strSql.Append("LinkMan='" + SqlText(entity.LinkMan) + "' ,");
            strSql.Append("Tel1='" + SqlText(entity.Tel1) + "' ,");
            strSql.Append("Tel2='" + SqlText(entity.Tel2) + "' ,");
            strSql.Append("Email='" + SqlText(entity.Email) + "' ,");
            // Expire is the last SET item, so it has no trailing comma. A field appended after it
            // must add one.
            strSql.Append("Expire=" + entity.Expire + " ");
			// The User_ID condition means a listing owned by someone else matches no row. The call
			// then returns 0 rows, the same value as a database error.
			strSql.Append(" WHERE ID = " + entity.ID + " AND User_ID=" + entity.UserID + "");

			// Any exception from the database is turned into 0, so callers see only an
			// affected-row count.
			try
			{
				int rows = AccessHelper.ExecuteNonQuery(strSql.ToString());
				return rows;
			}
			catch
			{
				return 0;
			}
        }


        /// <summary>
        /// 修改出租-出售(企业会员)
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>0：失败，1：成功</returns>
        public static int UpdateVip(HouseInfo entity)
        {
            // Builds the same SET list as Update. Any change to the fields must be made in Update,
            // UpdateVip and UpdateAdmin alike.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("UPDATE RentSell SET ");
            strSql.Append("Type=" + entity.Type + " ,");
            strSql.Append("Area_ID=" + entity.AreaID + " ,");
            strSql.Append("Ht_ID=" + entity.HtID + " ,");
            strSql.Append("IsAgency=" + entity.IsAgency + " ,");
            strSql.Append("Addr='" + SqlText(entity.Addr) + "' ,");
            strSql.Append("Square=" + entity.Square + " ,");
            strSql.Append("Price=" + entity.Price + " ,");
            strSql.Append("Direction='" + SqlText(entity.Direction) + "' ,");
            strSql.Append("floor1=" + entity.Floor1 + " ,");
            strSql.Append("floor2=" + entity.Floor2 + " ,");
            strSql.Append("FYHX='" + SqlText(entity.FYHX) + "' ,");
            strSql.Append("ZXQK='" + SqlText(entity.ZXQK) + "' ,");
            strSql.Append("JCSS='" + SqlText(entity.JCSS) + "' ,");
            strSql.Append("PTSS='" + SqlText(entity.PTSS) + "' ,");
            strSql.Append("JTQK='" + SqlText(entity.JTQK) + "' ,");
            strSql.Append("Other='" + SqlText(entity.Other) + "' ,");
            strSql.Append("LinkMan='" + SqlText(entity.LinkMan) + "' ,");
            strSql.Append("Tel1='" + SqlText(entity.Tel1) + "' ,");
            strSql.Append("Tel2='" + SqlText(entity.Tel2) + "' ,");
            strSql.Append("Email='" + SqlText(entity.Email) + "' ,");
            strSql.Append("Expire=" + entity.Expire + " ");
            // Ownership is checked on VipId instead of User_ID, so an enterprise member can edit
            // any listing that carries its VipId, whatever its User_ID.
            strSql.Append(" WHERE ID = " + entity.ID + " AND VipId=" + entity.VipID + "");

            try
            {
                int rows = AccessHelper.ExecuteNonQuery(strSql.ToString());
                return rows;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 修改出租-出售(后台)
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>0：失败，1：成功</returns>
        public static int UpdateAdmin(HouseInfo entity)
        {
            // Same SET list as Update and UpdateVip. Only the WHERE clause and the error handling
            // differ.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("UPDATE RentSell SET ");
            strSql.Append("Type=" + entity.Type + " ,");
            strSql.Append("Area_ID=" + entity.AreaID + " ,");
            strSql.Append("Ht_ID=" + entity.HtID + " ,");
            strSql.Append("IsAgency=" + entity.IsAgency + " ,");
            strSql.Append("Addr='" + SqlText(entity.Addr) + "' ,");
            strSql.Append("Square=" + entity.Square + " ,");
            strSql.Append("Price=" + entity.Price + " ,");
            strSql.Append("Direction='" + SqlText(entity.Direction) + "' ,");
            strSql.Append("floor1=" + entity.Floor1 + " ,");
            strSql.Append("floor2=" + entity.Floor2 + " ,");
            strSql.Append("FYHX='" + SqlText(entity.FYHX) + "' ,");
            strSql.Append("ZXQK='" + SqlText(entity.ZXQK) + "' ,");
            strSql.Append("JCSS='" + SqlText(entity.JCSS) + "' ,");
            strSql.Append("PTSS='" + SqlText(entity.PTSS) + "' ,");
            strSql.Append("JTQK='" + SqlText(entity.JTQK) + "' ,");
            strSql.Append("Other='" + SqlText(entity.Other) + "' ,");
            strSql.Append("LinkMan='" + SqlText(entity.LinkMan) + "' ,");
            strSql.Append("Tel1='" + SqlText(entity.Tel1) + "' ,");
            strSql.Append("Tel2='" + SqlText(entity.Tel2) + "' ,");
            strSql.Append("Email='" + SqlText(entity.Email) + "' ,");
            strSql.Append("Expire=" + entity.Expire + " ");
            // Only the ID is matched, so any listing can be edited. There is no try/catch here, so
            // database errors reach the caller instead of becoming 0.
            strSql.Append(" WHERE ID = " + entity.ID + "");

            return AccessHelper.ExecuteNonQuery(strSql.ToString());
        }

		#endregion 添加与修改

        #region 获取房源表中数据

        /// <summary>
        /// 获取单个信息详细
        /// </summary>
        public static System.Data.DataRow GetHouseDetail(int ID)
        {
            // The ID is an int, so it is appended without quotes or escaping.
            string sql = "SELECT * FROM RentSell WHERE ID=" + ID;
            DataRow row = AccessHelper.ExecuteDataRow(sql);
            return row;
        }

        /// <summary>
        /// 获取单个信息详细
        /// </summary>
        public static System.Data.DataRow GetHouseDetail(int ID, int UserId)
        {
            // Returns the row only when it belongs to the given user. Otherwise the lookup finds
            // nothing.
            string sql = "SELECT * FROM RentSell WHERE ID=" + ID + " AND User_ID = " + UserId + "";
            DataRow row = AccessHelper.ExecuteDataRow(sql);
            return row;
        }

         /// <summary>
        /// 获取单个信息详细对企业
        /// </summary>
        public static System.Data.DataRow GetHouseDetailForVip(int ID, int vipId)
        {
            // Same as the user overload, but the owner is matched by VipId.
            string sql = "SELECT * FROM RentSell WHERE ID=" + ID + " AND VipId = " + vipId + "";
            DataRow row = AccessHelper.ExecuteDataRow(sql);
            return row;
        }

        /// <summary>
        /// 获取信息列表(客户管理页面)
        /// </summary>
        public static System.Data.DataTable GetHouseList(byte Type, byte Top, int City_ID)
        {
            // Top is a byte, so at most 255 rows can be asked for. Only rows with State=1 are
            // listed. Recommended rows (IsTj) come first, and within each group the newest AddTime
            // comes first.
            string sql = "SELECT TOP " + Top + " ID, Type ,User_ID,VipId ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime,IsTj FROM RentSell WHERE State=1 AND Type = " + Type + " AND City_ID = " + City_ID + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }
        /// <summary>
        /// 获取信息列表(客户管理页面)
        /// </summary>
        public static System.Data.DataTable GetHouseList(byte Type, byte Top)
        {
            // Same as the city overload but without the City_ID filter, so listings of every city
            // are mixed in one ranking.
            string sql = "SELECT TOP " + Top + " ID, Type ,User_ID,VipId ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime,IsTj FROM RentSell WHERE State=1 AND Type = " + Type + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取该类型房源信息所有
        /// </summary>
        public static System.Data.DataTable GetHouseList(byte Type)
        {
            // No TOP clause, so every visible row of the type is returned, in the same
            // recommended-then-newest order.
            string sql = "SELECT ID, Type ,User_ID ,VipId,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime,IsTj FROM RentSell WHERE State=1 AND Type = " + Type + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 根据类型和区域查询符合条件的房源
        /// </summary>
        public static DataTable GetHouseListByArea(byte Type, byte areaId)
        {
            // areaId is a byte, so only area IDs from 0 to 255 can be passed. SELECT * returns
            // every column of the matching rows.
            string sql = "SELECT * FROM RentSell WHERE State=1 AND Type = " + Type + " AND Area_ID = " + areaId + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取所有的信息，用于list.aspx过滤信息
        /// </summary>
        public static System.Data.DataTable GetAllHouseList()
        {
            // Drops User_ID and VipId from the columns but adds State. The State=1 filter means
            // that column is always 1 in the result.
            string sql = "SELECT ID, Type ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime,IsTj, State FROM RentSell WHERE State=1 ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取所有的信息，用于后台
        /// </summary>
        public static System.Data.DataTable GetAllHouseList_Admin()
        {
            // There is no State filter, so hidden and visible listings both appear, all with every
            // column.
            string sql = "SELECT * FROM RentSell ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }


        /// <summary>
        /// 获取我的房源
        /// </summary>
        public static System.Data.DataTable GetHouseListByUserID(int UserId)
        {
            // Only visible (State=1) listings of the user are returned. Listings the user has
            // switched off do not appear here.
            string sql = "SELECT ID, Type ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime,IsTj, State FROM RentSell WHERE State=1 AND User_ID = " + UserId + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取我的房源
        /// </summary>
        public static System.Data.DataTable GetHouseListByVipId(int vipId)
        {
            // Sorts by IsTj but does not return the IsTj or State columns, unlike the User_ID
            // version.
            string sql = "SELECT ID, Type ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime FROM RentSell WHERE State=1 AND VipId = " + vipId + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取我的房源
        /// </summary>
        public static System.Data.DataTable GetHouseListByTypeVipId(int vipId, byte Type)
        {
            // Same as GetHouseListByVipId with an extra Type filter.
            string sql = "SELECT ID, Type ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime FROM RentSell WHERE State=1 AND VipId = " + vipId + "  AND Type = " + Type + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        #endregion 获取房源表中数据

        #region 删除与批量删除

        public static int Del(int ID)
        {
            // Deletes by ID alone, with no owner check, and returns the number of rows removed, 0
            // when the ID is unknown.
            string sql = "DELETE FROM RentSell WHERE ID=" + ID;
            return AccessHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 删除房源
        /// </summary>
        public static int Del(int ID, int UserId)
        {
            // Deletes only when the listing belongs to the user. Otherwise no row is removed and 0
            // is returned.
            string sql = "DELETE FROM RentSell WHERE ID=" + ID + " AND User_ID = " + UserId + "";
            return AccessHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 删除房源，企业会员
        /// </summary>
        public static int DelVip(int ID, int VipId)
        {
            // Same as the user overload, but the owner is matched by VipId.
            string sql = "DELETE FROM RentSell WHERE ID=" + ID + " AND VipId = " + VipId + "";
            return AccessHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        public static int DelSel(string Ids)
        {
            // The ID list is filtered by SafeIdList before being put into the IN list. For
            // example, "3,7" deletes rows 3 and 7.
            string sql = "DELETE FROM RentSell WHERE ID IN (" + SafeIdList(Ids) + ")";
            return AccessHelper.ExecuteNonQuery(sql);
        }

        #endregion 删除与批量删除

        /// <summary>
        /// 增加点击量
        /// </summary>
        public static int Hits(int ID)
        {
            // The increment is written as Hits + 1 inside the statement itself, so no earlier read
            // of the count is needed.
            string sql = "UPDATE RentSell SET Hits = Hits + 1 WHERE ID=" + ID;
            return AccessHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 推荐当前房源
        /// </summary>
        public static int SetRsTj(string Ids)
        {
            // Only the exact empty string is rejected here. A null list gets past this check and
            // reaches SafeIdList.
            if (Ids == string.Empty)
            {
                throw new ArgumentNullException("Ids参数不能为空！");
            }
            // Sets IsTj to 1, which moves these rows ahead of the others in every list ordered by
            // IsTj DESC.
            string sql = "UPDATE RentSell Set IsTj = 1 WHERE (ID IN (" + SafeIdList(Ids) + "))";
            return AccessHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 取消推荐当前房源
        /// </summary>
        public static int CancelRsTj(string Ids)
        {
            // Mirrors SetRsTj with the same empty-string check, but writes IsTj = 0.
            if (Ids == string.Empty)
            {
                throw new ArgumentNullException("Ids参数不能为空！");
            }
            // Sets IsTj back to 0, so these rows return to plain AddTime order among the other
            // unrecommended rows.
            string sql = "UPDATE RentSell Set IsTj = 0 WHERE (ID IN (" + SafeIdList(Ids) + "))";
            return AccessHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 修改房源状态
        /// </summary>
        public static int UpdateInfoState(int ID, int state)
        {
            // The argument is the current state, and the method stores its opposite. A value of 1
            // becomes 0, and any other value, such as 0 or 2, becomes 1.
            if (state == 1)
            {
                state = 0;
            }
            else
            {
                state = 1;
            }
            string sql = "UPDATE RentSell SET State=" + state + " WHERE ID = " + ID + "";
            return AccessHelper.ExecuteNonQuery(sql);
        }

        #region 后台相关函数

        /// <summary>
        /// 从最新房源表中获取有图片的房源
        /// </summary>
        public static DataTable GetHaveImagesRsList(string States)
        {
            // States passes through SafeIdList, which keeps minus signs, so a list such as "0,-1"
            // selects unreviewed and rejected images. Rows whose ImageUrl is NULL are left out
            // whatever their state.
            string sql = "SELECT * FROM RentSell WHERE ImageUrl IS NOT NULL AND ImageState IN(" + SafeIdList(States) + ")";
            return AccessHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 审核房源图片
        /// </summary>
        public static int ImageAuditingPass(string Ids)
        {
            // ImageState 1 marks the image as approved. The same filtered ID list rule as DelSel
            // applies.
            string sql = "UPDATE RentSell SET ImageState = 1 WHERE ID IN(" + SafeIdList(Ids) + ")";
            return AccessHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 审核房源图片(不通过)
        /// </summary>
        public static int ImageAuditingCancel(string Ids)
        {
            // ImageState -1 marks the image as rejected.
            string sql = "UPDATE RentSell SET ImageState = -1 WHERE ID IN(" + SafeIdList(Ids) + ")";
            return AccessHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 取消图片审核
        /// </summary>
        public static int ImageNoAuditing(string Ids)
        {
            // ImageState 0 puts the image back into the unreviewed state.
            string sql = "UPDATE RentSell SET ImageState = 0 WHERE ID IN(" + SafeIdList(Ids) + ")";
            return AccessHelper.ExecuteNonQuery(sql);
        }

        #endregion 后台相关函数

        /// <summary>
        /// 获取企业会员的房源数量
        /// </summary>
        /// <param name="vipId"></param>
        /// <returns>房源数量</returns>
        public static int GetVipUserInfoCount(int vipId)
        {
            // The count starts at 0 and stays 0 if the query returns nothing.
            int infoCount = 0;
            // Counts every listing of the member whatever its State, including listings hidden
            // from the public lists.
            string sql = "SELECT COUNT(*) AS InfoCount FROM RentSell WHERE VipId = " + vipId;
            object obj = AccessHelper.ExecuteScalar(sql);
            if (obj != null)
            {
                // COUNT(*) returns one row even when nothing matches, so an empty result gives 0
                // through this conversion.
                infoCount = Convert.ToInt32(obj);
            }
            return infoCount;
        }
    }
}
