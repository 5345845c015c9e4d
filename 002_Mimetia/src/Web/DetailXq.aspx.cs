/*
 * Shows one request-to-rent or request-to-buy entry from the Need table, following the same steps
 * as the listing detail page. It checks the ID query value, reads one row, fills the labels and
 * protected strings, and picks the contact source by webtype. It then marks an overdue entry as
 * expired and finally records a view through Need.Hits. Each failure sets lblMsg and returns
 * before Need.Hits runs, so only fully shown entries are counted.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using Mimetia.Core;

namespace Mimetia.Web
{
	/// <summary>
	/// 租房找房-求租求购详细介绍
	/// </summary>
	public class DetailXq : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Label lblArea;
		protected System.Web.UI.WebControls.Label lblAddr;
		protected System.Web.UI.WebControls.Label lblHouseType;
		protected System.Web.UI.WebControls.Label lblFYHX;
		protected System.Web.UI.WebControls.Label lblZXQK;
		protected System.Web.UI.WebControls.Label lblSquare;
		protected System.Web.UI.WebControls.Label lblPrice;
		protected System.Web.UI.WebControls.Label lblOther;
		protected System.Web.UI.WebControls.Label lblLinkMan;
		protected System.Web.UI.WebControls.Label lblEmail;
		protected System.Web.UI.WebControls.Label lblTel1;
		protected System.Web.UI.WebControls.Label lblTel2;
		protected System.Web.UI.WebControls.Label lblAddTime;
		protected System.Web.UI.WebControls.Label lblExpire;
		
		protected string strArea;
		protected string strFYHX;
		protected string strInfoType;
		protected System.Web.UI.WebControls.Label lblId;
		protected System.Web.UI.WebControls.Label lblType;
		/// <summary>
		/// Stays empty when Page_Load returns before the type is known.
		/// </summary>
		protected string strTS="";
		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Webdiy_WebName"];
			string id;
			string strSql;
			// The record is loaded only on the first request. On postbacks the labels keep their
			// view-state text.
			if(!this.Page.IsPostBack)
			{
				//参数非空判断
				id = Request.QueryString["ID"];
				///非法进入处理
				if(id==string.Empty || id==null)
				{
					lblMsg.Text="错误，请尝试从正确的链接进入系统！";
					return;
				}
				//参数合法性判断
				if(!Mimetia.Core.Public.IsInt(id))
				{
					lblMsg.Text="错误，请尝试从正确的链接进入系统！";
					return;
				}

				// Need rows have no Direction or floor columns, so this query and the labels below
				// leave them out. Any column read from dr must stay in this list.
				strSql="SELECT Type ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price ,FYHX ,ZXQK ,Other ,LinkMan ,Tel1 ,Tel2 ,Email ,Expire ,IpAddr, AddTime FROM Need WHERE ID="+id;
				DataRow dr = Mimetia.Core.AccessHelper.ExecuteDataRow(strSql);
				if(dr==null)
				{
					lblMsg.Text="错误，当前记录已经被删除！";
					return;
				}
				string strType;
				// Type "1" is a rental request, and any other value is a purchase request. Unlike
				// the listing page, Price is shown below with no unit.
				if(dr["Type"].ToString()=="1")
				{
					strType="求租";
					strInfoType = "求租";
					strTS = "ID号为"+id+"的求租信息";
				}
				else
				{
					strType="求购";
					strInfoType = "求购";
					strTS = "ID号为"+id+"的求购信息";
				}
				dr["IsAgency"].ToString();
				//getAreaName
				strArea = GetAreaName(Convert.ToInt32(dr["Area_ID"].ToString()));
				strFYHX = dr["FYHX"].ToString();
				lblArea.Text = strArea;
				lblId.Text = id;
				lblType.Text = strType;
				lblAddr.Text = dr["Addr"].ToString();
				lblHouseType.Text = GetHouseType(Convert.ToInt32(dr["Ht_ID"]));
				lblFYHX.Text = strFYHX;
				lblSquare.Text = dr["Square"].ToString();
				lblOther.Text = dr["Other"].ToString();

				lblZXQK.Text = dr["ZXQK"].ToString();
				lblPrice.Text = dr["Price"].ToString();

				// Expire is parsed before the configuration lookup, so a non-numeric or empty
				// Expire throws even when the configuration row is missing.
				int expire=int.Parse(dr["Expire"].ToString());
				//contact
				DataRow drConfig = Mimetia.Core.Config.GetWebConfigInfo();
				if(drConfig!=null)
				{
					// With webtype 1 the site's own contacts replace the ones stored on the entry.
					if(Convert.ToInt32(drConfig["webtype"])==1)//个人
					{
						lblLinkMan.Text = drConfig["weblinkman"].ToString();
						lblEmail.Text = drConfig["webemail"].ToString();
						lblTel1.Text = drConfig["webtel1"].ToString();
						lblTel2.Text = drConfig["webtel2"].ToString();
					}
					else
					{
						//中介
						lblLinkMan.Text = dr["LinkMan"].ToString();
						lblEmail.Text = dr["Email"].ToString();
						lblTel1.Text = dr["Tel1"].ToString();
						lblTel2.Text = dr["Tel2"].ToString();
					}
				}
				else
				{
					lblMsg.Text="系统初始化失败！";
					return;
				}
				DateTime at=DateTime.Parse(dr["AddTime"].ToString());
				string expireS=dr["Expire"].ToString()+"天";
				// For example, an entry added 10 days ago with Expire 7 is past AddTime plus 7
				// days and gets the red expired suffix.
				if(DateTime.Now>at.AddDays(expire))
				{
					expireS+="<font color='red'>(已过期)</font>";
				}
				lblExpire.Text=expireS;
				lblAddTime.Text=at.ToShortDateString();

				// The hit is recorded only once every label has been set.
				Mimetia.Core.Need.Hits(Int32.Parse(id));
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		//获取区域名称
		public string GetAreaName(int Area_ID)
		{
			return Mimetia.Core.Area.GetAreaNameByID(Area_ID);
		}
		//获取户型
		public string GetHouseType(int Ht_ID)
		{
			return Mimetia.Core.HouseType.GetHouseTypeByID(Ht_ID);
		}
	}
}
