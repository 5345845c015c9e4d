/*
 * Wraps an Access database reached through the Jet OLE DB provider. The connection string is built
 * once from the Jalrirex_DataBase app setting joined to the application base directory. Each
 * Execute method creates its own connection, lets PrepareCommand attach parameters and open it,
 * runs the command and disposes the connection in a using block; the overloads taking only SQL
 * text use the shared string with no parameters. ExecuteReader instead leaves the connection open
 * for its reader, which closes it when the reader is closed.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace Mimetia.Core
{
    /// <summary>
    /// Access数据库操作类
    /// 数据库文件由web.config中的Jalrirex_DataBase指定(相对站点根目录)
    /// </summary>
    public sealed class AccessHelper
    {
        private AccessHelper() { }

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static readonly string CONN_STRING_ACCESS = GetConnStr();

        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        /// <returns></returns>
        public static string GetConnStr()
        {
            // A relative setting such as App_Data\site.mdb is appended to the base directory; a
            // rooted path replaces it.
            string dbFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["Jalrirex_DataBase"]);
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbFile;
        }

        /// <summary>
        /// 创建并打开命令
        /// </summary>
        private static OleDbCommand PrepareCommand(OleDbConnection conn, CommandType cmdType, string cmdText, OleDbParameter[] cmdParms)
        {
            OleDbCommand cmd = new OleDbCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            if (cmdParms != null)
            {
                foreach (OleDbParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
            // The connection opens last, after parameters are attached; each caller then owns
            // closing it.
            conn.Open();
            return cmd;
        }

        /// <summary>
        /// 执行SQL语句,返回受影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string strSql)
        {
            return ExecuteNonQuery(CONN_STRING_ACCESS, CommandType.Text, strSql);
        }

        /// <summary>
        /// 执行带参数的SQL语句,返回受影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string connString, CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection conn = new OleDbConnection(connString))
            {
                return PrepareCommand(conn, cmdType, cmdText, cmdParms).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 返回第一行第一列,没有记录时返回null
        /// </summary>
        public static object ExecuteScalar(string strSql)
        {
            return ExecuteScalar(CONN_STRING_ACCESS, CommandType.Text, strSql);
        }

        /// <summary>
        /// 执行带参数的SQL语句,返回第一行第一列,没有记录时返回null
        /// </summary>
        public static object ExecuteScalar(string connString, CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection conn = new OleDbConnection(connString))
            {
                // Returns null when no row comes back and DBNull when the first value is null.
                return PrepareCommand(conn, cmdType, cmdText, cmdParms).ExecuteScalar();
            }
        }

        /// <summary>
        /// 返回DataSet
        /// </summary>
        public static DataSet ExecuteDataset(string strSql)
        {
            return ExecuteDataset(CONN_STRING_ACCESS, CommandType.Text, strSql);
        }

        /// <summary>
        /// 执行带参数的SQL语句,返回DataSet
        /// </summary>
        public static DataSet ExecuteDataset(string connString, CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection conn = new OleDbConnection(connString))
            {
                DataSet ds = new DataSet();
                // Fill finds the connection already open and leaves it open; the surrounding using
                // closes it.
                new OleDbDataAdapter(PrepareCommand(conn, cmdType, cmdText, cmdParms)).Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        public static DataTable ExecuteDataTable(string strSql)
        {
            // Tables[0] is the first result set, so strSql must be a query; no rows gives an empty
            // table.
            return ExecuteDataset(strSql).Tables[0];
        }

        /// <summary>
        /// 返回第一行,没有记录时返回null
        /// </summary>
        public static DataRow ExecuteDataRow(string strSql)
        {
            DataTable dt = ExecuteDataTable(strSql);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// 返回DataReader,关闭DataReader时关闭连接
        /// </summary>
        public static OleDbDataReader ExecuteReader(string strSql)
        {
            OleDbConnection conn = new OleDbConnection(CONN_STRING_ACCESS);
            try
            {
                return PrepareCommand(conn, CommandType.Text, strSql, null).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // If opening or executing fails, no reader owns the connection, so it is closed
                // here before rethrowing with the original stack.
                conn.Close();
                throw;
            }
        }
    }
}
