/*
 * Stores, edits, counts and moderates member news items in mfzf_LpNews, where LpNews_State 1 marks
 * an approved item. Each method runs one statement through AccessHelper with
 * Config.GetConnectionString. Config.GetDbType chooses between Access-style and SQL Server-style
 * SQL in the update and delete methods. Title, author and content go in as positional OleDb
 * parameters, while ids, states and TOP counts are numeric and concatenated into the text.
 * Comma-separated id lists are rebuilt by CheckIdList first, and the overloads that take a vipId
 * limit the work to that member's rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Mimetia.Core
{
	/// <summary>
	/// 会员资讯类
	/// </summary>
	public class VipNews
	{
		public VipNews()
		{
		}

		/// <summary>
		/// 校验ID号集合，只保留数字ID
		/// </summary>
		/// <param name="arrID">ID号集合</param>
		private static string CheckIdList(string arrID)
		{
			// Each piece is trimmed and passed through Convert.ToInt32, so "3, 07,12" becomes
			// "3,7,12". An empty piece, as in "3,,4", or any non-numeric piece throws
			// FormatException, and a null list throws at Split.
			string[] arr = arrID.Split(',');
			for(int i=0; i<arr.Length; i++)
			{
				arr[i] = Convert.ToInt32(arr[i].Trim()).ToString();
			}
			return String.Join(",", arr);
		}
		
		/// <summary>
		/// 添加会员资讯
		/// </summary>

		public static int AddVipNews(int VipId, String LpNews_Title, String LpNews_Author, String LpNews_Content, byte LpNews_State)
		{
			// Null arguments throw NullReferenceException at Trim, while empty or whitespace-only
			// ones raise the exception below. LpNews_Date and LpNews_Hits are not part of the
			// insert and are left to the table.
			if( LpNews_Title.Trim() == String.Empty || LpNews_Author.Trim() == String.Empty || LpNews_Content.Trim() == String.Empty )
			{
				throw new System.Exception( "参数不能为空!" );
			}
			String strSql;
			// VipId and LpNews_State are numbers and are concatenated into the SQL. The three ?
			// placeholders take title, author and content, in that order.
			strSql = "INSERT INTO mfzf_LpNews (VipId, LpNews_Title, LpNews_Author, LpNews_Content, LpNews_State ) VALUES (" + VipId + ", ?, ?, ?, " + LpNews_State + ");";
			string _connectionString =  Config.GetConnectionString();
			int i = AccessHelper.ExecuteNonQuery(_connectionString ,CommandType.Text,strSql,
				new OleDbParameter("@Title", LpNews_Title),
				new OleDbParameter("@Author", LpNews_Author),
				new OleDbParameter("@Content", LpNews_Content));
			return i;
		}
		
		/// <summary>
		/// 更改会员资讯
		/// </summary>

		public static int UpdateVipNews(int VipNews_ID, String LpNews_Title, String LpNews_Author, String LpNews_Content, byte LpNews_State)
		{
			if( LpNews_Title.Trim() == String.Empty || LpNews_Author.Trim() == String.Empty || LpNews_Content.Trim() == String.Empty )
			{
				throw new System.Exception( "参数不能为空!" );
			}
			String strSql;
			// When Config.GetDbType casts to 0, now() is used; any other value uses getdate().
			// Either way the edit also moves LpNews_Date to the current time.
			if( (int)Config.GetDbType == 0 )
			{
				strSql = "UPDATE mfzf_LpNews SET LpNews_Title = ?, LpNews_Author = ?, LpNews_Content = ?, LpNews_Date = now(), LpNews_State = " + LpNews_State + " WHERE VipNews_ID=" + VipNews_ID + ";";
			}
			else
			{
				strSql = "UPDATE mfzf_LpNews SET LpNews_Title = ?, LpNews_Author = ?, LpNews_Content = ?, LpNews_Date = getdate(), LpNews_State = " + LpNews_State + " WHERE VipNews_ID=" + VipNews_ID + ";";
			}
			string _connectionString =  Config.GetConnectionString();
			int i = AccessHelper.ExecuteNonQuery(_connectionString ,CommandType.Text,strSql,
				new OleDbParameter("@Title", LpNews_Title),
				new OleDbParameter("@Author", LpNews_Author),
				new OleDbParameter("@Content", LpNews_Content));
			return i;
		}
		
		/// <summary>
		/// 更改会员资讯
		/// </summary>

		public static int UpdateVipNews(int VipNews_ID, int vipId, String LpNews_Title, String LpNews_Author, String LpNews_Content, byte LpNews_State)
		{
			if( LpNews_Title.Trim() == String.Empty || LpNews_Author.Trim() == String.Empty || LpNews_Content.Trim() == String.Empty )
			{
				throw new System.Exception( "参数不能为空!" );
			}
			String strSql;
			if( (int)Config.GetDbType == 0 )
			{
				// The extra vipId condition leaves another member's item untouched, and 0 rows are
				// reported.
				strSql = "UPDATE mfzf_LpNews SET LpNews_Title = ?, LpNews_Author = ?, LpNews_Content = ?, LpNews_Date = now(), LpNews_State = " + LpNews_State + " WHERE VipNews_ID=" + VipNews_ID + " AND vipId=" + vipId + ";";
			}
			else
			{
				strSql = "UPDATE mfzf_LpNews SET LpNews_Title = ?, LpNews_Author = ?, LpNews_Content = ?, LpNews_Date = getdate(), LpNews_State = " + LpNews_State + " WHERE VipNews_ID=" + VipNews_ID + " AND vipId=" + vipId + ";";
			}
			string _connectionString =  Config.GetConnectionString();
			int i = AccessHelper.ExecuteNonQuery(_connectionString ,CommandType.Text,strSql,
				new OleDbParameter("@Title", LpNews_Title),
				new OleDbParameter("@Author", LpNews_Author),
				new OleDbParameter("@Content", LpNews_Content));
			return i;
		}
		
		/// <summary>
		/// 删除会员资讯
		/// </summary>

		public static int DelVipNews(int VipNews_ID)
		{
			String strSql;
			string _connectionString =  Config.GetConnectionString();
			// DELETE * FROM is the Access form and DELETE FROM the standard form, so the same
			// GetDbType switch picks between them.
			if( (int)Config.GetDbType == 0 )
			{
				strSql = "DELETE * FROM mfzf_LpNews WHERE VipNews_ID=" + VipNews_ID + ";";
			}
			else
			{
				strSql = "DELETE FROM mfzf_LpNews WHERE VipNews_ID=" + VipNews_ID + ";";
			}
			int i = AccessHelper.ExecuteNonQuery(_connectionString ,CommandType.Text,strSql);
			return i;
		}
		
		/// <summary>
		/// 删除某会员的资讯
		/// </summary>

		public static int DelVipNews(int VipNews_ID, int vipId)
		{
			String strSql;
			string _connectionString =  Config.GetConnectionString();
			int i;
			if( (int)Config.GetDbType == 0 )
			{
				// With vipId in the condition, an item owned by someone else is not deleted and 0
				// is returned.
				strSql = "DELETE * FROM mfzf_LpNews WHERE VipNews_ID=" + VipNews_ID + " AND vipId=" + vipId + ";";
			}
			else
			{
				strSql = "DELETE FROM mfzf_LpNews WHERE VipNews_ID=" + VipNews_ID + " AND vipId=" + vipId + ";";
			}
			i = AccessHelper.ExecuteNonQuery(_connectionString ,CommandType.Text,strSql);
			return i;
		}
		
		/// <summary>
		/// 更新点击数
		/// </summary>
		public static int NewsVipHits(int VipNews_ID)
		{
			string _connectionString = Config.GetConnectionString();
			// The increment is done inside the database in one statement. A missing id updates
			// nothing and returns 0.
			string strSql = "UPDATE mfzf_LpNews SET LpNews_Hits = LpNews_Hits+1 WHERE VipNews_ID = " + VipNews_ID;
			return AccessHelper.ExecuteNonQuery(_connectionString ,CommandType.Text,strSql);
		}
		
		/// <summary>
		/// 返回单挑记录明细
		/// </summary>
		/// <param name="VipNews_ID">会员资讯ID</param>
		public static DataRow GetVipNewsDetail(int VipNews_ID)
		{
			string _connectionString = Config.GetConnectionString();
			// Only approved items are returned. The \t before FROM only separates the column list
			// from the clause.
			string strSql = "SELECT VipNews_ID,LpNews_Title,LpNews_Author,LpNews_Content,LpNews_Date,LpNews_Hits,LpNews_State" 
							+ "\tFROM mfzf_LpNews WHERE VipNews_ID = " + VipNews_ID + " AND LpNews_State=1";
			DataSet ds = AccessHelper.ExecuteDataset(_connectionString ,CommandType.Text,strSql);

			if(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				return ds.Tables[0].Rows[0];
			else
				return null;
		}
		
		/// <summary>
		/// 返回单挑记录明细
		/// </summary>
		/// <param name="VipNews_ID">会员资讯ID</param>
		/// <param name="vipId">会员ID</param>
		public static DataRow GetVipNewsDetail(int VipNews_ID, int vipId)
		{
			string _connectionString = Config.GetConnectionString();
			// Unlike the single-id overload, there is no LpNews_State filter, so a member's own
			// unapproved items are returned too.
			string strSql = "SELECT VipNews_ID,LpNews_Title,LpNews_Author,LpNews_Content,LpNews_Date,LpNews_Hits,LpNews_State"
							+ " FROM mfzf_LpNews WHERE VipNews_ID = " + VipNews_ID + " AND vipId=" + vipId;
			DataSet ds = AccessHelper.ExecuteDataset(_connectionString ,CommandType.Text,strSql);

			if(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				return ds.Tables[0].Rows[0];
			else
				return null;
		}
		
		/// <summary>
		/// 返回会员资讯记录
		/// </summary>
		/// <param name="top">顶部记录数</param>
		/// <param name="VipId">会员ID</param>
		public static DataTable GetVipNews(string top, int VipId)
		{
			string strSql = "";
			int topCount;
			// top values "0", null, non-numeric or ≤ 0 all mean no limit. For example, "5"
			// produces SELECT TOP 5 …, newest LpNews_Date first.
			if(top=="0" || !int.TryParse(top, out topCount) || topCount <= 0)
			{
				strSql = "SELECT VipNews_ID,LpNews_Title,LpNews_Author,LpNews_Content,LpNews_Date,LpNews_Hits,LpNews_State" 
							+ " FROM mfzf_LpNews WHERE LpNews_State=1 AND VipId=" + VipId + " ORDER BY LpNews_Date Desc";
			}
			else
			{
				strSql = "SELECT TOP " + topCount + " VipNews_ID,LpNews_Title,LpNews_Author,LpNews_Content,LpNews_Date,LpNews_Hits,LpNews_State" 
								+ " FROM mfzf_LpNews WHERE LpNews_State=1 AND VipId=" + VipId + " ORDER BY LpNews_Date Desc";
			}
			string _connectionString = Config.GetConnectionString();
			DataSet ds = AccessHelper.ExecuteDataset(_connectionString ,CommandType.Text,strSql);

			// An empty result still returns a table with no rows. Null comes back only if the
			// DataSet holds no table at all.
			if(ds.Tables.Count > 0)
				return ds.Tables[0];
			else
				return null;
		}
		
		/// <summary>
		/// 返回整体记录
		/// </summary>
		/// <param name="top">顶部记录数</param>
		public static DataTable GetVipNews(string top)
		{
			string strSql = "";
			int topCount;
			// Same top rules as the member overload, but across the approved items of all members.
			if(top=="0" || !int.TryParse(top, out topCount) || topCount <= 0)
			{
				strSql = "SELECT VipNews_ID,LpNews_Title,LpNews_Author,LpNews_Content,LpNews_Date,LpNews_Hits,LpNews_State" 
							+ " FROM mfzf_LpNews WHERE LpNews_State=1 ORDER BY LpNews_Date Desc";
			}
			else
			{
				strSql = "SELECT TOP " + topCount + " VipNews_ID,LpNews_Title,LpNews_Author,LpNews_Content,LpNews_Date,LpNews_Hits,LpNews_State" 
								+ " FROM mfzf_LpNews WHERE LpNews_State=1 ORDER BY LpNews_Date Desc";
			}
			string _connectionString = Config.GetConnectionString();
			DataSet ds = AccessHelper.ExecuteDataset(_connectionString ,CommandType.Text,strSql);

			if(ds.Tables.Count > 0)
				return ds.Tables[0];
			else
				return null;
		}
		
		/// <summary>
		/// 审核会员资讯
		/// </summary>
		/// <param name="arrID">ID号集合</param>
		public static int NewsVipPermit(string arrID)
		{
			// Only the empty string is rejected here. Null and malformed lists fail inside
			// CheckIdList, before any row changes.
			if( arrID == String.Empty )
			{
				throw new System.ArgumentNullException ( "参数不能为空！" );
			}
			// Sets each listed item to LpNews_State 1 in one statement. The count returned can be
			// lower than the number of ids when some of them do not exist.
			string strSql = "UPDATE mfzf_LpNews Set LpNews_State = 1 WHERE (VipNews_ID IN (" + CheckIdList(arrID) + "))";
			string _connectionString = Config.GetConnectionString();
			return AccessHelper.ExecuteNonQuery(_connectionString ,CommandType.Text,strSql);
		}

		
		/// <summary>
		/// 取消审核会员资讯
		/// </summary>
		/// <param name="arrID">ID号集合</param>
		public static int NewsVipCancel(string arrID)
		{
			if( arrID == String.Empty )
			{
				throw new System.ArgumentNullException ( "参数不能为空！" );
			}
			// Reverses NewsVipPermit: listed items go back to state 0 and drop out of the queries
			// that filter on LpNews_State 1.
			string strSql = "UPDATE mfzf_LpNews Set LpNews_State = 0 WHERE (VipNews_ID IN (" + CheckIdList(arrID) + "))";
			string _connectionString = Config.GetConnectionString();
			return AccessHelper.ExecuteNonQuery(_connectionString ,CommandType.Text,strSql);
		}		
	}
}
