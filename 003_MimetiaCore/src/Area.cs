/*
 * Reads and writes rows of the Area table through AccessHelper, each call building one SQL
 * statement and running it at once. Reads return a name, the whole table sorted by Area_OrderID,
 * or a duplicate flag, and writes return the affected-row count. AddArea calls IsExistArea before
 * it inserts, while UpdateArea runs no name check, so a caller can use the overload that skips the
 * row being edited. DeleteArea picks its DELETE syntax from Config.GetDbType, which re-reads the
 * application settings on every call.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Web.Caching;

namespace Mimetia.Core
{
    /// <summary>
    /// 区域操作
    /// </summary>
    public class Area
    {
        public Area(){}

        /// <summary>
        /// 根据id获取区域名
        /// </summary>
        /// <param name="Area_ID">区域ID</param>
        /// <returns>区域名</returns>
        public static string GetAreaNameByID(int Area_ID)
        {
            string strSql = "SELECT Area_Name FROM Area WHERE Area_ID=" + Area_ID;
            object result = AccessHelper.ExecuteScalar(strSql);
            // A null result from ExecuteScalar becomes an empty string, not an exception.
            if (result != null)
            {
                return result.ToString();
            }
            return "";
        }

        /// <summary>
        /// 获得所有区域
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllAreaList()
        {
            string strConnection = Config.GetConnectionString();
            string strSql = "SELECT Area_ID, Area_Name, Area_OrderID FROM Area ORDER BY Area_OrderID;";
            DataSet ds = AccessHelper.ExecuteDataset(strConnection, CommandType.Text, strSql, new OleDbParameter[0]);
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            // Null comes back only when the dataset holds no table at all.
            return null;
        }
        /// <summary>
        /// 添加区域
        /// </summary>
        /// <param name="Area_Name">区域名称</param>
        /// <param name="Area_OrderID">区域排序</param>
        /// <returns>影响行数</returns>
        public static int AddArea(string Area_Name, int Area_OrderID)
        {
            // An empty or whitespace-only name throws, but a name such as "  North " passes and is
            // checked for duplicates untrimmed.
            if (Area_Name.Trim() == string.Empty)
                throw new Exception("Area_Name参数不能为空！");
            // A duplicate gives -1 and inserts nothing, so a caller can tell it apart from a row
            // count.
            if (IsExistArea(Area_Name))
            {
                return -1;
            }
            string strSql = "INSERT INTO [Area] ([Area_Name],[Area_OrderID]) VALUES ('" + Public.CheckStrInput(Area_Name) + "'," + Area_OrderID + ")";
            return AccessHelper.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 修改区域
        /// </summary>
        /// <param name="Area_Name">区域名称</param>
        /// <param name="Area_OrderID">区域排序</param>
        /// <param name="Area_ID">区域ID</param>
        /// <returns>影响行数</returns>
        public static int UpdateArea(string Area_Name, int Area_OrderID, int Area_ID)
        {
            // No duplicate check runs here; IsExistArea(name, id) answers that without counting
            // the edited row itself.
            string strSql = "UPDATE [Area] SET [Area_Name] = '" + Public.CheckStrInput(Area_Name) + "',[Area_OrderID] = " + Area_OrderID + " WHERE Area_ID=" + Area_ID;
            return AccessHelper.ExecuteNonQuery(strSql);
        }
        /// <summary>
        /// 删除区域
        /// </summary>
        /// <param name="Area_ID">区域ID</param>
        /// <returns></returns>
        public static int DeleteArea(int Area_ID)
        {
            string strSql = "";
            // Access needs the DELETE * form and SQLServer takes the other branch; GetDbType
            // throws if the setting is neither.
            if (Config.GetDbType == DbType.Access)
            {
                strSql = "DELETE * FROM [Area] WHERE Area_ID=" + Area_ID;
            }
            else//sql server
            {
                strSql = "DELETE FROM [Area] WHERE Area_ID=" + Area_ID;
            }
            return AccessHelper.ExecuteNonQuery(strSql);
        }
        /// <summary>
        /// 查询区域名称是否存在
        /// </summary>
        /// <param name="Area_Name">区域名称</param>
        /// <returns></returns>
        public static bool IsExistArea(string Area_Name)
        {
            string strConnection = Config.GetConnectionString();
            // OleDb binds parameters by position, so the single ? gets the one parameter whatever
            // its name; a null name is bound as an empty string.
            string strSql = "SELECT COUNT(*) AS T FROM Area WHERE Area_Name= ?;";
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("@Area_Name", Area_Name ?? string.Empty) };
            // The scalar is unboxed straight to int, so it must come back as a boxed Int32 or the
            // cast throws.
            int areaCount = (int)AccessHelper.ExecuteScalar(strConnection, CommandType.Text, strSql, parms);
            if (areaCount > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 验证区域是否与现有区域名称重复
        /// </summary>
        /// <param name="Area_Name"></param>
        /// <param name="Area_ID"></param>
        /// <returns></returns>
        public static bool IsExistArea(string Area_Name, int Area_ID)
        {
            string strConnection = Config.GetConnectionString();
            // Excluding Area_ID lets an edited area keep its own name: checking area 3 against its
            // current name counts 0 rows, while a name held by area 5 counts 1.
            string strSql = "SELECT COUNT(*) AS T FROM Area WHERE Area_ID <> " + Area_ID + " AND Area_Name= ?;";
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("@Area_Name", Area_Name ?? string.Empty) };
            int areaCount = (int)AccessHelper.ExecuteScalar(strConnection, CommandType.Text, strSql, parms);
            if (areaCount > 0)
            {
                return true;
            }
            return false;
        }
    }
}
