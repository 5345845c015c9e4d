/*
 * Test page that joins fixed sample values into an image-link HTML snippet pointing at OpenAD.aspx
 * with an adid parameter, and writes it straight to the response after the prefix "aaa=".
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Mimetia.Web.test
{
	/// <summary>
	/// Summary description for test1.
	/// </summary>
	public class test1 : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.GridView Gridview1;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
            string p1 = "localhost:90";
            string p2 = "999";
            string p3 = "http;//www.portal.example";
            string p4 = "100";
            string p5 = "10";
            string p6 = "ralmetia tips";
            // p1 to p6 fill, in order, the link host, adid, image source, width, height and alt
            // text.
            string aa = "<a href='"+p1+"/OpenAD.aspx?adid="+p2+"' target='_blank'><img src='"+p3+"' border=0 width='"+p4+"' height='"+p5+"' alt='"+p6+"' align='top'></a>";
            Response.Write("aaa="+aa);
		}
	}
}
