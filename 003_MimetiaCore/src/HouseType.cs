/*
 * Reads and edits house-type rows through AccessHelper, using Config for the connection string and
 * the database type. Lookups return a name, a whole table or a yes/no existence result.
 * AddHouseType rejects a blank name and checks for a duplicate before inserting. UpdateHouseType
 * makes no such check; the two-argument IsExistHouseType can test a new name while excluding the
 * row being edited.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Mimetia.Core
{
    /// <summary>
    /// 户型类
    /// </summary>
    public class HouseType
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public HouseType()
        {
        }
			
		/// <summary>
        /// 获取户型
        /// </summary>
        /// <param name="Ht_ID">户型ID</param>
        /// <returns>户型</returns>
        static public string GetHouseTypeByID(int Ht_ID)
        {
            // Ht_ID is an int, so only its digits enter the SQL text.
            string strSql = "SELECT " +
                "Ht_Name " +
                "FROM " +
                "HouseType " +
                "WHERE " +
                "Ht_ID=" + Ht_ID;

            // A null result yields an empty string, so callers never receive null from this
            // method.
            object houseType = AccessHelper.ExecuteScalar(strSql);
            if (houseType != null)
            {
                return houseType.ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 获取所有户型
        /// </summary>
        /// <returns>DataTable</returns>
        static public DataTable GetAllHouseTypeList()
        {
            string strSql = "SELECT Ht_ID, Ht_Name, Ht_OrderID FROM HouseType ORDER BY Ht_OrderID;";
            string strConn = Config.GetConnectionString();
            DataSet ds = AccessHelper.ExecuteDataset(strConn, CommandType.Text, strSql, new OleDbParameter[0]);
            // Returns the first table of the result, or null if the DataSet holds none.
            if (ds.Tables.Count > 0) return ds.Tables[0];
            else return null;
        }
        /// <summary>
        /// 添加户型
        /// </summary>
        /// <param name="Ht_Name">户型名</param>
        /// <param name="Ht_OrderID">排序ID</param>
        /// <returns>影响行数</returns>
        static public int AddHouseType(string Ht_Name, int Ht_OrderID)
        {
            // A null name throws NullReferenceException from Trim; a blank or whitespace-only name
            // throws the general Exception.
            if (Ht_Name.Trim() == string.Empty) throw new Exception("Ht_Name参数不能为空！");
            // -1 marks a duplicate name; any other value is the affected-row count from the
            // insert.
            if (IsExistHouseType(Ht_Name)) return -1;

            // The name passes through Public.CheckStrInput before it is placed between single
            // quotes, while the int order ID goes in as digits.
            string strSql =
                "INSERT INTO [HouseType] (" +
                "[Ht_Name]" +
                ",[Ht_OrderID]" +
                ") VALUES ('" +
                Public.CheckStrInput(Ht_Name) +
                "'," + Ht_OrderID + ")";
            return AccessHelper.ExecuteNonQuery(strSql);
        }
        /// <summary>
        /// 修改户型
        /// </summary>
        /// <param name="Ht_Name">户型名</param>
        /// <param name="Ht_OrderID">排序ID</param>
        /// <param name="Ht_ID">户型ID</param>
        /// <returns>影响行数</returns>
        static public int UpdateHouseType(string Ht_Name, int Ht_OrderID, int Ht_ID)
        {
            // Unlike AddHouseType, no duplicate or blank-name check runs here, so the same name
            // can end up on two rows.
            string strSql = "UPDATE [HouseType]" +
                " SET [Ht_Name] = '" + Public.CheckStrInput(Ht_Name) + "'" +
                ",[Ht_OrderID] = " + Ht_OrderID +
                " WHERE Ht_ID=" + Ht_ID;
            return AccessHelper.ExecuteNonQuery(strSql);
        }
        /// <summary>
        /// 删除户型
        /// </summary>
        /// <param name="Ht_ID">户型ID</param>
        /// <returns>影响行数</returns>
        static public int DeleteHouseType(int Ht_ID)
        {
            string strSql = "";
            // Access gets the DELETE * FROM form and every other DbType the plain DELETE FROM
            // form, though both run through AccessHelper.
            if (Config.GetDbType == DbType.Access) strSql = "DELETE * FROM [HouseType] WHERE Ht_ID=" + Ht_ID;
            else strSql = "DELETE FROM [HouseType] WHERE Ht_ID=" + Ht_ID;
            return AccessHelper.ExecuteNonQuery(strSql);
        }
        /// <summary>
        /// 户型名称是否已存在
        /// </summary>
        /// <param name="Ht_Name">户型名称</param>
        /// <returns>是否存在 True/False</returns>
        static public bool IsExistHouseType(string Ht_Name)
        {
            string strConn = Config.GetConnectionString();
            // OleDb binds ? placeholders by position, so the name @Ht_Name is not used for
            // matching; a null name is sent as DBNull.Value, which = never matches, giving a count
            // of 0.
            string strSql = "SELECT COUNT(*) AS T FROM HouseType WHERE Ht_Name= ?;";
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("@Ht_Name", (object)Ht_Name ?? DBNull.Value) };
            int iCount = (int)AccessHelper.ExecuteScalar(strConn, CommandType.Text, strSql, parms);
            if (iCount > 0) return true;
            return false;
        }
        /// <summary>
        /// 户型名称是否已存在
        /// </summary>
        /// <param name="Ht_Name">户型名称</param>
        /// <param name="Ht_ID">户型ID</param>
        /// <returns>是否存在 True/False</returns>
        static public bool IsExistHouseType(string Ht_Name, int Ht_ID)
        {
            string strConn = Config.GetConnectionString();
            // Excluding Ht_ID lets a row keep its own name: renaming row 3 to the name it already
            // has counts 0 and returns false.
            string strSql = "SELECT COUNT(*) AS T FROM HouseType WHERE Ht_ID <> " + Ht_ID + " AND Ht_Name= ?;";
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("@Ht_Name", (object)Ht_Name ?? DBNull.Value) };
            int iCount = (int)AccessHelper.ExecuteScalar(strConn, CommandType.Text, strSql, parms);
            if (iCount > 0) return true;
            return false;
        }
    }
}
