/*
 * Changes and deletes site notices in News_Gg: NewsGgPermit and NewsGgCancel pass a
 * comma-separated id list to SetState with state 1 or 0, which updates all listed rows in one
 * statement; DelGg deletes a single notice by id.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Mimetia.Core
{
    /// <summary>
    /// 网站公告操作
    /// </summary>
    public class NewsGg
    {
        public NewsGg() { }

        /// <summary>
        /// 审核公告
        /// </summary>
        /// <param name="arrID">公告ID列表，用逗号分隔</param>
        /// <returns>影响行数</returns>
        public static int NewsGgPermit(string arrID)
        {
            return SetState(arrID, 1);
        }

        /// <summary>
        /// 取消审核公告
        /// </summary>
        /// <param name="arrID">公告ID列表，用逗号分隔</param>
        /// <returns>影响行数</returns>
        public static int NewsGgCancel(string arrID)
        {
            return SetState(arrID, 0);
        }

        /// <summary>
        /// 删除公告
        /// </summary>
        /// <param name="Gg_ID">公告ID</param>
        /// <returns>影响行数</returns>
        public static int DelGg(int Gg_ID)
        {
            string strSql = "DELETE FROM News_Gg WHERE Gg_ID = ?";
            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql,
                new OleDbParameter("@Gg_ID", Gg_ID));
        }

        /// <summary>
        /// 设置公告状态，每个数字ID一个参数
        /// </summary>
        private static int SetState(string arrID, byte Gg_State)
        {
            // Null or empty input throws ArgumentNullException before any database work.
            if (arrID == null || arrID == string.Empty)
                throw new ArgumentNullException("参数不能为空！");

            string[] arrId = arrID.Split(',');
            // One extra slot holds the state, placed first because its placeholder precedes the IN
            // list; "2,5" with state 1 gives parameters 1, 2, 5 for SET ? ... IN (?,?).
            OleDbParameter[] parms = new OleDbParameter[arrId.Length + 1];
            parms[0] = new OleDbParameter("@Gg_State", Gg_State);
            string strIn = "";
            for (int i = 0; i < arrId.Length; i++)
            {
                strIn += (i == 0 ? "?" : ",?");
                // A non-numeric or empty piece, as from a trailing comma, throws FormatException
                // and nothing is updated.
                parms[i + 1] = new OleDbParameter("@Gg_ID", Convert.ToInt32(arrId[i]));
            }

            string strSql = "UPDATE News_Gg SET Gg_State = ? WHERE Gg_ID IN (" + strIn + ")";
            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql, parms);
        }
    }
}
