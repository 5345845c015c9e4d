/*
 * Test page that reads every row of the News_Gg table, newest Gg_Date first, over an OLE DB
 * connection built from Core.Config's connection string, and binds the same DataSet to two grids
 * on the first load. Helpers cut titles to 16 characters and render the Gg_State flag as a label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;


namespace Mimetia.Web.test
{
	public class testThemes : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.DataGrid datagrid2;

		protected void Page_Load(object sender, EventArgs e)
		{
			if(!this.IsPostBack)
			{
 
				BindGrid();
			}
		}
		/// <summary>
		/// 绑定gird
		/// </summary>
		private void BindGrid()
		{
			string SelectCommandText ="SELECT Gg_ID,Gg_Title,Gg_Author,Gg_Content,Gg_Date,Gg_Hits,Gg_State FROM News_Gg ORDER BY Gg_Date Desc"; 
			string connStr = Core.Config.GetConnectionString();
			// OleDbConnection needs a Provider key, so SQLOLEDB is prepended to the configured
			// string.
			connStr ="Provider=SQLOLEDB;"+ connStr;
			OleDbConnection conn = new OleDbConnection(connStr); 
			OleDbDataAdapter od = new OleDbDataAdapter(SelectCommandText,conn);
			DataSet ds=new DataSet(); 
			// Fill opens and closes a closed connection by itself, so the data is already loaded
			// and the connection released before Close runs.
			od.Fill(ds);
			DataGrid1.DataSource =ds;
			DataGrid1.DataBind();
			conn.Close();

			datagrid2.DataSource =ds;
			datagrid2.DataBind();						
		}
		/// <summary>
		/// 取得截取后的标题
		/// </summary>
		protected string getNewsTitle(string strTitle)
		{
			// Example: a 20-character title becomes its first 16 characters plus "...".
			if (strTitle.Length > 16)
				return strTitle.Substring(0, 16) + "...";
			else
				return strTitle;
		}
		protected string getStateName(bool Gg_State)
		{
			// True renders a plain audited label, false a red unaudited one.
			if(Gg_State)
				return "已审核";
			else
				return "<font color='red'>未审核</font>";
		}
	}
}
