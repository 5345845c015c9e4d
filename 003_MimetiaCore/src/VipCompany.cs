/*
 * Data access for the VipCompany table: login, password change, registration with uniqueness
 * checks, profile updates, deletion, lookup by id or email, and several filtered listings. Every
 * statement is built by string concatenation and run through AccessHelper. String values pass
 * through SqlQuote, numeric text from callers passes through SqlNumber, and int or byte parameters
 * are concatenated directly. Login and UpdateMyPassword match only approved rows (IsPass = 1). The
 * type-code helpers map 1–4 to page names or labels and return "" for any other code.
 */
namespace Mimetia.Core
{
	using System;
	using System.Data;
	using System.Data.OleDb;


	/// <summary>
	/// 该类提供与用户(Vip 用户)有关的操作
	/// </summary>
	public class VipCompany
	{
		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SqlQuote(string value)
		{
			// Null maps to "" so the caller's literal becomes '' instead of Replace throwing.
			if(value==null)
			{
				return "";
			}
			// Doubling keeps the quote inside the literal: it's becomes 'it''s'.
			return value.Replace("'", "''");
		}

		/// <summary>
		/// 取数字参数，非数字时返回"0"
		/// </summary>
		private static string SqlNumber(string value)
		{
			int number;
			// int.TryParse accepts surrounding whitespace and a sign: " 12 " gives "12" and "-3"
			// gives "-3". "5abc", "" or null give "0".
			if(int.TryParse(value, out number))
			{
				return number.ToString();
			}
			return "0";
		}

		#region 用户登录

	
		public static DataRow Login(string UserName, string UserPass)
		{
			
			// A row comes back only for an approved account whose user name and password both
			// match the stored text.
			string sql="SELECT VipId,TypeId,UserName ,UserPass ,CompanyName,LinkMan,Tel,Fax,Email,LoginNum,MaxZjNum,MaxGrNum FROM VipCompany WHERE UserName = '" + SqlQuote(UserName) + "' AND UserPass = '" + SqlQuote(UserPass) + "' AND IsPass = 1";
			DataRow dr = AccessHelper.ExecuteDataRow(sql);
			if(dr!=null)
			{
				string vipId=dr["VipId"].ToString();
				// Access uses now() and SQL Server uses getdate() for the current time, so the
				// update text depends on the configured database type.
				if( Config.GetDbType== DbType.Access)
				{
					sql="UPDATE VipCompany SET LoginNum=LoginNum+1,LastLoginTime=now() WHERE VipId=" + vipId;
				}
				else
				{
					sql="UPDATE VipCompany SET LoginNum=LoginNum+1,LastLoginTime=getdate() WHERE VipId=" + vipId;
				}
				// The counter and last-login time are written before returning, but the returned
				// row still holds LoginNum as read before this increment.
				AccessHelper.ExecuteNonQuery(sql);
				return dr;
			}
			else
			{
				return null;
			}
		}
	

		#endregion

		#region 修改密码 +static int UpdateMyPassword(string userName,string OldPwd,string NewPwd)
		/// <summary>
		/// 修改密码
		/// </summary>
		/// <param name="userName">用户名</param>
		/// <param name="OldPwd">旧密码</param>
		/// <param name="NewPwd">新密码</param>
		/// <returns>-1用户名和原始密码不匹配,1修改成功,0修改失败</returns>
		/// 

		public static int UpdateMyPassword(string userName,string OldPwd,string NewPwd)
		{
			// The old password is verified against an approved account first; on no match the
			// method returns -1 without changing anything.
			string sql="SELECT UserName FROM VipCompany WHERE IsPass=1 AND UserName='" + SqlQuote(userName) + "' and UserPass='"+SqlQuote(OldPwd)+"'";
			DataSet ds=AccessHelper.ExecuteDataset(sql);
			if(ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)	//存在此用户名和原始密码
			{
				// The update matches on user name alone, with no IsPass filter, since verification
				// has already passed.
				sql="UPDATE VipCompany SET UserPass='" + SqlQuote(NewPwd) + "' WHERE UserName='" + SqlQuote(userName) + "'";
				// Passes the Access connection string and an empty parameter array explicitly. A
				// result above 0 maps to 1, and no rows changed maps to 0.
				int result = AccessHelper.ExecuteNonQuery(AccessHelper.CONN_STRING_ACCESS,CommandType.Text,sql,new OleDbParameter[]{});
				if( result > 0)
				{
					return 1;
				}
				else
				{
					return 0;
				}
			}
			else
			{
				return -1;
			}
		}

		#endregion

		#region 添加会员(Vip 用户) +static int AddVipCompany(VipCompanyInfo entity)
		/// <summary>
		/// 添加会员(Vip用户)
		/// </summary>
		/// <param name="entity">用户实体</param>
		/// <returns>-1用户名已存在，-2公司名称已被占用，-3邮箱已被占用，1添加成功</returns>
		public static int AddVipCompany(VipCompanyInfo entity)
		{
			//检查用户名是否存在
			string sql="SELECT UserName FROM VipCompany WHERE UserName='" + SqlQuote(entity.UserName) + "'";
			// All three lookups run before any is tested. The order of the checks sets the
			// precedence: a request clashing on user name, company and email returns -1, not -2 or
			// -3.
			DataRow dr1 = AccessHelper.ExecuteDataRow(sql);
			//检查公司名称是否存在
			sql="SELECT CompanyName FROM VipCompany WHERE CompanyName='" + SqlQuote(entity.CompanyName) + "'";
			DataRow dr2 = AccessHelper.ExecuteDataRow(sql);
			//检查Email是否存在
			sql="SELECT Email FROM VipCompany WHERE Email='" + SqlQuote(entity.Email) + "'";
			DataRow dr3 = AccessHelper.ExecuteDataRow(sql);

			if(dr1!=null)
			{//用户名已存在
				return -1;
			}
			else if(dr2!=null)
			{//公司名称已被占用
				return -2;
			}
			else if(dr3!=null)
			{//邮箱已被占用
				return -3;
			}
			else
			{
				// Runs only when none of the three values is taken. The caller receives
				// ExecuteNonQuery's result directly rather than a fixed 1. TypeId and
				// IsAllowModify go in unquoted as numbers.
				sql="INSERT INTO VipCompany(TypeId ,UserName ,UserPass ,CompanyName ,Addr ,Post ,LinkMan ,Tel ,Fax ,Email ,Url ,LogoPath ,JobInfo ,Intro ,[Note] ,IsAllowModify) " +
					"VALUES (" + entity.TypeId + ", '" + SqlQuote(entity.UserName) + "', '" + SqlQuote(entity.UserPass) + "', '" + SqlQuote(entity.CompanyName) + "', '" + SqlQuote(entity.Addr) + "', '" + SqlQuote(entity.Post) + "', '" + SqlQuote(entity.LinkMan) + "', '" + SqlQuote(entity.Tel) + "', '" + SqlQuote(entity.Fax) + "', '" + SqlQuote(entity.Email) + "', '" + SqlQuote(entity.Url) + "', '" + SqlQuote(entity.LogoPath) + "', '" + SqlQuote(entity.JobInfo) + "', '" + SqlQuote(entity.Intro) + "', '" + SqlQuote(entity.Note) + "', " + entity.IsAllowModify + ")";
				return AccessHelper.ExecuteNonQuery(sql);
			}
		}
		#endregion

		#region 修改会员(Vip 用户) +static int UpdateVipCompany(VipCompanyInfo entity)
		/// <summary>
		/// 修改会员(Vip用户)
		/// </summary>
		/// <param name="entity">用户实体</param>
		/// <returns>1修改成功</returns>
		public static int UpdateVipCompany(VipCompanyInfo entity)
		{
			// Changes contact and profile columns only, leaving UserName, UserPass, TypeId, logos,
			// Intro and JobInfo as they are. The row is chosen by VipId.
			string sql="UPDATE VipCompany SET CompanyName= '" + SqlQuote(entity.CompanyName) + "', Addr= '" + SqlQuote(entity.Addr) + "', Post= '" + SqlQuote(entity.Post) 
				+ "', LinkMan= '" + SqlQuote(entity.LinkMan) + "', Tel= '" + SqlQuote(entity.Tel) + "', Fax= '" + SqlQuote(entity.Fax) + "', Email= '" + SqlQuote(entity.Email) + "', Url= '" + SqlQuote(entity.Url) + "', [Note]= '" + SqlQuote(entity.Note) + "'" +
				" WHERE (VipId = " + entity.VipId + ")";
			return AccessHelper.ExecuteNonQuery(sql);
		}
		#endregion

		#region 修改会员高级内容(图片Logo,企业信息，公司简介等) +static int UpdateAdvVipCompany(VipCompanyInfo entity)
		/// <summary>
		/// 修改会员(Vip用户)
		/// </summary>
		/// <param name="entity">用户实体</param>
		/// <returns>1修改成功</returns>
		public static int UpdateAdvVipCompany(VipCompanyInfo entity)
		{
			string sql="";
			//企业、中介、商家有Logo
			sql="UPDATE VipCompany SET Intro= '" + SqlQuote(entity.Intro) + "', JobInfo= '" + SqlQuote(entity.JobInfo) + "'";
			// "" leaves the stored logo unchanged, so a save without a new upload keeps the old
			// image. A null path is not equal to "" and writes an empty string.
			if(entity.LogoPath!="")
			{
				sql += ", LogoPath= '" + SqlQuote(entity.LogoPath) + "'";
			}
			if(entity.Logo2Path!="")
			{
				sql += ", Logo2Path= '" + SqlQuote(entity.Logo2Path) + "'";
			}
			sql += " WHERE (VipId = " + entity.VipId + ")";
			
			return AccessHelper.ExecuteNonQuery(sql);
		}
		#endregion

		#region 删除会员(Vip 用户) +Delete(int vipId)
		/// <summary>
		/// 删除会员(Vip用户)
		/// </summary>
		/// <param name="vipId">会员ID</param>
		/// <returns>true;删除成功；false:删除失败</returns>
		/// 
		public static int DeleteVipCompany(int vipId)
		{
			// The return is ExecuteNonQuery's result, so an id with no row yields 0.
			string sql = "DELETE FROM VipCompany  WHERE (VipId = " + vipId + ")";
			return AccessHelper.ExecuteNonQuery(sql);
		}		
		#endregion

		#region 根据VipId读取实体 +static VipCompanyInfo GetVipCompanyById(int vipId)
		/// <summary>
		/// 根据VipId读取实体
		/// </summary>
		/// <param name="vipId">会员ID</param>
		/// <returns>用户实体</returns>
		/// 

		public static VipCompanyInfo GetVipCompanyById(int vipId)
		{
			VipCompanyInfo entity = null;
			string sql = "SELECT * FROM VipCompany WHERE VipId=" + vipId;
			// The using block disposes the reader even if one of the casts below throws.
			using(OleDbDataReader reader = AccessHelper.ExecuteReader(sql))
			{
				// Only the first row is read. With no matching row, entity stays null and null is
				// returned.
				if(reader.Read())
				{
					entity = new VipCompanyInfo();
					entity.VipId = vipId;
					// The direct casts require exact column types: TypeId must come back as byte
					// and text columns as string. A DBNull in any of these columns throws
					// InvalidCastException.
					entity.TypeId = (byte)reader["TypeId"];
					entity.UserName = (string)reader["UserName"];
					entity.UserPass = (string)reader["UserPass"];
					entity.CompanyName = (string)reader["CompanyName"];
					entity.Addr = (string)reader["Addr"];
					entity.Post = (string)reader["Post"];
					entity.LinkMan = (string)reader["LinkMan"];
					entity.Tel = (string)reader["Tel"];
					entity.Fax = (string)reader["Fax"];
					entity.Email = (string)reader["Email"];
					entity.Url = (string)reader["Url"];
					entity.LogoPath = (string)reader["LogoPath"];
					entity.Logo2Path = (string)reader["Logo2Path"];
					entity.JobInfo = (string)reader["JobInfo"];
					entity.Intro = (string)reader["Intro"];
					entity.Note = (string)reader["Note"];
					entity.ApplyTime = (DateTime)reader["ApplyTime"];
					entity.LogoPath = (string)reader["LogoPath"];
					entity.JobInfo =  (string)reader["JobInfo"];
				}
				reader.Close();
			}
			return entity;
		}
		#endregion

		#region 根据UserTypeID读取会员列表 +static DataTable GetVipUserListByTypeId(string typeId,string topN)
		/// <summary>
		/// 根据UserTypeID读取会员列表
		/// </summary>
		/// <param name="typeId">会员类型ID（TypeId=1 开发商,21、房产中介;22、商品房中介;23、代理商;3商家;4个人）</param>
		/// <param name="topN">前N条,为0时显示全部会员</param>
		/// <returns>会员列表</returns>
		public static DataTable GetVipUserListByTypeId(string typeId,string topN)
		{
			// Both arguments are normalised, so bad text becomes 0. topN "10" produces SELECT TOP
			// 10. topN "0", or text that does not parse, drops TOP and returns every member of the
			// type.
			typeId=SqlNumber(typeId);
			topN=SqlNumber(topN);
			string sql="";
			if(topN!="0")
			{
				sql="SELECT TOP " + topN + " * FROM VipCompany WHERE TypeId = " + typeId + " ORDER BY ApplyTime DESC";
			}
			else
			{
				sql="SELECT * FROM VipCompany WHERE TypeId = " + typeId + " ORDER BY ApplyTime DESC";
			}

			return AccessHelper.ExecuteDataTable(sql);
		}
		/// <summary>
		/// 根据UserTypeID读取推荐会员列表
		/// </summary>
		/// <param name="typeId">会员类型ID（TypeId=1 开发商,21、房产中介;22、商品房中介;23、代理商;3商家;4个人）</param>
		/// <param name="topN">前N条,为0时显示全部会员</param>
		/// <returns>会员列表</returns>
		public static DataTable GetTjVipUserListByTypeId(string typeId,string topN)
		{
			typeId=SqlNumber(typeId);
			topN=SqlNumber(topN);
			string sql="";
			if(topN!="0")
			{
				// Unlike the plain list, this keeps only approved (IsPass=1) and recommended
				// (IsTj=1) members, newest first.
				sql="SELECT TOP " + topN + " * FROM VipCompany WHERE TypeId = " + typeId + " AND IsPass=1 AND IsTj=1 ORDER BY ApplyTime DESC";
			}
			else
			{
				sql="SELECT * FROM VipCompany WHERE TypeId = " + typeId + " AND IsPass=1 AND IsTj=1 ORDER BY ApplyTime DESC";
			}

			return AccessHelper.ExecuteDataTable(sql);
		}
		/// <summary>
		/// 获取热点公司列表
		/// </summary>
		/// <param name="typeId">会员类型ID（TypeId=1 开发商,21、房产中介;22、商品房中介;23、代理商;3商家;4个人）</param>
		/// <param name="topN">前N条,为0时显示全部会员</param>
		/// <returns></returns>
		public static DataTable GetHitsVipUserListByTypeId(string typeId,string topN)
		{
			typeId=SqlNumber(typeId);
			topN=SqlNumber(topN);
			string sql="";
			if(topN!="0")
			{
				// Filters on IsTj=1 but not IsPass, and orders by Hits so the most-viewed come
				// first.
				sql="SELECT TOP " + topN + " * FROM VipCompany WHERE TypeId = " + typeId + " AND IsTj=1  ORDER BY Hits DESC";
			}
			else
			{
				sql="SELECT * FROM VipCompany WHERE TypeId = " + typeId + " AND IsTj=1 ORDER BY Hits DESC";
			}

			return AccessHelper.ExecuteDataTable(sql);
		}

		#endregion

		#region 更新Vip用户是否通过 +static int UpdateUserState(int userId, int state)

		/// <summary>
		/// 更新Vip用户是否通过
		/// </summary>
		/// <param name="userId">userId</param>
		/// <param name="state">是否通过 1为通过,0为未通过</param>
		/// <returns>大于0为成功，等于0失败</returns>
		public static int UpdateUserState(int userId, int state)
		{
			// The value written is the opposite of state: 1 stores IsPass=0, and 0 or any other
			// value stores 1.
			if (state == 1){
				state = 0;}
			else{
				state = 1;}

			string sql = "UPDATE VipCompany SET IsPass=" + state + " WHERE VipId = " + userId;
			return AccessHelper.ExecuteNonQuery(sql);
		}
		#endregion

		#region 更新用户VIP操作权限 +static int UpdateRightState(int userId, int state)
		/// <summary>
		/// 更新用户VIP操作权限
		/// </summary>
		/// <param name="userId">userId</param>
		/// <param name="state">操作权限 1为允许修改,0为不允许修改</param>
		/// <returns>True修改成功,Flase修改失败</returns>
		public static int UpdateRightState(int userId, int state)
		{
			// Same inversion for IsAllowModify: state 1 writes 0, and any other value writes 1.
			if (state == 1){
				state = 0;}
			else{
				state = 1;}

			string sql = "UPDATE VipCompany SET IsAllowModify=" + state + " WHERE VipId = " + userId;
			return AccessHelper.ExecuteNonQuery(sql);
		}
		#endregion

		/// <summary>
		/// 判断用户名是否已存在
		/// </summary>
		/// <param name="userName">用户名</param>
		/// <returns>true:已存在;false:不存在</returns>
		public static bool IsUserExist(string userName)
		{
			// Exact-name existence check that ignores IsPass, so unapproved accounts also count as
			// taken.
			string sql="SELECT UserName FROM VipCompany WHERE UserName='" + SqlQuote(userName) + "'";
			DataRow dr = AccessHelper.ExecuteDataRow(sql);
			if(dr!=null)
			{//用户名已存在
				return true;
			}
			else
			{
				return false;

			}
		}
		/// <summary>
		/// 获取所有会员列表
		/// </summary>
		/// <returns>所有会员列表</returns>
		public static DataTable GetAllUserList()
		{
			// Includes unapproved members; newest applications come first.
			string sql="SELECT * FROM VipCompany ORDER BY ApplyTime DESC";
			DataTable dt = AccessHelper.ExecuteDataTable( sql );
			return dt;
		}
		/// <summary>
		/// 根据会员类型ID读取会员空间URL地址
		/// </summary>
		/// <param name="userType">用户类型{1：开发商；2：中介；3：商家；4、个人}</param>
		/// <returns> 会员空间URL地址</returns>
		public static string GetVipUserUrl(byte userType)
		{
			string url="";
			// Only codes 1–4 have a case. Any other byte, such as 21 from the list docs, falls
			// through and returns "".
			switch (userType)
			{
				case 1:			//开发商
					url ="VipKfs.aspx" ;
					break ;
				case 2:			//中介
					url ="VipZj.aspx" ;
					break ;
				case 3:			//商家
					url ="VipSj.aspx" ;
					break ;
				case 4:			//个人
					url ="VipGr.aspx" ;
					break ;
			}
			return url;
		}


		/// <summary>
		/// 根据会员类型ID读取会员类型名称
		/// </summary>
		/// <param name="userType">用户类型{1：开发商；2：中介；3：商家；4、个人}</param>
		/// <returns> 会员类型名称</returns>
		public static string GetVipUserTypeName(byte typeId)
		{
			string strTypeName="";
			// Same mapping rule as GetVipUserUrl: an unknown code gives "".
			switch (typeId)
			{
				case 1:			//开发商
					strTypeName ="Vip开发商" ;
					break ;
				case 2:			//中介
					strTypeName ="Vip中介" ;
					break ;
				case 3:			//商家
					strTypeName ="Vip商家" ;
					break ;
				case 4:			//个人
					strTypeName ="Vip个人" ;
					break ;
			}
			return strTypeName;
		}
		/// <summary>
		/// 根据用户邮箱(Email)读取用户信息
		/// </summary>
		/// <param name="strEmail">用户邮箱(Email)</param>
		/// <returns>DataRowView()</returns>
		public static DataRow GetVipUserInfoByEmail(string strEmail)
		{
			// Matches the exact email regardless of IsPass and returns VipId, UserName and
			// UserPass from that row.
			string sql="SELECT VipId,UserName,UserPass FROM VipCompany WHERE Email='" + SqlQuote(strEmail) + "'";
			DataRow dr = AccessHelper.ExecuteDataRow( sql );
			return dr;
		}

		/// <summary>
		/// 根据会员类型ID读取会员名称
		/// </summary>
		/// <param name="typeId">会员类型ID</param>
		/// <returns>会员名称</returns>
		public static string GetVipNameByTypeId(byte typeId)
		{

			// typeId is a byte, so it is concatenated as a plain number. When no row matches,
			// ExecuteScalar's null becomes "".
			string sql="SELECT VipType_Name FROM VipType WHERE VipType_ID=" + typeId;
			object ret = AccessHelper.ExecuteScalar( sql );
			if(ret !=null)
			{
				return ret.ToString();
			}
			else
			{
				return "";
			}
		}
	}
}
