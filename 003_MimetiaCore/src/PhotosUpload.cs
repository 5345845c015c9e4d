/*
 * Stores uploaded photo paths in the FreeInfo_Photo table and builds timestamp-based file names.
 * The two static methods share nothing except the fileNo counter used for naming.
 */
using System;
using System.Web.SessionState;
using System.Data.OleDb;

namespace Mimetia.Core
{
    public class PhotosUpload
    {
        /// <summary>
        /// 添加图片路径到数据库
        /// </summary>
        /// <param name="Type_ID">图片所属类型，目前只有传统带看图片。</param>
        /// <param name="Info_ID">图片所属信息的ID</param>
        /// <param name="Photo_Url">图片存放路径</param>
        /// <returns></returns>
        public static int AddPhotoToDB(int Type_ID, int Info_ID, string Photo_Url)
        {
            // Null becomes "" and single quotes are doubled, so the text stays one SQL literal.
            // The two ints are concatenated unquoted.
            string strSql = "INSERT INTO FreeInfo_Photo (Type_ID,Info_ID,Photo_Url) VALUES (" + Type_ID +
                            "," + Info_ID + ",'" + (Photo_Url ?? "").Replace("'", "''") + "')";

            return AccessHelper.ExecuteNonQuery(strSql);
        }

        private static int fileNo;

        public static string GetNewFileName()
        {
            //数据格式.年月日时分秒_序号0-99.jpg
            string str = DateTime.Now.ToString().Replace(" ", "").Replace(":", "").Replace("-", "").Replace("/", "");
            // Interlocked keeps concurrent requests from taking the same counter value. The modulo
            // keeps the suffix within 0–99, so the 101st call appends "1".
            str += (System.Threading.Interlocked.Increment(ref fileNo) % 100).ToString();
            return str;
        }
    }


}
