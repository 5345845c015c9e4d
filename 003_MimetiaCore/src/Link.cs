/*
 * Manages two parallel link lists: text links in TextLinks and image links in Imagelinks. Each
 * list has its own list, add, update, delete and state-toggle methods. Every method builds one SQL
 * string and hands it to AccessHelper; lists come back as DataTables sorted by linkidorder
 * descending, and writes return affected-row counts. Text values pass through SqlValue, which
 * doubles single quotes, while ids and states are ints appended as digits.
 */
using System;
using System.Data;

namespace Mimetia.Core
{
    /// <summary>
    /// 链接类
    /// </summary>
    public class Link
    {
        public Link()
        { }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlValue(string value)
        {
            // Turns ' into '' so a value cannot end its SQL literal early; a null value stays null
            // and is then written as ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获得所有文本链接
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllTextLink()
        {
            string strSql = "SELECT * FROM TextLinks ORDER BY linkidorder DESC";
            return AccessHelper.ExecuteDataTable(strSql);
        }
        /// <summary>
        /// 按状态获取文本链接
        /// </summary>
        /// <param name="linkState">状态</param>
        /// <param name="top">获取条数</param>
        /// <returns></returns>
        public static DataTable GetTextLinkByState(int linkState, string top)
        {
            string strSql;
            int topCount;
            // top limits the rows only when it parses as an int and is not "0": "5" gives SELECT
            // top 5, while "0", "" or "all" return every row with that linkState.
            if(top !="0" && int.TryParse(top, out topCount))
            {
                // Both branches filter on linkState and sort by linkidorder descending, so the
                // limited query returns the first rows of the full one.
                strSql="SELECT top "+topCount+" * FROM Textlinks where linkState = "+linkState+" ORDER BY linkidorder DESC";
            }
            else
                strSql = "SELECT * FROM Textlinks where linkState = " + linkState + " ORDER BY linkidorder DESC";
            
            return AccessHelper.ExecuteDataTable(strSql);
        }


        /// <summary>
        /// 获得所有图片链接
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllImageLink()
        {
            string strSql = "SELECT * FROM Imagelinks ORDER BY linkidorder DESC";
           return AccessHelper.ExecuteDataTable(strSql);
        }
        /// <summary>
        /// 按状态获取图片链接
        /// </summary>
        /// <param name="linkState">状态</param>
        /// <param name="top">获取条数</param>
        /// <returns></returns>
        public static DataTable GetImageLinkByState(int linkState, string top)
        {
            string strSql;
            int topCount;
            // Same top rule as GetTextLinkByState, applied to Imagelinks.
            if (top != "0" && int.TryParse(top, out topCount))
            {
                strSql = "SELECT top " + topCount + " * FROM Imagelinks where linkState = " + linkState + " ORDER BY linkidorder DESC";
            }
            else
                strSql = "SELECT * FROM Imagelinks where linkState = " + linkState + " ORDER BY linkidorder DESC";
           

            return AccessHelper.ExecuteDataTable(strSql);
        }

        /// <summary>
        /// 添加文本链接
        /// </summary>
        /// <param name="linkName">链接名称</param>
        /// <param name="linkUrl">链接网址</param>
        /// <param name="linkTitle">链接简介</param>
        /// <param name="linkOrder">连接序号</param>
        /// <returns>影响的行数</returns>
        public static int AddTextLink(string linkName, string linkUrl, string linkTitle, string linkOrder)
        {
            // linkOrder arrives as a string and is written inside quotes like the text fields, not
            // as a bare number.
            string strSql = "INSERT INTO TextLinks(linkname,linkurl,linktitle,linkidorder) VALUES ('" + SqlValue(linkName) + "','" + SqlValue(linkUrl) + "','" + SqlValue(linkTitle) + "','" + SqlValue(linkOrder) + "')";
            return AccessHelper.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 添加图片链接
        /// </summary>
        /// <param name="imagelinks">图片地址</param>
        /// <param name="linkUrl">链接网址</param>
        /// <param name="linkTitle">链接简介</param>
        /// <param name="linkOrder">连接序号</param>
        /// <returns>影响的行数</returns>
        public static int AddImagesLink(string imagelinks, string linkUrl, string linkTitle, string linkOrder)
        {
            // Same column order as AddTextLink, with the imagelinks column in place of linkname.
            string strSql = "INSERT INTO Imagelinks(imagelinks,linkurl,linktitle,linkidorder) VALUES ('" + SqlValue(imagelinks) + "','" + SqlValue(linkUrl) + "','" + SqlValue(linkTitle) + "','" + SqlValue(linkOrder) + "')";
            return AccessHelper.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 修改文本链接
        /// </summary>
        /// <param name="linkName">链接名称</param>
        /// <param name="linkUrl">链接网址</param>
        /// <param name="linkTitle">链接简介</param>
        /// <param name="linkOrder">连接序号</param>
        /// <param name="linkid">连接ID</param>
        /// <returns>影响的行数</returns>
        public static int UpdateTextLink(string linkName, string linkUrl, string linkTitle, string linkOrder,int linkid)
        {
            // All four columns are overwritten, linkidorder included, for the row with this
            // linkid.
            string strSql = "UPDATE TextLinks SET linkname='" + SqlValue(linkName) + "',linkurl='" + SqlValue(linkUrl) + "',linktitle='" + SqlValue(linkTitle) + "',linkidorder='" + SqlValue(linkOrder) + "' WHERE linkid=" + linkid + "";
            return AccessHelper.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 修改图片链接
        /// </summary>
        /// <param name="imagelinks">图片地址</param>
        /// <param name="linkUrl">链接网址</param>
        /// <param name="linkTitle">链接简介</param>
        /// <param name="linkOrder">连接序号</param>
        /// <param name="linkid">连接ID</param>
        /// <returns>影响的行数</returns>
        public static int UpdateImagesLink(string imagelinks, string linkUrl, string linkTitle, string linkOrder, int linkid)
        {
            string strSql = "UPDATE Imagelinks SET imagelinks='" + SqlValue(imagelinks) + "',linkurl='" + SqlValue(linkUrl) + "',linktitle='" + SqlValue(linkTitle) + "',linkidorder='" + SqlValue(linkOrder) + "' WHERE linkid=" + linkid + "";
            return AccessHelper.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 删除文本链接
        /// </summary>
        /// <param name="linkid">链接ID</param>
        /// <returns>影响行数</returns>
        public static int DelTextLink(int linkid)
        {
            string strSql = "DELETE FROM TextLinks WHERE linkid=" + linkid + "";
            return AccessHelper.ExecuteNonQuery(strSql);
        }
        /// <summary>
        /// 删除图片链接
        /// </summary>
        /// <param name="linkid">链接ID</param>
        /// <returns>影响行数</returns>
        public static int DelImagesLink(int linkid)
        {
            string strSql = "DELETE FROM Imagelinks WHERE linkid=" + linkid + "";
            return AccessHelper.ExecuteNonQuery(strSql);
        }
        /// <summary>
        /// 修改文本连接状态
        /// </summary>
        /// <param name="ID">信息ID</param>
        /// <param name="state">状态</param>
        /// <returns></returns>
        public static int UpdateTextLinkState(int ID, int state)
        {
            // state is the current value and the method writes its opposite: 1 becomes 0, while 0,
            // or any other value such as 2, becomes 1. A stale state therefore writes the wrong
            // value instead of flipping what is stored.
            if (state == 1)
            {
                state = 0;
            }
            else
            {
                state = 1;
            }

            string strSql = "UPDATE TextLinks SET linkState=" + state + " WHERE linkid = " + ID;
            return AccessHelper.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// 修改图片连接状态
        /// </summary>
        /// <param name="ID">信息ID</param>
        /// <param name="state">状态</param>
        public static int UpdateImageLinkState(int ID, int state)
        {
            // Same toggle as UpdateTextLinkState, applied to Imagelinks.
            if (state == 1)
            {
                state = 0;
            }
            else
            {
                state = 1;
            }
            string strSql = "UPDATE Imagelinks SET linkState=" + state + " WHERE linkid = " + ID;
           
          return AccessHelper.ExecuteNonQuery(strSql);
        }
    }


}
