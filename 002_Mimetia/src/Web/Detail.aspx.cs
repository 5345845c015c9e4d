/*
 * Shows the full record of one rent or sale listing. On the first load it checks the ID query
 * value and reads one RentSell row through AccessHelper. It then fills the labels and the
 * protected strings strArea, strFYHX, strInfoType and strTS, and finally records a view through
 * RentSell.Hits. Each failed check or lookup writes a message to lblMsg and returns at once, so
 * the view is recorded only after every earlier step has finished. The contact labels take their
 * values either from the site configuration row or from the listing itself, depending on the
 * configured webtype.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web
{
	/// <summary>
	/// 租房找房-房源详细介绍
	/// </summary>
	public class Detail : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblAddr;
		protected System.Web.UI.WebControls.Label lblHouseType;
		protected System.Web.UI.WebControls.Label lblFYHX;
		protected System.Web.UI.WebControls.Label lblOther;
		protected System.Web.UI.WebControls.Label lblLinkMan;
		protected System.Web.UI.WebControls.Label lblEmail;
		protected System.Web.UI.WebControls.Label lblTel1;
		protected System.Web.UI.WebControls.Label lblExpire;
		protected System.Web.UI.WebControls.Label lblTel2;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Label lblZXQK;
		protected System.Web.UI.WebControls.Label lblPrice;
		protected System.Web.UI.WebControls.Label lblSquare;
		protected System.Web.UI.WebControls.Label lblDirection;
		protected System.Web.UI.WebControls.Label lblFloor;
		protected System.Web.UI.WebControls.Label lblJCSS;
		protected System.Web.UI.WebControls.Label lblPTSS;
		protected System.Web.UI.WebControls.Label lblJTQK;
		protected System.Web.UI.WebControls.Label lblAddTime;
		protected System.Web.UI.WebControls.Label lblPriceType;
		protected System.Web.UI.WebControls.Label lblArea;
		
		protected string strArea;
		protected string strFYHX;
		protected string strInfoType;
		protected System.Web.UI.WebControls.Label lblId;
		protected System.Web.UI.WebControls.Label lblType;
		/// <summary>
		/// Starts as an empty string, so it is not null when Page_Load returns early.
		/// </summary>
		protected string strTS="";
		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			string id;
			string strSql;
			// Everything below runs only on the initial request. On a postback the labels keep the
			// text they got earlier through view state.
			if(!this.Page.IsPostBack && !this.Page.IsPostBack)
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

				// The numeric ID is appended directly to the WHERE clause. Every column read from
				// dr below must be in this select list, or the DataRow indexer throws.
				strSql="SELECT Type ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price ,Direction ,floor1 ,floor2 ,FYHX ,ZXQK ,JCSS ,PTSS ,JTQK ,Other ,LinkMan ,Tel1 ,Tel2 ,Email ,Expire ,IpAddr,AddTime FROM RentSell WHERE ID="+id;
				DataRow dr = Mimetia.Core.AccessHelper.ExecuteDataRow(strSql);
				// A null row means no matching record, and it is reported as deleted.
				if(dr==null)
				{
					lblMsg.Text="错误，当前记录已经被删除！";
					return;
				}
				string strType;
				// Type "1" is a rental priced in yuan, and any other value is a sale priced in
				// ten-thousands of yuan. For example, Price 1500 with Type 1 shows "1500元", while
				// Price 150 with Type 2 shows "150万元".
				if(dr["Type"].ToString()=="1")
				{
					strInfoType = "出租";
					strType="出租信息";
					lblPriceType.Text = "租价:";
					lblPrice.Text = dr["Price"].ToString()+"元";
					strTS = "ID号为"+id+"的出租信息";
				}
				else
				{
					strInfoType = "出售";
					strType="出售信息";
					lblPriceType.Text = "售价:";
					lblPrice.Text = dr["Price"].ToString()+"万元";
					strTS = "ID号为"+id+"的出售信息";
				}
				lblType.Text = strType;
				dr["IsAgency"].ToString();
				//getAreaName
				strArea = GetAreaName(Convert.ToInt32(dr["Area_ID"].ToString()));
				strFYHX = dr["FYHX"].ToString();
				lblArea.Text = strArea;
				lblId.Text = id;
				lblAddr.Text = dr["Addr"].ToString();
				lblHouseType.Text = GetHouseType(Convert.ToInt32(dr["Ht_ID"]));
				lblFYHX.Text = strFYHX;
				lblDirection.Text = dr["Direction"].ToString();
				// Shows the floor as floor1/floor2. For example, floor1 3 and floor2 6 display as
				// "3/6".
				lblFloor.Text = dr["floor1"].ToString()+"/"+dr["floor2"].ToString();
				lblSquare.Text = dr["Square"].ToString();
				lblZXQK.Text = dr["ZXQK"].ToString();

				//contact
				DataRow drConfig = Mimetia.Core.Config.GetWebConfigInfo();
				// Without a configuration row the page stops here. The property labels are already
				// filled, but the facilities, expiry and hit count are skipped.
				if(drConfig!=null)
				{
					// A webtype of 1 shows the site's own contact details on every listing. Any
					// other value shows the contact stored with this listing.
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

				//设施
				if(dr["JCSS"].ToString() != null && dr["JCSS"].ToString() != "")
				{
					// Non-empty facility text is shown as it is. An empty value, including DBNull
					// (whose ToString is empty), is replaced by the &nbsp; entity, so the cell is
					// not blank.
					lblJCSS.Text = dr["JCSS"].ToString();
				}
				else
				{
					lblJCSS.Text = "&nbsp;";
				}
				if(dr["PTSS"].ToString() != null && dr["PTSS"].ToString() != "")
				{
					lblPTSS.Text = dr["PTSS"].ToString();
				}
				else
				{
					lblPTSS.Text = "&nbsp;";
				}

				if(dr["JTQK"].ToString() != null && dr["JTQK"].ToString() != "")
				{
					lblJTQK.Text = dr["JTQK"].ToString();
				}
				else
				{
					lblJTQK.Text = "&nbsp;";
				}

				lblOther.Text = dr["Other"].ToString();

				// Expire is a number of days counted from AddTime. For example, a listing added 40
				// days ago with Expire 30 gets the red expired mark, because now is later than
				// AddTime plus 30 days.
				int expire=int.Parse(dr["Expire"].ToString());
				DateTime at=DateTime.Parse(dr["AddTime"].ToString());
				string expireS=dr["Expire"].ToString()+"天";
				if(DateTime.Now>at.AddDays(expire))
				{
					// Label.Text is rendered without encoding, so this font tag shows as red text.
					expireS+="<font color='red'>(已过期)</font>";
				}
				lblExpire.Text=expireS;

				lblAddTime.Text=at.ToShortDateString();

				// The view is counted only here, after the whole page has been filled.
				Mimetia.Core.RentSell.Hits(Int32.Parse(id));
			}
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches Page_Load to the Load event. Without this call nothing on
		/// the page would be filled.
		/// </summary>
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
			// Resolves the row's Area_ID to the name shown in lblArea.
			return Mimetia.Core.Area.GetAreaNameByID(Area_ID);
		}
		//获取户型
		public string GetHouseType(int Ht_ID)
		{
			return Mimetia.Core.HouseType.GetHouseTypeByID(Ht_ID);
		}
		
	}
}
