/*
 * Reads and writes rows of the Need table, which holds listing entries with owner ids, location,
 * price, contact details, a pin flag IsTj and an open/closed State. Updates, deletes and detail
 * reads come in variants scoped by User_ID or by VipId, plus unscoped ones, and batch operations
 * take a comma-separated id string that IsIdList checks before it is spliced into SQL. Public list
 * queries return only rows with State=1, pinned rows first and then newest first, while the admin
 * query returns everything. IsExist, Add, Update and UpdateVip catch failures, report them by mail
 * and return false or -99; the rest have no handler of their own.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;


namespace Mimetia.Core
{
    public class Need
    {
        #region 构造函数
        /// <summary>
        /// All members are static, so instances carry no state.
        /// </summary>
        public Need()
        {

        }
        #endregion

        #region 参数辅助
        /// <summary>
        /// Every parameter is sent as a string via Convert.ToString and named ? because OleDb binds
        /// placeholders by position; a null value becomes an empty string.
        /// </summary>
        private static OleDbParameter CreateParam(object value)
        {
            return new OleDbParameter("?", Convert.ToString(value));
        }

        private static bool IsIdList(string ids)
        {
            // Accepts only digits, commas and whitespace, e.g. "12, 34" passes and "12;34" fails;
            // an empty string also matches, and null is rejected.
            return ids != null && Regex.IsMatch(ids, @"^[\d,\s]*$");
        }
        #endregion

        #region 判断是否已经重复添加求购信息
        /// <summary>
        /// 判断该求购信息是否已经重复添加
        /// </summary>
        /// <param name="addr">求购地址</param>
        /// <param name="ipAddr">提交求购的客户ip</param>
        /// <returns>false:表示唯一,不存在 , true:表示重复存在</returns>
        public static bool IsExist(string addr,string ipAddr)
        {
            string sql = "SELECT ipAddr FROM Need WHERE Addr = ? AND IpAddr = ?";
            try
            {
                OleDbParameter[] parms = new OleDbParameter[] { CreateParam(addr), CreateParam(ipAddr) };
                object obj = AccessHelper.ExecuteScalar(Config.GetConnectionString(), CommandType.Text, sql, parms);
                // The scalar is the first column of the first matching row, so null means no row
                // matched both Addr and IpAddr.
                if (obj == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Mails.SendErrorMail("添加需求(查询重复)-严重错误", "Sql语句:" + sql + "<br>详细错误描述:<br>" + ex.ToString());
                // On failure the duplicate check answers false, so the caller proceeds as if the
                // entry were new.
                return false;
            }
        }

        public static int Add(HouseInfo entity)
        {
            // Type through IsAgency, Square, Price and Expire are concatenated into the text in
            // their ToString form, while the text fields use ? placeholders; the parameters below
            // must follow the placeholders' order: Addr, FYHX, ZXQK, Other, LinkMan, Tel1, Tel2,
            // Email, IpAddr.
            string sql = "INSERT INTO Need(Type ,User_ID , VipId ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price ,FYHX ,ZXQK ,Other ,LinkMan ,Tel1 ,Tel2 ,Email ,Expire ,IpAddr) " +
            "VALUES (" + entity.Type + " ," + entity.UserID + " ," + entity.VipID + " ," + entity.AreaID + " ," + entity.HtID + " ," + entity.IsAgency + " ,? ," + entity.Square + " ," + entity.Price + " ,? ,? ,? ,? ,? ,? ,? ," + entity.Expire + " ,?)";
            try
            {
                OleDbParameter[] parms = new OleDbParameter[] {
                    CreateParam(entity.Addr), CreateParam(entity.FYHX), CreateParam(entity.ZXQK), CreateParam(entity.Other),
                    CreateParam(entity.LinkMan), CreateParam(entity.Tel1), CreateParam(entity.Tel2), CreateParam(entity.Email),
                    CreateParam(entity.IpAddr) };
                return AccessHelper.ExecuteNonQuery(Config.GetConnectionString(), CommandType.Text, sql, parms);
            }
            catch (Exception ex)
            {
                Mails.SendErrorMail("添加需求信息-严重错误", "Sql语句:" + sql + "<br>详细错误描述:<br>" + ex.ToString());
                // -99 signals a caught failure to the caller.
                return -99;
            }
        }

        public static int Update(HouseInfo entity)
        {
            // Eight placeholders, Addr through Email, are bound by position, and IpAddr is not
            // changed; the WHERE clause limits the update to the row whose ID and User_ID both
            // match, so an ID owned by another user changes nothing.
            string sql = "UPDATE Need SET Type=" + entity.Type + " ,Area_ID=" + entity.AreaID + " ,Ht_ID=" + entity.HtID + " ,IsAgency=" + entity.IsAgency + " ,Addr=? ,Square=" + entity.Square + " ,Price=" + entity.Price + " ,FYHX=? ,ZXQK=? ,Other=? ,LinkMan=? ,Tel1=? ,Tel2=? ,Email=? ,Expire=" + entity.Expire + "  WHERE (ID = " + entity.ID + " AND User_ID=" + entity.UserID + ")";
            try
            {
                OleDbParameter[] parms = new OleDbParameter[] {
                    CreateParam(entity.Addr), CreateParam(entity.FYHX), CreateParam(entity.ZXQK), CreateParam(entity.Other),
                    CreateParam(entity.LinkMan), CreateParam(entity.Tel1), CreateParam(entity.Tel2), CreateParam(entity.Email) };
                return AccessHelper.ExecuteNonQuery(Config.GetConnectionString(), CommandType.Text, sql, parms);
            }
            catch (Exception ex)
            {
                Mails.SendErrorMail("修改需求信息-严重错误", "Sql语句:" + sql + "<br>详细错误描述:<br>" + ex.ToString());
                return -99;
            }
        }
        #endregion

        #region 修改需求信息
        public static int UpdateVip(HouseInfo entity)
        {
            // Same update as Update, but the owner check uses VipId instead of User_ID.
            string sql = "UPDATE Need SET Type=" + entity.Type + " ,Area_ID=" + entity.AreaID + " ,Ht_ID=" + entity.HtID + " ,IsAgency=" + entity.IsAgency + " ,Addr=? ,Square=" + entity.Square + " ,Price=" + entity.Price + " ,FYHX=? ,ZXQK=? ,Other=? ,LinkMan=? ,Tel1=? ,Tel2=? ,Email=? ,Expire=" + entity.Expire + "  WHERE (ID = " + entity.ID + " AND VipId=" + entity.VipID + ")";
            try
            {
                OleDbParameter[] parms = new OleDbParameter[] {
                    CreateParam(entity.Addr), CreateParam(entity.FYHX), CreateParam(entity.ZXQK), CreateParam(entity.Other),
                    CreateParam(entity.LinkMan), CreateParam(entity.Tel1), CreateParam(entity.Tel2), CreateParam(entity.Email) };
                return AccessHelper.ExecuteNonQuery(Config.GetConnectionString(), CommandType.Text, sql, parms);
            }
            catch (Exception ex)
            {
                Mails.SendErrorMail("修改需求信息-严重错误", "Sql语句:" + sql + "<br>详细错误描述:<br>" + ex.ToString());
                return -99;
            }
        }
        #endregion

        #region 删除需求

        public static int Del(int ID)
        {
            // Deletes by ID alone, with no owner check, unlike the two methods below.
            string sql = "DELETE FROM Need WHERE ID=" + ID;
            return AccessHelper.ExecuteNonQuery(sql);
        }

        public static int Del(int ID, int UserId)
        {
            string sql = "DELETE FROM Need WHERE ID=" + ID + " AND User_ID = " + UserId;
            return AccessHelper.ExecuteNonQuery(sql);
        }

        public static int DelVip(int ID, int VipId)
        {
            string sql = "DELETE FROM Need WHERE ID=" + ID + " AND VipId = " + VipId;
            return AccessHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 删除选中需求信息
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public static int DelSel(string Ids)
        {
            // A rejected id list returns 0, the same value a caller would see from a delete that
            // matched nothing.
            if (!IsIdList(Ids))
            {
                return 0;
            }
            string sql="DELETE FROM Need WHERE ID IN ("+Ids+")";
            return AccessHelper.ExecuteNonQuery(sql);
        }
        #endregion

        #region 查询需求
        /// <summary>
        /// 取得需求详情
        /// </summary>
        /// <param name="ID">需求编号</param>
        public static DataRow GetNeedDetail(int ID)
        {
            string sql = "SELECT * FROM Need WHERE ID=" + ID;
            DataRow dataRow = AccessHelper.ExecuteDataRow(sql);
            return dataRow;
        }

        public static DataRow GetNeedDetail(int ID, int UserId)
        {
            string sql = "SELECT * FROM Need WHERE ID=" + ID + " AND User_ID = " + UserId;
            DataRow dataRow = AccessHelper.ExecuteDataRow(sql);
            return dataRow;
        }

        public static DataRow GetVipNeedDetail(int ID,int vipId)
        {
            string sql = "SELECT * FROM Need WHERE ID=" + ID + " AND VipId = " + vipId;
            DataRow dataRow = AccessHelper.ExecuteDataRow(sql);
            return dataRow;
        }
        /// <summary>
        /// 获取指定累别的需求信息
        /// </summary>
        /// <param name="Type">信息类别  1出售2出租3求购4求租</param>
        /// <returns></returns>
        public static DataTable GetNeedList(byte Type,byte Top)
        {
            // Top is a byte, so the row limit ranges from 0 to 255.
            string sql = "SELECT TOP " + Top + " ID, Type ,User_ID ,VipId,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime,IsTj,State FROM Need WHERE State=1 AND Type = " + Type + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        public static DataTable GetNeedList(byte Type)
        {
            string sql = "SELECT ID, Type ,User_ID ,VipId,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime,IsTj,State FROM Need WHERE State=1 AND Type = " + Type + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        public static DataTable GetNeedListByUserID(int UserId)
        {
            string sql = "SELECT ID, Type ,User_ID,VipId ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime,IsTj,State FROM Need WHERE State=1 AND User_ID = " + UserId + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        public static DataTable GetNeedListByVipId(int vipId)
        {
            // Unlike the other list queries, the two VipId lists include LinkMan and Tel1 but omit
            // IsTj and State from the columns, though they still sort by IsTj.
            string sql = "SELECT ID, Type ,User_ID,VipId ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square,LinkMan,Tel1 ,Price , FYHX ,AddTime FROM Need WHERE State=1 AND VipId = " + vipId + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        public static DataTable GetNeedListByTypeVipId(int vipId,byte Type)
        {
            string sql = "SELECT ID, Type ,User_ID,VipId ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,LinkMan,Tel1,Price , FYHX ,AddTime FROM Need WHERE State=1 AND VipId = " + vipId + " AND Type = " + Type + "  ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// areaId is a byte here, so area ids above 255 cannot be requested through these
        /// overloads.
        /// </summary>
        public static DataTable GetNeedListByTypeArea(byte Type, byte areaId)
        {
            string sql = "SELECT ID, Type,User_ID,VipId ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime,IsTj,State FROM Need WHERE State=1 AND Type = " + Type + " AND Area_ID = " + areaId + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        public static DataTable GetNeedListByTypeArea(byte Type, byte areaId,byte infoType)
        {
            // infoType is compared against IsAgency, narrowing the previous overload's result
            // further.
            string sql = "SELECT ID, Type ,User_ID,VipId,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime,IsTj,State FROM Need WHERE State=1 AND Type = " + Type + " AND Area_ID = " + areaId + " AND IsAgency = " + infoType + " ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 查询所有需求信息
        /// </summary>
        /// <returns>dataTable</returns>
        public static DataTable GetAllNeedList()
        {
            string sql = "SELECT ID, Type,User_ID,VipId ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime,IsTj,State FROM Need WHERE State=1 ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 查询所有信息
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetAllNeedList_Admin()
        {
            // No State filter and all columns, so closed rows appear too.
            string sql = "SELECT * FROM Need ORDER BY IsTj DESC,AddTime DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 浏览需求信息累计
        /// </summary>
        /// <param name="ID">需求编号</param>
        public static int Hits(int ID)
        {
            // Increments in SQL rather than reading the value and writing it back.
            string sql = "UPDATE Need SET Hits = Hits + 1 WHERE ID=" + ID;
            return AccessHelper.ExecuteNonQuery(sql);
        }
        #endregion

        #region  管理区
        /// <summary>
        /// 根据一组信息Id值批量设置置顶信息
        /// </summary>
        /// <param name="Ids">ID用逗号链接起来的字符串，例如："123,456,789"</param>
        /// <returns></returns>
        public static int SetNeedTj(string Ids)
        {
            // Only the empty string throws here; null skips this check and is then rejected by
            // IsIdList, returning 0, while whitespace-only input passes both checks.
            if (Ids == string.Empty)
            {
                throw new ArgumentNullException("Ids参数不能为空！");
            }
            if (!IsIdList(Ids))
            {
                return 0;
            }
            // Setting IsTj to 1 moves these rows ahead of others in every list sorted by IsTj
            // DESC.
            string sql="UPDATE Need Set IsTj = 1 WHERE (ID IN ("+Ids+"))";
            return AccessHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 根据一组信息Id值批量取消置顶信息
        /// </summary>
        /// <param name="Ids">ID用逗号链接起来的字符串，例如："123,456,789"</param>
        /// <returns></returns>
        public static int CancelNeedTj(string Ids)
        {
            if (Ids == string.Empty)
            {
                throw new ArgumentNullException("Ids参数不能为空！");
            }
            if (!IsIdList(Ids))
            {
                return 0;
            }
            // Mirrors SetNeedTj with IsTj = 0, so these rows fall back to plain AddTime order.
            string sql = "UPDATE Need Set IsTj = 0 WHERE (ID IN (" + Ids + "))";
            return AccessHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 前台修改信息状态 (关闭-0 和 开启-1)
        /// </summary>
        /// <param name="ID">信息Id</param>
        /// <param name="state">状态</param>
        /// <returns></returns>
        public static int UpdateInfoState(int ID, int state)
        {
            // The argument is the current state and the opposite is written: 1 becomes 0 (closed),
            // and 0 or any other value becomes 1 (open). For example, UpdateInfoState(5, 1) closes
            // row 5.
            if (state == 1)
            {
                state = 0;
            }
            else
            {
                state = 1;
            }
            string sql = "UPDATE Need SET State=" + state + " WHERE ID = " + ID;
            return AccessHelper.ExecuteNonQuery(sql);
        }
        #endregion

        #region  个人操作区
        /// <summary>
        /// 取得个人信息条数
        /// </summary>
        /// <param name="vipId">个人编号</param>
        /// <returns>个人信息条数</returns>
        public static int GetVipUserInfoCount(int vipId)
        {
            int infoCount = 0;
            // Counts rows of every State, unlike the list queries, which filter on State=1.
            string sql = "SELECT COUNT(*) AS InfoCount FROM Need WHERE VipId = " + vipId;
            object o = AccessHelper.ExecuteScalar(sql);
            // A null scalar leaves the count at 0; any other value goes through Convert.ToInt32.
            if (o != null)
            {
                infoCount = Convert.ToInt32(o);
            }
            return infoCount;
        }
        #endregion
    }
}
