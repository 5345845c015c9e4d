/*
 * Reads and counts ads in the AD table by their ADID string: GetAdEntity maps the first matching
 * row into an AdInfo, and AdHits raises its ADHits by one. Both pass the id as a positional OleDb
 * parameter, with null replaced by an empty string.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Mimetia.Core
{
    /// <summary>
    /// 广告操作
    /// </summary>
    public class AD
    {
        public AD() { }

        /// <summary>
        /// 根据广告ID获取广告
        /// </summary>
        /// <param name="adId">广告ID(ADID)</param>
        /// <returns>广告实体，找不到时返回null</returns>
        public static AdInfo GetAdEntity(string adId)
        {
            string strSql = "SELECT Id, ADID, ADType, ADSrc, ADWidth, ADHeight, ADLink, ADAlt, ADNote, ADViews, ADHits, "
                + "ADStopViews, ADStopHits, ADStopDate FROM AD WHERE ADID = ?";
            DataSet ds = AccessHelper.ExecuteDataset(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql,
                new OleDbParameter("@ADID", adId ?? string.Empty));
            // No matching row yields null; if several rows share the ADID, the first one returned
            // is used.
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = ds.Tables[0].Rows[0];
            // Each Convert call throws if its column holds DBNull, so every mapped column must
            // have a value.
            return new AdInfo(Convert.ToInt32(dr["Id"]), dr["ADID"].ToString(), Convert.ToInt16(dr["ADType"]),
                dr["ADSrc"].ToString(), Convert.ToInt32(dr["ADWidth"]), Convert.ToInt32(dr["ADHeight"]),
                dr["ADLink"].ToString(), dr["ADAlt"].ToString(), dr["ADNote"].ToString(),
                Convert.ToInt32(dr["ADViews"]), Convert.ToInt32(dr["ADHits"]),
                Convert.ToInt32(dr["ADStopViews"]), Convert.ToInt32(dr["ADStopHits"]),
                Convert.ToDateTime(dr["ADStopDate"]));
        }

        /// <summary>
        /// 广告点击次数加一
        /// </summary>
        /// <param name="adId">广告ID(ADID)</param>
        /// <returns>影响行数</returns>
        public static int AdHits(string adId)
        {
            string strSql = "UPDATE AD SET ADHits = ADHits + 1 WHERE ADID = ?";
            // Returns 0 when no row has that ADID.
            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, strSql,
                new OleDbParameter("@ADID", adId ?? string.Empty));
        }
    }
}
