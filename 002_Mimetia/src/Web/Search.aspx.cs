using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Mimetia.Web
{
	/// <summary>
	/// Search 的摘要说明。
	/// </summary>
	public class Search : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList dropInfoType;
		protected System.Web.UI.WebControls.DropDownList dropArea;
		protected System.Web.UI.WebControls.DropDownList dropHouseType;
		protected System.Web.UI.WebControls.Button btnSearch;
		protected string WebName;
		/// <summary>
		/// Reads the site name from the Jalrirex_WebName app setting for the markup (a missing key
		/// leaves WebName null) and, on the first load, fills the district and house-type lists.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName = System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			if(!this.Page.IsPostBack)
			{
				//区域
				dropArea.DataSource = Mimetia.Core.BindUI.GetAreaList();
				dropArea.DataTextField = "Area_Name";
				dropArea.DataValueField = "Area_ID";
				dropArea.DataBind();
				dropArea.Items.Insert(0, new ListItem("不限", "0"));
				//房屋类型
				dropHouseType.DataSource = Mimetia.Core.BindUI.GetHouseTypeList();
				dropHouseType.DataTextField = "Ht_Name";
				dropHouseType.DataValueField = "Ht_ID";
				dropHouseType.DataBind();
				dropHouseType.Items.Insert(0, new ListItem("不限", "0"));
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
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// 按信息类别、区域和房屋类型组成查询语句(只用整数)，存入Session["SQL"]，转到结果页：
		/// 出租、出售到Result1.aspx，求租、求购到Result2.aspx
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			//信息类别：1出租，2出售，3求租，4求购
			int infoType = int.Parse(dropInfoType.SelectedValue);
			int areaId = int.Parse(dropArea.SelectedValue);
			int htId = int.Parse(dropHouseType.SelectedValue);
			int type = infoType <= 2 ? infoType : infoType - 2;
			string strSql = "SELECT ID, Type ,Area_ID ,Ht_ID ,Addr ,Square ,Price , FYHX ,AddTime FROM " + (infoType <= 2 ? "RentSell" : "Need") + " WHERE State=1 AND Type = " + type;
			if(areaId > 0)
			{
				strSql += " AND Area_ID = " + areaId;
			}
			if(htId > 0)
			{
				strSql += " AND Ht_ID = " + htId;
			}
			strSql += " ORDER BY IsTj DESC,AddTime DESC";
			Session["SQL"] = strSql;
			Response.Redirect((infoType <= 2 ? "Result1.aspx" : "Result2.aspx") + "?type=" + type, false);
		}
	}
}
