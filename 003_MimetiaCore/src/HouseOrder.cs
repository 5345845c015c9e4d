/*
 * Reads and deletes reservation rows in HouseOrder: GetAllOrderList returns all of them with the
 * highest Order_ID first, and DelSel deletes a comma-separated set of ids.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Mimetia.Core
{
    /// <summary>
    /// 房源预约信息(表 HouseOrder,实体 OrderEntity)
    /// </summary>
    public class HouseOrder
    {
        #region 构造函数
        public HouseOrder()
        {

        }
        #endregion

        #region 查询预约信息
        /// <summary>
        /// 获取所有预约信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllOrderList()
        {
            string sql = "SELECT Order_ID, Order_InfoType, Order_InfoId, Order_UserId, Order_IsPrivate, Order_Content, Order_AddTime FROM HouseOrder ORDER BY Order_ID DESC";
            return AccessHelper.ExecuteDataTable(sql);
        }
        #endregion

        #region 删除预约信息
        /// <summary>
        /// 删除选中的预约信息
        /// </summary>
        /// <param name="Ids">以“,”号分隔</param>
        /// <returns>返回受影响的记录数</returns>
        public static int DelSel(string Ids)
        {
            string[] arrId = Ids.Split(',');
            OleDbParameter[] parms = new OleDbParameter[arrId.Length];
            string strIn = "";
            for (int i = 0; i < arrId.Length; i++)
            {
                // Ids "3,7" give IN (?,?) with parameters 3 and 7, in that order.
                strIn += (i == 0 ? "?" : ",?");
                // Convert.ToInt32 throws FormatException for an empty or non-numeric piece, as in
                // "3,,7", so nothing is deleted; a null Ids throws at Split.
                parms[i] = new OleDbParameter("?", Convert.ToInt32(arrId[i]));
            }
            string sql = "DELETE FROM HouseOrder WHERE Order_ID IN (" + strIn + ")";
            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, sql, parms);
        }
        #endregion
    }
}
