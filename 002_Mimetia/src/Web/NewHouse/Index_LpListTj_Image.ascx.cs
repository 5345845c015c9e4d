/*
 * Lists the buildings flagged for image recommendation (LpShowType=2), newest Lp_ID first and
 * capped by the TopN property, with each row's area name pulled from Area by a subquery; when
 * nothing matches, a fallback message is shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using Mimetia.Core;

namespace Mimetia.Web.NewHouse
{
	/// <summary>
	/// Index_LpListTj_Image 的摘要说明。
	/// </summary>
	public class Index_LpListTj_Image : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.Label lblMsg;

		/// <summary>
		/// Kept as a string so it can be set as a markup attribute; text that does not parse as an
		/// int falls back to 14, e.g. TopN="8" yields SELECT TOP 8.
		/// </summary>
		public string TopN = "14";
		protected void Page_Load(object sender, EventArgs e)
		{
			int topCount;
			// Parsing to int before concatenation means only the integer's own text enters the TOP
			// clause.
			if (!int.TryParse(TopN, out topCount))
			{
				topCount = 14;
			}
			//遍历图片推荐楼盘
			//LpShowType:1=>文本推荐;2=>图片推荐
            string SqlStr = "SELECT TOP " + topCount + " Lp_ID,LpName,(SELECT Area_Name FROM Area WHERE Area.Area_ID=mfzf_lp.Area_ID) AS AreaName,Ht_NameList AS HtName,Addr,AvgPrice,Hits,LpWjImage,SellTime FROM mfzf_lp WHERE LpShowType=2 ORDER BY Lp_ID DESC";

			DataList1.DataSource = AccessHelper.ExecuteDataTable(SqlStr);
			
			DataList1.DataBind();
			// Items are counted after DataBind, so an empty result table leaves the list blank and
			// shows the message instead.
			if(DataList1.Items.Count == 0)
			{
				lblMsg.Text = "暂无推荐的楼盘！";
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

		}
		#endregion
	}
}
