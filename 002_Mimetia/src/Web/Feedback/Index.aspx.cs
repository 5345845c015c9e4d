/*
 * Public guest-book list. On first load, and on every page change, it queries view_get_feedback
 * for rows with state 1 and binds the DataSet to DataGrid1, so rows in any other state are not
 * listed.
 */
namespace Mimetia.Web.Feedback
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class Index :System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.UserControl DgPage1;
		protected string WebName;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			if(!this.Page.IsPostBack)
			{
				BindGrid();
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
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// The grid pages over the full result, so the whole query is rebound and the slice for
			// the new index is shown.
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindGrid();
		}
		private void BindGrid()
		{
			string strsql="SELECT fb_id, pic_id, name, title, hits,rcount, addtime FROM view_get_feedback WHERE state=1";
			DataSet ds=AccessHelper.ExecuteDataset(strsql);
			DataGrid1.DataSource = ds;
			DataGrid1.DataBind();
		}
	}
}
