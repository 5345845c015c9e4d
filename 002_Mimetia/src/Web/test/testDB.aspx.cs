/*
 * Test page holding two grids and a SqlDataSource; the only code-behind behavior is that every row
 * delete on GridView1 is cancelled and a browser confirm script is registered instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.test
{
	public class test_db : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.GridView GridView1;
		protected System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.GridView GridView2;

		protected void Page_Load(object sender, EventArgs e)
		{

		}
		protected void Button1_Click(object sender, EventArgs e)
		{

		}
		protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
		{
			// Cancelling stops the delete before the data source runs it; the confirm shows after
			// the page reloads and its answer is never posted back, so no row is removed.
			e.Cancel = true;
			this.ClientScript.RegisterStartupScript(typeof(string), "DelConfirm", "<script>confirm('确定要删除吗？');</script>");
		}
	}
}
