/*
 * Reads and writes member rows of the Users table through AccessHelper, one parameterized
 * statement per method. The placeholders are ? marks filled by position, so the order of the
 * OleDbParameter objects, not their names, decides which value goes where. Single-row lookups go
 * through GetRow, which gives the first row or null, and null string arguments are sent as empty
 * strings. Login and Add each run two statements in turn: a lookup, then an update or insert that
 * depends on it.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Mimetia.Core
{
    /// <summary>
    /// 普通会员操作类(表Users)
    /// </summary>
    public class Users
    {
        public Users() { }

        /// <summary>
        /// 执行查询,返回第一行,没有记录时返回null
        /// </summary>
        private static DataRow GetRow(string sql, params OleDbParameter[] parms)
        {
            // A result with no table and a table with no rows both end in null, so callers need
            // only a null test.
            DataSet ds = AccessHelper.ExecuteDataset(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, sql, parms);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            return null;
        }

        /// <summary>
        /// 会员登录,成功时登录次数加1
        /// </summary>
        /// <returns>会员信息(登录前的LoginNum),失败或被禁用时返回null</returns>
        public static DataRow Login(string userName, string userPass)
        {
            // State=1 leaves out disabled members, so a wrong password and a disabled account both
            // return null and look the same to the caller.
            DataRow dr = GetRow("SELECT User_ID,Name,Sex,Tel1,Tel2,Email,LoginNum FROM Users WHERE UserName=? AND UserPass=? AND State=1",
                new OleDbParameter("@UserName", userName ?? ""),
                new OleDbParameter("@UserPass", userPass ?? ""));
            if (dr != null)
            {
                // The row was read before this update, so its LoginNum is the count before this
                // login: a row showing 4 leaves 5 in the table.
                AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, "UPDATE Users SET LoginNum=LoginNum+1 WHERE User_ID=?",
                    new OleDbParameter("@User_ID", dr["User_ID"]));
            }
            return dr;
        }

        /// <summary>
        /// 注册会员
        /// </summary>
        /// <returns>成功返回大于0,用户名已存在返回-1</returns>
        public static int Add(UserInfo u)
        {
            if (IsUserExist(u.UserName))
                return -1;
            string sql = "INSERT INTO Users(UserName,UserPass,Question,Answer,Name,Sex,Tel1,Tel2,Email) VALUES (?,?,?,?,?,?,?,?,?)";
            // The nine parameters must stay in the order of the column list, because the ? marks
            // are filled by position.
            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, sql,
                new OleDbParameter("@UserName", u.UserName ?? ""),
                new OleDbParameter("@UserPass", u.UserPass ?? ""),
                new OleDbParameter("@Question", u.Question ?? ""),
                new OleDbParameter("@Answer", u.Answer ?? ""),
                new OleDbParameter("@Name", u.Name ?? ""),
                new OleDbParameter("@Sex", u.Sex),
                new OleDbParameter("@Tel1", u.Tel1 ?? ""),
                new OleDbParameter("@Tel2", u.Tel2 ?? ""),
                new OleDbParameter("@Email", u.Email ?? ""));
        }

        /// <summary>
        /// 用户名是否已经存在
        /// </summary>
        public static bool IsUserExist(string userName)
        {
            object count = AccessHelper.ExecuteScalar(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, "SELECT COUNT(*) FROM Users WHERE UserName=?",
                new OleDbParameter("@UserName", userName ?? ""));
            // The unboxing cast needs ExecuteScalar to give a boxed Int32; a value of any other
            // type throws InvalidCastException.
            return (int)count > 0;
        }

        /// <summary>
        /// 根据Email取帐号和密码
        /// </summary>
        public static DataRow GetUserInfoByEmail(string email)
        {
            return GetRow("SELECT UserName,UserPass FROM Users WHERE Email=?", new OleDbParameter("@Email", email ?? ""));
        }

        /// <summary>
        /// 根据用户名取密码提示问题、答案和密码
        /// </summary>
        public static DataRow GetAnswerByUserName(string userName)
        {
            return GetRow("SELECT Question,Answer,UserPass FROM Users WHERE UserName=?", new OleDbParameter("@UserName", userName ?? ""));
        }

        /// <summary>
        /// 根据会员ID取会员资料,非法ID按0处理
        /// </summary>
        public static DataRow GetUserInfoByID(string userId)
        {
            int id;
            // The return value is ignored: for "12x" or null the parse fails, id stays 0, and the
            // lookup asks for User_ID 0.
            int.TryParse(userId, out id);
            return GetRow("SELECT UserName,Question,Answer,Name,Tel1,Tel2,Email,Sex FROM Users WHERE User_ID=?", new OleDbParameter("@User_ID", id));
        }

        /// <summary>
        /// 所有会员列表
        /// </summary>
        public static DataTable GetAllUserList()
        {
            // The highest User_ID comes first, and State is included so a list can show which
            // members are disabled.
            return AccessHelper.ExecuteDataTable("SELECT User_ID,UserName,Name,Sex,Tel1,Tel2,Email,LoginNum,State FROM Users ORDER BY User_ID DESC");
        }

        /// <summary>
        /// 删除会员
        /// </summary>
        public static int Delete(int userId)
        {
            // The result is passed straight through from AccessHelper.ExecuteNonQuery.
            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, "DELETE FROM Users WHERE User_ID=?",
                new OleDbParameter("@User_ID", userId));
        }

        /// <summary>
        /// 修改会员状态:1正常,0禁用
        /// </summary>
        public static int UpdateUserState(int userId, byte state)
        {
            // Any byte value is written, but only 1 lets Login succeed, since Login matches
            // State=1.
            return AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS, CommandType.Text, "UPDATE Users SET State=? WHERE User_ID=?",
                new OleDbParameter("@State", state),
                new OleDbParameter("@User_ID", userId));
        }
    }
}
