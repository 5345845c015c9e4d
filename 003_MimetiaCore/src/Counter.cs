/*
 * Keeps a site-wide visit total in row ID=1 of mfzf_stat. GetCounter reads TotalCount and returns
 * 0 when no value comes back, and AddCounter adds one inside the UPDATE itself.
 */
using System;

namespace Mimetia.Core
{
	/// <summary>
	/// 流量统计类.
	/// </summary>
	public class Counter
	{
		public Counter(){}

        /// <summary>
        /// 统计当前计数器数值
        /// </summary>
        public static int GetCounter()
        {
            string strSql = "SELECT TotalCount FROM mfzf_stat WHERE ID=1";
            object objValue = AccessHelper.ExecuteScalar(strSql);
            if (objValue != null)
            {
                return Convert.ToInt32(objValue);
            }
            return 0;
        }

        /// <summary>
        /// 计算+1
        /// </summary>
        /// <returns></returns>
        public static int AddCounter()
        {
            // Incrementing in SQL needs no prior read; if row ID=1 is missing, nothing is updated.
            string strSql = "UPDATE mfzf_stat SET TotalCount=TotalCount+1 WHERE ID=1";
            return AccessHelper.ExecuteNonQuery(strSql);
        }
	}
}
