/*
 * Resolves the database type from the Webdiy_DBType application setting and reads and writes the
 * single settings row, ID 0, of the Config table. GetConfig and the GetDbType property both parse
 * that setting into the shared static dbType field. GetConfig accepts only "access", while
 * GetDbType also maps "sqlserver". Update methods put text values into SQL after SqlValue doubles
 * their quotes and return the affected-row count, and read methods return a DataRow or one field
 * as text.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Web;
using System.Web.Mail;
using System.Web.UI.WebControls;
using System.Web.Security;

namespace Mimetia.Core
{
    /// <summary>
    /// config 的摘要说明。
    /// config自定义操作,包括站点配置
    /// </summary>
    public class Config
    {
        static Config()
        { }
        //静态变量dbType = DbType.Access
        private static DbType dbType;

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlValue(string value)
        {
            // Doubling quotes keeps a value inside its SQL literal: it's becomes it''s. Null stays
            // null, and string concatenation then writes it as the empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 静态方法,常用但不常更新
        /// </summary>
        public static void GetConfig()
        {
            // ToLower makes the match case-insensitive, so Access and ACCESS both select
            // DbType.Access; the key must be present or ToLower throws on null.
            string cfgdbType = ConfigurationManager.AppSettings["Webdiy_DBType"].ToLower();
            switch (cfgdbType)
            {
                case "access":
                    dbType = DbType.Access;
                    break;
                case "sqlserver":
                    // So when GetConfig returns without throwing, dbType is DbType.Access.
                    throw new Exception("错误，免费版不支持Sql Server数据库！");
                default:
                    throw new Exception("配置文件错误!");
            }
        }
        /// <summary>
        /// 获取数据连接
        /// </summary>
        /// <returns></returns>
        public static string GetConnectionString()
        {
            return AccessHelper.GetConnStr();
        }
        /// <summary>
        /// 动态获取数据库类型
        /// </summary>
        public static DbType GetDbType
        {
            // The setting is re-read and re-parsed on every access; nothing is cached.
            get
            {
                //参数值
                return GetDBType();
            }
        }
        //方法重名
        private static DbType GetDBType()
        {
            string cfgdbType = ConfigurationManager.AppSettings["Webdiy_DBType"].ToLower();
            switch (cfgdbType)
            {
                case "access":
                    dbType = DbType.Access;
                    break;
                case "sqlserver":
                    dbType = DbType.SQLServer;
                    break;
                default:
                    throw new Exception("配置文件错误!");
            }
            return dbType;
        }
        /// <summary>
        /// 更新Config
        /// </summary>
        /// <returns></returns>
        public static int UpdateWebConfig(ConfigInfo entity)
        {
            // Only the text fields go through SqlValue; the numeric and flag fields are appended
            // unquoted in their default string form.
            string strSql = "UPDATE Config SET weburl='" + SqlValue(entity.Weburl) + "' ,webname='" + SqlValue(entity.Webname) + "' ,webemail='" + SqlValue(entity.Webemail) + "' ,weblinkman='" + SqlValue(entity.WebLinkMan) + "' ,webtel1='" + SqlValue(entity.Webtel1) + "' ,webtel2='" + SqlValue(entity.Webtel2) + "' ,webexpire=" + entity.Webexpire + ",webtype=" + entity.WebType + ",EnableOrder=" + entity.EnableOrder + ",EnableUrlReWrite=" + entity.EnableUrlReWrite + ",EnableUploadImage=" + entity.EnableUploadImage + ",EnableImageAuditing=" + entity.EnableImageAuditing + ",UrlReWriteExtName='" + SqlValue(entity.UrlReWriteExtName) + "'  WHERE (ID = 0)";
           
            return AccessHelper.ExecuteNonQuery(strSql);
        }
        /// <summary>
        /// 修改Config
        /// </summary>
        /// <returns></returns>
        public static int UpdatePageConfig(ConfigInfo entity)
        {
            string strSql = "UPDATE Config SET webmap='" + SqlValue(entity.Webmap) + "' ,webabout='" + SqlValue(entity.Webabout) + "' ,webmzsm='" + SqlValue(entity.Webmzsm) + "' ,weblinkus='" + SqlValue(entity.Weblinkus) + "' WHERE (ID = 0)";
           int result = AccessHelper.ExecuteNonQuery(strSql);
             return result;
        }
        /// <summary>
        /// 获取Config基本设置数据
        /// </summary>
        /// <returns></returns>
        public static DataRow GetWebConfigInfo()
        {
            string str = "SELECT [weburl],[webname],[webemail],[weblinkman],[webtel1],[webtel2],[webexpire],[webtype],[EnableOrder],[EnableUrlReWrite],[EnableUploadImage],[EnableImageAuditing],[UrlReWriteExtName] FROM [Config] WHERE [ID]=0";
            // Returns the one row whose ID is 0, the same row and columns that UpdateWebConfig
            // writes.
            return AccessHelper.ExecuteDataRow(str);
        }
        /// <summary>
        /// 获取页面配置
        /// </summary>
        /// <returns></returns>
        public static DataRow GetPageConfigInfo()
        {
            string str = "SELECT webmap,webabout,webmzsm,weblinkus FROM [Config] WHERE [ID]=0";
            return AccessHelper.ExecuteDataRow(str);
        }
        /// <summary>
        /// 获取文本
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static string GetConfigFieldById(int Id)
        {
            string strSql = "";
            // 1 selects webabout, 2 webmzsm, 3 webmap and 4 weblinkus; any other Id throws before
            // a query runs.
            switch (Id)
            {

                case 1:
                    strSql = "SELECT webabout FROM Config WHERE ID=0";
                    break;
                case 2:
                    strSql = "SELECT webmzsm FROM Config WHERE ID=0";
                    break;
                case 3:
                    strSql = "SELECT webmap FROM Config WHERE ID=0";
                    break;
                case 4:
                    strSql = "SELECT weblinkus FROM Config WHERE ID=0";
                    break;

                default:
                    throw new Exception("错误,无效的调用!!!");
            }


            return AccessHelper.ExecuteScalar(strSql).ToString();
        }
    }
}
