/*
 * Builds the home page. When a UserName cookie is set, it swaps the login panel for a greeting. On
 * every request it binds four repeaters from RentSell.GetHouseList and Need.GetNeedList, types 1
 * and 2 of each. The login form posts to imgLogin_ServerClick, which checks the member through
 * Users.Login, stores a UserInfo with Utility.SetLoginInfo and redirects to my/Index.aspx.
 * GetAreaName, GetHouseType, GetPrice and GetSubString turn ids, prices and long text into display
 * strings.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Mimetia.Web
{
	/// <summary>
	/// index 的摘要说明。
	/// </summary>
	public class index : System.Web.UI.Page
	{
	
	
		protected System.Web.UI.WebControls.Repeater Repeater2;
		protected System.Web.UI.WebControls.Repeater Repeater4;
		protected System.Web.UI.WebControls.Repeater Repeater3;
		#region 页面控件声明
		protected System.Web.UI.HtmlControls.HtmlInputImage imgLogin;
		protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.TextBox txtPassword;
		protected System.Web.UI.WebControls.Label lblUserInfo;	
		protected System.Web.UI.WebControls.Panel panLogin;
		protected System.Web.UI.WebControls.Panel panUserInfo;
		protected System.Web.UI.WebControls.Repeater Repeater1;
		#endregion

		protected string WebName;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			this.WebName = System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			// Any non-empty UserName cookie value counts as signed in here. The name is
			// HTML-encoded before it goes into the greeting markup.
			if(Mimetia.Core.Public.GetUserCookie("UserName") != "")
			{
				panLogin.Visible = false;
				panUserInfo.Visible = true;
				lblUserInfo.Text = "<br>&nbsp;&nbsp;" + HttpUtility.HtmlEncode(Mimetia.Core.Public.GetUserCookie("UserName")) + "您好，您已登录成功！<br>欢迎进入<a href='my/'><font color='red'>会员中心</font></a>&nbsp;&nbsp;<a href='Logout.aspx'><font color='red'>退出</font></a>";
			
			}
			//出租列表
			Repeater1.DataSource = Mimetia.Core.RentSell.GetHouseList((byte)1,(byte)5);
			Repeater1.DataBind();
			//出售列表
			Repeater2.DataSource = Mimetia.Core.RentSell.GetHouseList((byte)2,(byte)5);
			Repeater2.DataBind();
			//求租列表
			Repeater3.DataSource = Mimetia.Core.Need.GetNeedList((byte)1,(byte)5);
			Repeater3.DataBind();
			//求购列表
			Repeater4.DataSource = Mimetia.Core.Need.GetNeedList((byte)2,(byte)5);
			Repeater4.DataBind();
			// The client-side CheckInput runs on click, and returning its result lets it cancel
			// the post before the server click fires.
			this.imgLogin.Attributes["OnClick"] = "return CheckInput();";
		}


		/// <summary>
		/// 根据区域ID取得区域名称
		/// </summary>
		/// <param name="Area_ID"></param>
		/// <returns></returns>
		public string GetAreaName(int Area_ID)
		{
			return Mimetia.Core.Area.GetAreaNameByID(Area_ID);
		}
		/// <summary>
		/// 根据户型ID取得户型名称
		/// </summary>
		/// <param name="Ht_ID"></param>
		/// <returns></returns>
		public string GetHouseType(int Ht_ID)
		{
			return Mimetia.Core.HouseType.GetHouseTypeByID(Ht_ID);
		}

		/// <summary>
		/// 处理并显示价格
		/// </summary>
		/// <param name="price"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public string GetPrice(int price,int type)
		{
			// 0 shows 面议, type 1 appends 元, type 2 appends 万元, and any other type gives an empty
			// string. For example, (3000, 1) gives "3000元" and (3000, 5) gives "".
			if(price == 0)
			{
				return "面议";
			}
			else
			{
				if(type == 1)
				{
					return price.ToString() + "元";
				}
				else if(type == 2)
				{
					return price.ToString()+ "万元";
				}
				else
				{
					return "";
				}
			}
		}

		/// <summary>
		/// 按指定长度截取字符串，如果字符串超过该长度，则截取后加上"..."字样
		/// </summary>
		/// <param name="theString">要截取的字符串</param>
		/// <param name="length">截取长度</param>
		/// <returns></returns>
		public  string GetSubString(string theString,int length)
		{
			// Only a string longer than length is cut and gets "...".
			if(theString.Length>length)
			{
				// For example, ("abcdefgh", 5) gives "abcde...", so a cut result is length plus 3
				// characters long, while ("abc", 5) returns "abc" unchanged.
				return theString.Substring(0,length)+"...";
			}
			else
			{
				return theString;
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.imgLogin.ServerClick += new System.Web.UI.ImageClickEventHandler(this.imgLogin_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Same member check as the Login page, but with no VIP fallback and no ReturnURL. A
		/// failure only writes an alert script.
		/// </summary>
		private void imgLogin_ServerClick(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string UserName = this.txtUserName.Text.Trim();
			string UserPass = this.txtPassword.Text.Trim();
			DataRow dr = Mimetia.Core.Users.Login(UserName, UserPass);
			if(dr != null)
			{
				Mimetia.Core.UserInfo userinfo = new Mimetia.Core.UserInfo();
				userinfo.UserId = Convert.ToInt32(dr["User_ID"]);
				userinfo.UserName = UserName;
				userinfo.Name = dr["Name"].ToString();
				userinfo.Sex = Convert.ToByte(dr["Sex"]);
				userinfo.Tel1 = dr["Tel1"].ToString();
				userinfo.Tel2 = dr["Tel2"].ToString();
				userinfo.Email = dr["Email"].ToString();
				userinfo.LoginNum = Convert.ToInt32(dr["LoginNum"]) + 1;
				Mimetia.Web.Utility.SetLoginInfo(userinfo);

				this.panLogin.Visible = false;
				this.panUserInfo.Visible = true;
				this.lblUserInfo.Text = HttpUtility.HtmlEncode(UserName) + "您好!";
				// endResponse false lets the page finish processing, so the panel changes above
				// still run while the browser follows the redirect.
				Response.Redirect("my/Index.aspx",false);
			}
			else
			{
				Response.Write("<script>alert('登录失败，请重试！');</script>");
			}
			
		}

	
	}
}
