/*
 * Reads and maintains administrator accounts in the News_Admin table, and answers permission
 * questions about them. Every method that touches the database makes its own AccessHelper call
 * with the shared CONN_STRING_ACCESS connection string. Text from callers travels as OleDb
 * parameters, while admin ids are first reduced to integers by ToAdminId and then concatenated
 * into the SQL. Login and EditAdminPwd only match accounts with Admin_State 1, and IsSuperAdmin,
 * GetSuperAdminCount and IsHaveRight treat Admin_Level "1" as the top level. The class keeps no
 * state between calls, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web.Security;

namespace Mimetia.Core
{
	/// <summary>
	/// 操作管理员类
	/// </summary>
	public class Admin 
	{
		public Admin()
		{
		}

		/// <summary>
		/// 将管理员ID转换为数字，非法值按0处理
		/// </summary>
		private static int ToAdminId(string adminId)
		{
			int id;
			// int.TryParse leaves id at 0 when the text is null, empty, non-numeric or outside the
			// int range, so "42" gives 42 and "4x" gives 0. Callers then work on Admin_ID 0
			// instead of failing.
			int.TryParse(adminId, out id);
			return id;
		}
		
		/// <summary>
		/// 登录验证
		/// </summary>
		/// <param name="UserName"></param>
		/// <param name="Password"></param>
		/// <returns>返回管理员信息DataRow</returns>
		public static DataRow Login(string UserName, string Password)
		{
			// OleDb binds ? placeholders by position, not by the @ names, so the user name must
			// stay first and the password second. Null inputs are sent as empty strings.
			string strsql = "SELECT Admin_ID,Admin_Name,Admin_Level,Admin_RightValue FROM News_Admin WHERE Admin_UserName = ? AND Admin_Password = ? AND Admin_State =1" ;
			string _connectionString =  AccessHelper.CONN_STRING_ACCESS;
			DataSet ds = AccessHelper.ExecuteDataset(_connectionString ,CommandType.Text,strsql,
				new OleDbParameter("@UserName", UserName ?? ""),
				new OleDbParameter("@Password", Password ?? ""));
			// Only the first matching row is returned. No match, including an inactive account,
			// yields null.
			if(ds.Tables.Count  > 0 && ds.Tables[0].Rows.Count > 0)
			{
				return ds.Tables[0].Rows[0];
			}
			return null;
		}

		/// <summary>
		/// 修改当前登录的密码
		/// </summary>
		/// <param name="AdminUName"></param>
		/// <param name="OldPwd"></param>
		/// <param name="NewPwd"></param>
		/// <returns></returns>
		public static int EditAdminPwd(string AdminUName, string OldPwd, string NewPwd)
		{
			// The old password is checked against an active account before anything is written.
			// The update below then matches on user name alone.
			string strsql = "select Admin_UserName from News_Admin where Admin_State=1 and Admin_UserName=? and Admin_Password=?";
			string _connectionString =  AccessHelper.CONN_STRING_ACCESS;
			DataSet ds = AccessHelper.ExecuteDataset(_connectionString ,CommandType.Text,strsql,
				new OleDbParameter("@UserName", AdminUName ?? ""),
				new OleDbParameter("@Password", OldPwd ?? ""));

			if(ds.Tables.Count  > 0 && ds.Tables[0].Rows.Count > 0)
			{
				strsql = "update News_Admin set Admin_Password=? WHERE Admin_UserName=?";
				int update = AccessHelper.ExecuteNonQuery(_connectionString ,CommandType.Text,strsql,
					new OleDbParameter("@NewPwd", NewPwd ?? ""),
					new OleDbParameter("@UserName", AdminUName ?? ""));
				if(update > 0) //成功返回 1
					return 1;
				else		   //失败返回 0
					return 0;
			}else{
				// -1 means the user name and old password did not match an active account, so
				// nothing was written. Callers can tell this apart from 0, which means the update
				// ran but changed no rows.
				return -1;
			}
		}

		/// <summary>
		/// 返回管理员账号列表
		/// </summary>
		/// <returns></returns>
		public static DataSet GetAccountList()
		{
			// Returns all accounts, whatever their state or level, with the highest Admin_ID
			// first. The DataSet is handed back without checking whether it holds any table.
			string strsql = "select * from News_Admin ORDER BY Admin_ID DESC";
			string _connectionString =  AccessHelper.CONN_STRING_ACCESS;
			DataSet ds = AccessHelper.ExecuteDataset(_connectionString ,CommandType.Text,strsql);
			return ds;
		}

		/// <summary>
		/// 返回管理员资料
		/// </summary>
		/// <param name="adminId"></param>
		/// <returns></returns>
		public static DataRow GetAccInfo(string adminId)
		{
			// Because the id goes through ToAdminId, the SQL always carries an integer literal. An
			// unparsable id becomes 0 and returns the Admin_ID 0 row if one exists, otherwise
			// null.
			string strsql = "select * from News_Admin where Admin_ID="+ToAdminId(adminId);
			string _connectionString =  AccessHelper.CONN_STRING_ACCESS;
			DataSet ds = AccessHelper.ExecuteDataset(_connectionString ,CommandType.Text,strsql);

			if(ds.Tables.Count  > 0 && ds.Tables[0].Rows.Count > 0)
			{
				return ds.Tables[0].Rows[0];
			}else{
				return null;
			}
		}

		/// <summary>
		/// 删除管理员
		/// </summary>
		/// <param name="adminId"></param>
		public static void DelAccount(string adminId)
		{
			// No level check is made before deleting. The number of level-1 accounts can be read
			// first with GetSuperAdminCount.
			string strsql = "delete from News_Admin WHERE Admin_ID=" + ToAdminId(adminId);
			string _connectionString =  AccessHelper.CONN_STRING_ACCESS;
			AccessHelper.ExecuteNonQuery(_connectionString ,CommandType.Text,strsql);
		}

		/// <summary>
		/// 查询系统管理员的个数
		/// </summary>
		/// <returns></returns>
		public static byte GetSuperAdminCount()
		{
			string sql = "SELECT COUNT(*) AS mCount FROM News_Admin WHERE (Admin_Level = 1)";
			string _connectionString =  AccessHelper.CONN_STRING_ACCESS;
			// Convert.ToByte turns the COUNT(*) scalar into a byte and throws OverflowException
			// once more than 255 level-1 accounts exist.
			return Convert.ToByte(AccessHelper.ExecuteScalar(_connectionString ,CommandType.Text,sql));
		}

		/// <summary>
		/// 判断给定的管理员Id是否为超级管理员
		/// </summary>
		/// <param name="adminId"></param>
		/// <returns></returns>
		public static bool IsSuperAdmin(string adminId)
		{
			string sql = "SELECT Admin_Level FROM News_Admin WHERE Admin_ID=" + ToAdminId(adminId);
			string _connectionString =  AccessHelper.CONN_STRING_ACCESS;
			DataSet ds = AccessHelper.ExecuteDataset(_connectionString ,CommandType.Text,sql);
			if(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				DataRow dr = ds.Tables[0].Rows[0];
				// Admin_Level is compared through its string form, so a stored numeric 1 matches.
				// A missing row or any other level gives false.
				if(dr["Admin_Level"].ToString() == "1") //系统管理员
					return true;
				else //不是系统管理员
					return false;

			}else
				return false;
		}

		/// <summary>
		/// 添加新用户
		/// </summary>
		/// <param name="strAccName">用户名</param>
		/// <param name="strUserName">登陆账户</param>
		/// <param name="strPassword"></param>
		/// <param name="strRightValue"></param>
		/// <returns></returns>
		public static int NewAccount(string strAccName, string strUserName, string strPassword, string strRightValue)
		{
			string sql;
			// Only name, user name, password and right value are inserted, and Admin_Level,
			// Admin_State and Admin_ID are left to the table. The four parameters must stay in
			// this column order.
			sql ="insert into News_Admin(Admin_Name ,Admin_UserName, Admin_Password, Admin_RightValue) values (?,?,?,?)";
			
			try
			{
				string _connectionString = AccessHelper.CONN_STRING_ACCESS;
				AccessHelper.ExecuteNonQuery(_connectionString ,CommandType.Text,sql,
					new OleDbParameter("@Name", strAccName ?? ""),
					new OleDbParameter("@UserName", strUserName ?? ""),
					new OleDbParameter("@Password", strPassword ?? ""),
					new OleDbParameter("@RightValue", strRightValue ?? ""));
				// 1 is returned as soon as ExecuteNonQuery completes without throwing, whatever
				// row count it reports.
				return 1; //添加成功
			}
			catch(System.Data.SqlClient.SqlException Sex)
			{
				if(Sex.Number == 2627)
					return -1; //添加结果-违反了 PRIMARY KEY 约束
				else
					return 0;//添加失败
			}
			catch(OleDbException Aex)
			{
				// Both handlers turn the listed error codes into -1 and any other code into 0.
				// Exceptions of other types are not caught and reach the caller.
				if(Aex.ErrorCode == -2147467259)
					return -1; //添加结果-违反了 主键 约束  或者 应为唯一的值
				else
					return 0;
			}
		}

		/// <summary>
		/// 编辑管理员信息
		/// </summary>
		/// <param name="adminId">管理员ID</param>
		/// <param name="Name">姓名</param>
		/// <param name="UName">登陆账户</param>
		/// <param name="Password"></param>
		/// <param name="RightValue"></param>
		/// <returns></returns>
		public static bool EditAccInfo(string adminId, string Name, 
			string UName, string Password, string RightValue)
		{
			string sql;
			OleDbParameter[] parms;
			// A null or empty Password selects the three-column update, which leaves the stored
			// password unchanged. Otherwise the new password is written as given.
			if(Password==null || Password=="")
			{
				sql = "UPDATE News_Admin SET Admin_Name=?,Admin_UserName = ? ,Admin_RightValue = ? WHERE Admin_ID = " 
					+ ToAdminId(adminId) ;
				parms = new OleDbParameter[]{
					new OleDbParameter("@Name", Public.CheckStrInput(Name) ?? ""),
					new OleDbParameter("@UserName", Public.CheckStrInput(UName) ?? ""),
					new OleDbParameter("@RightValue", RightValue ?? "")};
			}
			else
			{
				sql = "UPDATE News_Admin SET Admin_Name=?,Admin_UserName = ? ,Admin_Password = ?, Admin_RightValue = ? WHERE Admin_ID = " 
						+ ToAdminId(adminId) ;
				parms = new OleDbParameter[]{
					new OleDbParameter("@Name", Public.CheckStrInput(Name) ?? ""),
					new OleDbParameter("@UserName", Public.CheckStrInput(UName) ?? ""),
					new OleDbParameter("@Password", Password),
					new OleDbParameter("@RightValue", RightValue ?? "")};
			}

			try
			{
				string _connectionString = AccessHelper.CONN_STRING_ACCESS;
				// true only means no exception occurred, even when the id matched no row. Any
				// exception from the update is swallowed and reported as false.
				AccessHelper.ExecuteNonQuery(_connectionString ,CommandType.Text,sql,parms);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 判断是否拥有某模块访问权
		/// </summary>
		/// <param name="moduleID">模块ID</param>
		/// <param name="rightValue">当前会员权限值</param>
		/// <param name="level">会员级别</param>
		/// <returns></returns>
		public static bool IsHaveRight(int moduleID, string rightValue, string level)
		{
			// Level "1" grants every module without reading rightValue.
			if(level=="1")
				return true;

			// rightValue lists module ids separated by spaces and/or commas. For example, "3, 5"
			// splits into "3", "" and "5", the empty piece is skipped, and a moduleID of 5 returns
			// true. A null rightValue or a non-numeric piece throws instead.
			string[] arrR = rightValue.Split(new char[]{' ',','});
			for(int i=0; i<arrR.Length; i++)
			{
				if(arrR[i].ToString()!="" && Convert.ToInt32(arrR[i])==moduleID)
					return true;
			}
			return false;
		}
	}
}
