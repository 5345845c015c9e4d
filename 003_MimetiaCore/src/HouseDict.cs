/*
 * Reads and adds rows of the HouseDict table, which stores ordered value lists grouped by TypeId.
 * GetDictList backs the three fixed-code list helpers, and AddHouseDict calls IsExistHouseDict
 * first so the same TypeId/TypeValue pair is not inserted twice.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Mimetia.Core
{
    public class HouseDict
    {
        /// <summary>
        /// 获取指定类型字典
        /// </summary>
        /// <param name="typeId">字典Id</param>
        /// <returns>datatable</returns>
        public static DataTable GetDictList(string typeId)
        {
            // The ? placeholder is positional under OleDb, so the single parameter below binds to
            // TypeId; rows come back sorted by OrderId.
            string sqlStr = "SELECT TypeId, TypeValue, OrderId FROM HouseDict WHERE TypeId = ? ORDER BY OrderId;";
            string strConn = Config.GetConnectionString();
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("?", typeId ?? string.Empty) };
            DataSet ds = AccessHelper.ExecuteDataset(strConn, CommandType.Text, sqlStr, parms);
            // Returns null rather than an empty table when the dataset has no tables, so callers
            // must check for null.
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            return null;
        }

        public static DataTable GetCXList()
        {
            // Each helper passes a fixed type code; the rows returned depend entirely on what is
            // stored under that code.
            return GetDictList("CX");
        }

        public static DataTable GetHXList()
        {
            return GetDictList("HX");
        }

        public static DataTable GetZXList()
        {
            return GetDictList("ZX");
        }

        /// <summary>
        /// 添加房屋字典
        /// </summary>
        /// <param name="TypeId">类型id</param>
        /// <param name="TypeValue">值</param>
        /// <param name="OrderId">排序编号</param>
        /// <returns>状态值</returns>
        public static int AddHouseDict(string TypeId, string TypeValue, int OrderId)
        {
            // A null TypeId or TypeValue makes Trim throw NullReferenceException before this
            // check; empty or whitespace-only values throw the generic Exception.
            if (TypeId.Trim() == string.Empty || TypeValue.Trim() == string.Empty)
            {
                throw new Exception("输入参数错误！");
            }
            // Return values: -1 means the pair already exists, otherwise the caller gets whatever
            // AccessHelper.ExecuteNonQuery returns for the insert.
            if (IsExistHouseDict(TypeId, TypeValue))
            {//重复
                return -1;
            }
            else
            {//不重复
                string connstr = Config.GetConnectionString();
                string sql = "INSERT INTO HouseDict ( " +
                "TypeId,TypeValue, OrderId ) " +
                "VALUES ('" + Public.CheckStrInput(TypeId) + "', '" + Public.CheckStrInput(TypeValue) + "', " + OrderId + ");";
                int rtnResult = AccessHelper.ExecuteNonQuery(connstr, CommandType.Text, sql);
                return rtnResult;
            }
        }

        /// <summary>
        /// 判断字典是否已经重复
        /// </summary>
        /// <param name="TypeId">类型编号</param>
        /// <param name="TypeValue">指定值</param>
        /// <returns>ture:已经存在 false:不存在</returns>
        public static bool IsExistHouseDict(string TypeId, string TypeValue)
        {
            string connstr = Config.GetConnectionString();
            // Both placeholders are bound by position, TypeId first and TypeValue second, so the
            // parameter array must keep that order.
            string sql = "SELECT COUNT(*) AS T FROM HouseDict WHERE TypeId = ? and TypeValue= ?;";
            OleDbParameter[] parms = new OleDbParameter[] {
                new OleDbParameter("?", TypeId ?? string.Empty),
                new OleDbParameter("?", TypeValue ?? string.Empty) };
            int count = (int)AccessHelper.ExecuteScalar(connstr, CommandType.Text, sql, parms);
            if (count > 0)
            {
                return true;
            }
            return false;
        }
    }
}
