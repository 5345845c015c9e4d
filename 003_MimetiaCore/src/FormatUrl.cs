namespace Mimetia.Core
{
    /// <summary>
    /// 转换url 类摘要。
    /// </summary>
    public class FormatUrl
    {
        public FormatUrl()
        {
        }

        /// <summary>
        /// 格式化新闻详细页Url
        /// </summary>
        /// <param name="News_ID"></param>
        /// <returns></returns>
        public static string FormatNewsDetailUrl(int News_ID)
        {
            // Returns only the bare token, for example 12 gives "Detail12". The caller adds any
            // path or extension.
            return "Detail" + News_ID.ToString();
        }

        /// <summary>
        /// 格式化新闻分类页Url
        /// </summary>
        /// <param name="Cat_ID"></param>
        /// <returns></returns>
        public static string FormatNewsListUrl(int Cat_ID)
        {
            // For example 5 gives "NewsList5", with nothing appended.
            return "NewsList" + Cat_ID.ToString();
        }
    }
}
