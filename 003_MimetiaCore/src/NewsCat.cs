/*
 * Instance methods over the News_Cat table, each opening its own connection through AccessHelper
 * with positional "?" parameters whose order must match the SQL. AddCat checks IsExistCat before
 * inserting and returns -1 on a duplicate name. UpdateCat runs no such check; calling IsExistCat
 * first with the edited Cat_ID excludes that row, so its own name doesn't count. When nothing is
 * found, GetAllCatList falls back to null and GetCatName to an empty string rather than throwing.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Mimetia.Core
{
    /// <summary>
    /// 新闻类别操作
    /// </summary>
    public class NewsCat
    {
        public NewsCat() { }

        /// <summary>
        /// 获得所有类别
        /// </summary>
        /// <returns>Cat_ID, Cat_Name, Cat_OrderID</returns>
        public DataTable GetAllCatList()
        {
            string strSql = "SELECT Cat_ID, Cat_Name, Cat_OrderID FROM News_Cat ORDER BY Cat_OrderID";
            DataSet ds = AccessHelper.ExecuteDataset(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql);
            // With no categories the result is an empty table; null only comes back if Fill
            // created no table.
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            return null;
        }

        /// <summary>
        /// 根据id获取类别名
        /// </summary>
        /// <param name="Cat_ID">类别ID</param>
        /// <returns>类别名</returns>
        public string GetCatName(int Cat_ID)
        {
            string strSql = "SELECT Cat_Name FROM News_Cat WHERE Cat_ID = ?";
            object result = AccessHelper.ExecuteScalar(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql,
                new OleDbParameter("@Cat_ID", Cat_ID));
            // No row gives null here; a DBNull name becomes an empty string through ToString.
            if (result != null)
            {
                return result.ToString();
            }
            return "";
        }

        /// <summary>
        /// 验证类别是否与其他类别名称重复
        /// </summary>
        /// <param name="Cat_Name">类别名称</param>
        /// <param name="Cat_ID">不参与比较的类别ID</param>
        /// <returns></returns>
        public bool IsExistCat(string Cat_Name, int Cat_ID)
        {
            // Renaming id 4 to a name that id 9 already holds counts 1 and returns true; keeping
            // id 4's own name counts 0.
            string strSql = "SELECT COUNT(*) AS T FROM News_Cat WHERE Cat_ID <> ? AND Cat_Name = ?";
            // Parameter order follows the placeholders: Cat_ID first, then Cat_Name; a null name
            // is compared as an empty string.
            int catCount = (int)AccessHelper.ExecuteScalar(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql,
                new OleDbParameter("@Cat_ID", Cat_ID),
                new OleDbParameter("@Cat_Name", Cat_Name ?? string.Empty));
            return catCount > 0;
        }

        /// <summary>
        /// 修改类别
        /// </summary>
        /// <param name="Cat_ID">类别ID</param>
        /// <param name="Cat_Name">类别名称</param>
        /// <param name="Cat_OrderID">排序ID</param>
        /// <returns>影响行数</returns>
        public int UpdateCat(int Cat_ID, string Cat_Name, int Cat_OrderID)
        {
            string strSql = "UPDATE News_Cat SET Cat_Name = ?, Cat_OrderID = ? WHERE Cat_ID = ?";
            // Values go in placeholder order: name, order id, then the Cat_ID of the WHERE clause.
            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql,
                new OleDbParameter("@Cat_Name", Cat_Name ?? string.Empty),
                new OleDbParameter("@Cat_OrderID", Cat_OrderID),
                new OleDbParameter("@Cat_ID", Cat_ID));
        }

        /// <summary>
        /// 删除类别
        /// </summary>
        /// <param name="Cat_ID">类别ID</param>
        /// <returns>影响行数</returns>
        public int DelCat(int Cat_ID)
        {
            string strSql = "DELETE FROM News_Cat WHERE Cat_ID = ?";
            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql,
                new OleDbParameter("@Cat_ID", Cat_ID));
        }

        /// <summary>
        /// 添加类别
        /// </summary>
        /// <param name="Cat_Name">类别名称</param>
        /// <param name="Cat_OrderID">排序ID</param>
        /// <returns>影响行数，类别已存在时返回-1</returns>
        public int AddCat(string Cat_Name, int Cat_OrderID)
        {
            // Passing 0 as the excluded id compares the name against every row whose Cat_ID is not
            // 0.
            if (IsExistCat(Cat_Name, 0))
            {
                // -1 sets a duplicate apart from the single row a successful insert reports.
                return -1;
            }
            string strSql = "INSERT INTO News_Cat (Cat_Name, Cat_OrderID) VALUES (?, ?)";
            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql,
                new OleDbParameter("@Cat_Name", Cat_Name ?? string.Empty),
                new OleDbParameter("@Cat_OrderID", Cat_OrderID));
        }
    }
}
