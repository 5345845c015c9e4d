/*
 * Reads and writes rows of the News table, plus the category list from News_Cat, through
 * AccessHelper, always with the connection string AccessHelper.CONN_STRING_ACCESS. Write methods
 * put numeric values straight into the SQL text and bind free-text fields as positional OLE DB
 * parameters. Read methods return a DataSet, a DataTable or a single DataRow, and most return null
 * when no table or row comes back. Config.GetDbType chooses between Access syntax and the other
 * SQL dialect in UpdateNews and DelNews. Private helpers reduce keyword strings and
 * comma-separated ID lists to a fixed form before they reach SQL.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
namespace Mimetia.Core
{
    public class News
    {
        /// <summary>
        /// Holds the statement built by the instance methods just before it runs. Each call
        /// overwrites it, so it only ever holds the statement built last.
        /// </summary>
        private string strSql;

        /// <summary>
        /// Inserts one row and returns the value of AccessHelper.ExecuteNonQuery. Title, author and
        /// content must be non-blank after Trim, or an Exception is thrown before any SQL runs; a
        /// null in any of the three throws on Trim instead. News_Date and News_Hits are not set
        /// here.
        /// </summary>
        public int AddNews(int Cat_ID, string News_Title, string News_Author, string News_From, string News_KeyWord,
            string News_Content, byte News_IsPicture, string News_Summary, byte News_State)
        {
            //验证
            if (News_Title.Trim() == string.Empty || News_Author.Trim() == string.Empty || News_Content.Trim() == string.Empty)
            {
                throw new Exception("参数不能为空!");
            }
            // The ? markers are positional under OLE DB. The five before News_IsPicture and the
            // one after it must line up with BuildNewsParameters' order: title, author, from,
            // keyword, content, summary.
            strSql = "INSERT INTO News ( Cat_ID, News_Title, News_Author, News_From, News_KeyWord, "
                + "News_Content, News_IsPicture, News_Summary, News_State ) VALUES ("
                + Cat_ID + ", ?, ?, ?, ?, ?, " + News_IsPicture + ", ?, " + News_State + ");";
            OleDbParameter[] parms = BuildNewsParameters(News_Title, News_Author, News_From, News_KeyWord, News_Content, News_Summary);
            //executesql
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            int reVal = AccessHelper.ExecuteNonQuery(connectionString, CommandType.Text, strSql, parms);
            return reVal;
        }


        /// <summary>
        /// Rewrites every editable column of the row with this News_ID and also resets News_Date to
        /// the current database time. The blank-field check is the same as in AddNews.
        /// </summary>
        public int UpdateNews(int News_ID, int Cat_ID, string News_Title, string News_Author, string News_From, string News_KeyWord,
            string News_Content, byte News_IsPicture, string News_Summary, byte News_State)
        {
            //验证
            if (News_Title.Trim() == string.Empty || News_Author.Trim() == string.Empty || News_Content.Trim() == string.Empty)
            {
                throw new Exception("参数不能为空!");
            }
            // Access takes now() and the other branch takes getdate(). Apart from that function,
            // the two statements are identical.
            if (Config.GetDbType == DbType.Access)
            {
                strSql = "UPDATE News SET Cat_ID = " + Cat_ID + ", News_Title = ?, News_Author = ?, "
                + "News_From = ?, News_KeyWord = ?, "
                + "News_Content = ?, News_IsPicture = " + News_IsPicture + ", News_Summary = ?, "
                + "News_Date = now(), News_State = " + News_State + " WHERE News_ID="
                + News_ID + ";";
            }
            else
            {
                strSql = "UPDATE News SET Cat_ID = " + Cat_ID + ", News_Title = ?, News_Author = ?, "
                 + "News_From = ?, News_KeyWord = ?, "
                 + "News_Content = ?, News_IsPicture = " + News_IsPicture + ", News_Summary = ?, "
                 + "News_Date = getdate(), News_State = " + News_State + " WHERE News_ID="
                 + News_ID + ";";

            }
            OleDbParameter[] parms = BuildNewsParameters(News_Title, News_Author, News_From, News_KeyWord, News_Content, News_Summary);
            //executesql		
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            int reVal = AccessHelper.ExecuteNonQuery(connectionString, CommandType.Text, strSql, parms);
            return reVal;
        }

        /// <summary>
        /// 生成新闻文本字段的参数
        /// </summary>
        private static OleDbParameter[] BuildNewsParameters(string News_Title, string News_Author, string News_From, string News_KeyWord,
            string News_Content, string News_Summary)
        {
            // OLE DB binds by position and ignores these names, so this order is what matches the
            // ? markers in AddNews and UpdateNews. From, keyword and summary may be null and are
            // sent as empty strings.
            return new OleDbParameter[] {
                new OleDbParameter("@News_Title", News_Title),
                new OleDbParameter("@News_Author", News_Author),
                new OleDbParameter("@News_From", News_From ?? ""),
                new OleDbParameter("@News_KeyWord", News_KeyWord ?? ""),
                new OleDbParameter("@News_Content", News_Content),
                new OleDbParameter("@News_Summary", News_Summary ?? "")
            };
        }

        /// <summary>
        /// Access takes the "DELETE * FROM" form and the other branch takes plain "DELETE FROM".
        /// The ID is an int, so it is concatenated directly.
        /// </summary>
        public int DelNews(int News_ID)
        {
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            if (Config.GetDbType == DbType.Access)
            {
                strSql = "DELETE * FROM News WHERE News_ID=" + News_ID + ";";
            }
            else
            {
                strSql = "DELETE FROM News WHERE News_ID=" + News_ID + ";";
            }
            int reVal = AccessHelper.ExecuteNonQuery(connectionString, CommandType.Text, strSql);
            return reVal;
        }
        /// <summary>
        /// 处理关键字
        /// </summary>
        /// <param name="strKeyWord">原字符串</param>
        /// <returns>处理后的字符串</returns> 
        private static string PrepareKeyWord(string strKeyWord)
        {
            // Splits on space, ASCII semicolon and full-width semicolon, drops empty pieces and
            // joins the rest with commas. For example, "a  b;c；" splits into "a", "", "b", "c", ""
            // and returns "a,b,c". A string made only of separators returns "".
            string strReVal = "";
            string[] strParts = strKeyWord.Split(new Char[] { ' ', ';', '；' });
            for (int i = 0; i < strParts.Length; i++)
            {
                if (strParts[i].ToString() != "")
                {
                    strReVal += strParts[i].ToString() + ",";
                }
            }
            // The trailing comma is cut only when at least one piece was kept, so Substring never
            // gets a negative length.
            if (strReVal != "")
                strReVal = strReVal.Substring(0, strReVal.Length - 1);
            return strReVal;
        }

        /// <summary>
        /// 整理新闻ID列表,只保留数字ID
        /// </summary>
        /// <param name="arrID">新闻ID数组</param>
        /// <returns>用逗号分隔的ID列表</returns>
        private static string CleanIdList(string arrID)
        {
            // Keeps only the pieces that parse as long after trimming. With null input, or when no
            // piece parses, the result is an empty string.
            string strReVal = "";
            if (arrID == null)
                return strReVal;
            string[] strParts = arrID.Split(',');
            for (int i = 0; i < strParts.Length; i++)
            {
                long id;
                if (long.TryParse(strParts[i].Trim(), out id))
                {
                    // The parsed number is written back, not the raw text, so " 12, x,007" becomes
                    // "12,7".
                    strReVal += id + ",";
                }
            }
            if (strReVal != "")
                strReVal = strReVal.Substring(0, strReVal.Length - 1);
            return strReVal;
        }

        /// <summary>
        /// 获取新闻列表
        /// </summary>
        public DataSet GetNewsListBySearch(string State, string Cat_ID, string News_Title)
        {
            // Convert.ToInt32 turns a null string into 0 and throws FormatException on non-numeric
            // text. A value of -1 leaves that column unfiltered. Example: State "1", Cat_ID "-1",
            // title "abc" gives "... like '%abc%' and News_State =1".
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            int state = Convert.ToInt32(State);
            int catid = Convert.ToInt32(Cat_ID);
            string newstitle = Public.CheckStrInput(News_Title);
            strSql = "select * from news where News_Title " + " like " + "'%" + newstitle + "%'";
            if (state != -1)
            {
                strSql = strSql + " and News_State =" + state;
            }
            if (catid != -1)
            {
                strSql = strSql + " and Cat_ID =" + catid;
            }

            DataSet dsNews = AccessHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, strSql);

            return dsNews;
        }
        

        /// <summary>
        /// This overload declares a local strSql and leaves the instance field alone. It returns
        /// only rows in state 1 for the category, newest first.
        /// </summary>
        public static DataSet GetNewsListBySearch(int Cat_ID)
        {
            string connectionString = AccessHelper.CONN_STRING_ACCESS;


            string strSql = "select * from news where News_State = 1 " + " AND Cat_ID = " + Cat_ID + " ORDER BY News_Date DESC";

            DataSet dsNews = AccessHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, strSql);
            return dsNews;
        }
 

        /// <summary>
        /// 获取封面新闻列表
        /// </summary>
        public static DataTable GetPicNewsList()
        {
            // Returns rows in state 1 that have News_IsPicture = 1, newest first. It returns null
            // only when the DataSet has no tables.
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            string strSql = "select * from news where News_State = 1 " + " AND News_IsPicture = 1 ORDER BY News_Date DESC";

            DataSet dsNews = AccessHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, strSql);
            if (dsNews.Tables.Count > 0)
            {
                return dsNews.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取相关新闻列表
        /// </summary>
        /// <param name="News_ID">新闻ID</param>
        public static DataSet GetCorrelationNews(long News_ID)
        {
            // Finds other rows in state 1 whose News_KeyWord shares at least one keyword with the
            // given row, and excludes the row itself. The stored keyword is normalised by
            // PrepareKeyWord and becomes one LIKE test per keyword.
            string strKeyWord = GetNewsKeyWord(News_ID);
            string strWhere = "";
            string strKeyWords = "";
            string strSql = "";
            // An empty or missing keyword yields null rather than an empty DataSet, so callers must
            // check for null.
            if (strKeyWord != null && strKeyWord != "")
            {
                strKeyWords = PrepareKeyWord(strKeyWord);
                // PrepareKeyWord never starts its result with a comma, so a comma at index 1 or
                // later means two or more keywords. For example, "x y" becomes "x,y" and then
                // "(News_KeyWord LIKE '%x%') OR (News_KeyWord LIKE '%y%')".
                if (strKeyWords.IndexOf(",") > 0)
                {
                    string[] strArr = strKeyWords.Split(',');
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        strWhere += "(News_KeyWord LIKE '%" + Public.CheckStrInput(strArr[i].ToString()) + "%') OR ";
                    }
                    // Cuts the trailing " OR " (four characters) that the loop leaves after the
                    // last term.
                    strWhere = strWhere.Substring(0, strWhere.Length - 4);
                    strWhere = "(" + strWhere + ") AND (News_ID <> " + News_ID + ") AND (News_State=1)";
                    strSql = "SELECT News_ID,News_Title,News_Date from News WHERE " + strWhere;
                }
                else
                {
                    // Also taken when the keyword is made only of separators. PrepareKeyWord then
                    // returns "" and the pattern becomes '%%'.
                    strSql = "SELECT News_ID,News_Title,News_Date from News WHERE (news_keyword LIKE '%" + Public.CheckStrInput(strKeyWords) + "%') AND (News_ID <> "
                            + News_ID + ") AND (News_State=1)";
                }
                //executequery
                string connectionString = AccessHelper.CONN_STRING_ACCESS;
                DataSet dsNews = AccessHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, strSql);
                return dsNews;
            }
            else
                return null;

        }

        /// <summary>
        /// 获取相关新闻关键字
        /// </summary>
        /// <param name="News_ID">新闻ID</param>
        private static string GetNewsKeyWord(long News_ID)
        {
            // The (string) cast succeeds only when ExecuteScalar returns null or a string. Any
            // other object throws InvalidCastException.
            string strSql = "select News_KeyWord from News where News_ID =" + News_ID;
            string connectionString = AccessHelper.CONN_STRING_ACCESS;

            string strKeyWord = (string)(AccessHelper.ExecuteScalar(connectionString, System.Data.CommandType.Text, strSql));


            return strKeyWord;
        }



        /// <summary>
        /// 获得Cat_ID的记录数
        /// </summary>
        /// <param name="Cat_ID">分类ID</param>
        /// <returns>记录数</returns>
        public static int GetNewsCount(int Cat_ID)
        {
            // Counts only rows in state 1 in the category. The (int) unboxing needs the scalar to
            // be a boxed Int32, or it throws InvalidCastException.
            string strSql = "SELECT COUNT(*) As Total FROM News WHERE News_State =1 AND Cat_ID=" + Cat_ID;
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            int reVal = (int)(AccessHelper.ExecuteScalar(connectionString, System.Data.CommandType.Text, strSql));
            return reVal;
        }
        /// <summary>
        /// 获取新闻详细
        /// </summary>
        /// <param name="News_ID">新闻ID</param>
        public static DataRow GetNewsDetail(int News_ID)
        {
            // Has no News_State filter, so it returns the row whatever its state. It returns null
            // when there is no table or no row. The \t in the SQL is only whitespace.
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            string strSql = "SELECT News_ID,Cat_ID,News_Title,News_Author,News_From,News_KeyWord,News_Content,News_IsPicture,News_Summary," +
                "News_Hits,News_Date,News_State FROM News WHERE\tNews_ID = " + News_ID;


            DataSet dsNews = AccessHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, strSql);

            if (dsNews.Tables.Count > 0 && dsNews.Tables[0].Rows.Count > 0)
            {
                return dsNews.Tables[0].Rows[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取封面新闻
        /// </summary>
        public static DataRow GetPicNewsDetail()
        {
            // Takes the newest row in state 1 with News_IsPicture = 1, or null when there is none.
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            string strSql = "SELECT TOP 1 News_ID,Cat_ID,News_Summary,News_Content,News_Date FROM News WHERE News_IsPicture=1 AND News_State=1 ORDER BY News_Date DESC";
            DataSet news = AccessHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, strSql);

            if (news.Tables.Count > 0 && news.Tables[0].Rows.Count > 0)
            {
                return news.Tables[0].Rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 设置头条新闻
        /// </summary>
        /// <param name="arrID">新闻ID数组</param>
        public static int SetMainNews(string arrID)
        {
            // Only the exact empty string is rejected here. Null passes the check, and CleanIdList
            // turns it into "". For example, "3,5" gives "IN (3,5)" and sets News_Type to 1.
            if (arrID == string.Empty)
                throw new ArgumentNullException("参数不能为空！");

            string strSql = "UPDATE News Set News_Type = 1 WHERE (News_ID IN (" + CleanIdList(arrID) + "))";
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            int reVal = AccessHelper.ExecuteNonQuery(connectionString, System.Data.CommandType.Text, strSql);
            return reVal;
        }
        /// <summary>
        /// 取消头条新闻
        /// </summary>
        /// <param name="arrID">新闻ID数组</param>
        public static int CancelMainNews(string arrID)
        {
            // The same path as SetMainNews, but it writes News_Type = 0.
            if (arrID == string.Empty)
                throw new ArgumentNullException("参数不能为空！");

            string strSql = "UPDATE News Set News_Type = 0 WHERE (News_ID IN (" + CleanIdList(arrID) + "))";
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            int reVal = AccessHelper.ExecuteNonQuery(connectionString, System.Data.CommandType.Text, strSql);
            return reVal;
        }
        /// <summary>
        /// 点击率计数
        /// </summary>
        public static int NewsHits(long News_ID)
        {
            // The increment happens inside the UPDATE statement, not by reading the count in code
            // and writing it back.
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            string strsql = "UPDATE News SET News_Hits = News_Hits+1 WHERE News_ID = " + News_ID;
            int reVal = AccessHelper.ExecuteNonQuery(connectionString, System.Data.CommandType.Text, strsql);
            return reVal;
        }

        /// <summary>
        /// 获取指定数量分类的新闻
        /// </summary>
        public static DataTable GetTopXNews(int Cat_ID, byte byteTop)
        {
            // byteTop is a byte, so TOP is limited to 0–255. Rows are in state 1 for the category,
            // newest first.
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            string strSql = "SELECT TOP " + byteTop + " News_ID,News_Title,News_Date FROM News WHERE News_State =1  AND Cat_ID=" + Cat_ID + " ORDER BY News_Date DESC";
            DataSet topXNews = AccessHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, strSql);
            if (topXNews.Tables.Count > 0)
            {
                return topXNews.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取点击率最高的新闻
        /// </summary>
        public static DataTable GetHotNews(byte byteTop)
        {
            // Ranks rows in state 1 from all categories by News_Hits, highest first.
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            string strSql = "SELECT TOP " + byteTop + " News_ID,News_Title,News_Date FROM News WHERE News_State = 1 ORDER BY News_Hits DESC";
            DataSet hotNews = AccessHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, strSql);

            if (hotNews.Tables.Count > 0)
            {
                return hotNews.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取头条新闻
        /// </summary>
        public static DataTable GetManPageNews(byte byteTop)
        {
            // Selects rows with News_Type = 1, the flag set by SetMainNews, and ranks them by
            // hits, not by date.
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            string strSql = "SELECT TOP " + byteTop + " News_ID,News_Title,News_Date FROM News WHERE News_State = 1 AND News_Type=1 ORDER BY News_Hits DESC";
            DataSet mainNews = AccessHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, strSql);

            if (mainNews.Tables.Count > 0)
            {
                return mainNews.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 返回新闻分类
        /// </summary>
        public static DataTable GetDTNewsCat()
        {
            // Categories come back in Cat_OrderID order, and only their ID and name are read.
            string strSql = "SELECT Cat_ID,Cat_Name FROM News_Cat ORDER BY Cat_OrderID ASC";

            string connectionString = AccessHelper.CONN_STRING_ACCESS;

            DataSet dsNewsCat = AccessHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, strSql);

            if (dsNewsCat.Tables.Count > 0)
            {
                return dsNewsCat.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取子分类新闻表
        /// </summary>
        public static DataTable GetDTChildNews(string strTop, string Cat_ID)
        {
            // Both strings go through Convert.ToInt32 before concatenation, so non-numeric text
            // throws FormatException. News_Type DESC puts headline rows first, then newest.
            string strSql = "SELECT TOP " + Convert.ToInt32(strTop) + " Cat_ID,News_ID,News_Title,News_Date FROM News WHERE News_State = 1 AND Cat_ID = " + Convert.ToInt32(Cat_ID) +
                "  ORDER BY News_Type DESC,News_Date DESC";
            string connectionString = AccessHelper.CONN_STRING_ACCESS;

            DataSet dsChildNews = AccessHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, strSql);

            if (dsChildNews.Tables.Count > 0)
            {
                return dsChildNews.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取搜索新闻列表
        /// </summary>
        public static DataSet GetSearchNewsList(string type,string keyword)
        {
            // A type of "1" searches titles, and any other value searches content. The keyword is
            // wrapped in % and bound as a parameter; a null keyword concatenates as empty and
            // gives "%%".
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            string strSql = "";
            if(type=="1")
                strSql = "select News_ID,News_Title,News_Date from News where News_Title like ? AND News_State=1";
            else
                strSql = "select News_ID,News_Title,News_Date from News where News_Content like ? AND News_State=1";

            OleDbParameter parm = new OleDbParameter("@keyword", "%" + keyword + "%");
            DataSet ds = AccessHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, strSql, parm);
            return ds;
        }


        /// <summary>
        /// Sets News_State = 1, the state that every public listing here filters on. Empty-string
        /// and null handling are the same as in SetMainNews.
        /// </summary>
        public static int NewsPermit(string arrID)
        {
            if (arrID == string.Empty)
                throw new ArgumentNullException("参数不能为空！");
            string strSql = "UPDATE News Set News_State = 1 WHERE (News_ID IN (" + CleanIdList(arrID) + "))";
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            int reVal = AccessHelper.ExecuteNonQuery(connectionString, System.Data.CommandType.Text, strSql);
            return reVal;
        }

        /// <summary>
        /// Sets News_State = 0, which hides the rows from the listings that filter on state 1.
        /// </summary>
        public static int NewsCancel(string arrID)
        {
            if (arrID == string.Empty)
                throw new ArgumentNullException("参数不能为空！");
            string strSql = "UPDATE News Set News_State = 0 WHERE (News_ID IN (" + CleanIdList(arrID) + "))";
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            int reVal = AccessHelper.ExecuteNonQuery(connectionString, System.Data.CommandType.Text, strSql);
            return reVal;
        }

        /// <summary>
        /// 获取记录数
        /// </summary>
        public static int GetRecordCount(string strSql)
        {
            // Replaces everything before the first "FROM" with a count. For example, "SELECT a
            // FROM News WHERE x=1" becomes "select count(*) as Total FROM News WHERE x=1". The
            // search is case-sensitive: a query with lowercase "from" gives -1, and Substring
            // throws ArgumentOutOfRangeException.
            int intPos = strSql.IndexOf("FROM", 0);
            string tempSql = strSql.Substring(intPos, strSql.Length - intPos);
            strSql = "select count(*) as Total " + tempSql;
            string connectionString = AccessHelper.CONN_STRING_ACCESS;
            int reVal = (int)(AccessHelper.ExecuteScalar(connectionString, System.Data.CommandType.Text, strSql));
            return reVal;
        }

 
    }
}
