/*
 * Supplies lookup tables for list controls. GetAreaList returns area IDs and names, and
 * GetHouseTypeList returns house-type IDs and names. Each sends a fixed SELECT through
 * AccessHelper.ExecuteDataTable, and the rows are ordered by the table's OrderID column, so the
 * display order is set in the database.
 */
using System.Data;
using System.Data.OleDb;

namespace Mimetia.Core
{
	/// <summary>
	/// 绑定数据控件
	/// </summary>
	public class BindUI
	{
		public BindUI()
		{
		}


		#region 返回楼盘区域列表
		/// <summary>
		/// 返回楼盘区域列表
		/// </summary>
		/// <returns></returns>
		public static DataTable GetAreaList()
		{
			string strSql = "SELECT Area_ID, Area_Name FROM Area ORDER BY Area_OrderID";

            DataTable dtResult = AccessHelper.ExecuteDataTable(strSql);
			return dtResult;
		}
		#endregion

		#region 返回楼盘户型列表
		/// <summary>
		/// 返回楼盘户型列表
		/// </summary>
		/// <returns></returns>
		public static DataTable GetHouseTypeList()
		{
			string strSql = "SELECT Ht_ID, Ht_Name FROM HouseType ORDER BY Ht_OrderID";

            DataTable dtResult = AccessHelper.ExecuteDataTable(strSql);
			return dtResult;
		}
		#endregion
	}
}
