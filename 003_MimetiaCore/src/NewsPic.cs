using System;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Mimetia.Core
{
	public class NewsPic
	{
        /// <summary>
        /// 从HTML编辑器内容中分离出图片路径
        /// </summary>
        public static string SplitPicUrl(string strContent)
        {
            try
            {
                int index1 = 0, index2 = 0;
                index1 = strContent.IndexOf("/UploadImages/");
                // 14 is the length of "/UploadImages/". Without the marker there is no picture.
                if (index1 < 0)
                    return "no.gif";
                strContent = strContent.Substring(index1 + 14);//14个字符，去掉了/UploadImages/ 剩下文件名
                index2 = strContent.IndexOf("\"");
                // A missing closing quote gives -1, which throws and yields "no.gif". A null
                // strContent also ends up here.
                return strContent.Substring(0, index2);
            }
            catch
            {
                return "no.gif";
            }
        }

    }
}
