/*
 * Views and changes the site hit counter, which is held in Application["counter"] and mirrored in
 * counter.txt under the application base directory. The first load shows the current value. Submit
 * writes the entered number to both places, and clear writes 0 to both. This page derives from
 * Page rather than AdminPageBase and makes no cookie rights check.
 */
using System;
using System.IO;

namespace Mimetia.Admin.Feedback
{
	/// <summary>
	/// ManageCount 的摘要说明。
	/// </summary>
	public class ManageCount : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnSubmit;
		protected System.Web.UI.WebControls.TextBox txtCount;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnClear;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				// ToString throws if Application["counter"] has not been set before this page
				// loads.
				txtCount.Text=Application["counter"].ToString();
			}
		}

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
			this.btnSubmit.ServerClick += new System.EventHandler(this.btnSubmit_ServerClick);
			this.btnClear.ServerClick += new System.EventHandler(this.btnClear_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void btnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			uint TempCount=0;
			// Convert.ToUInt32 throws on signs, non-digits or values above 4294967295.
			TempCount=Convert.ToUInt32(txtCount.Text);
			
			string strPath=AppDomain.CurrentDomain.BaseDirectory + "/counter.txt";
			// The false argument overwrites the file instead of appending to it, so the file holds
			// only the latest value.
			StreamWriter sw=new StreamWriter(strPath,false); //生成新文件 
			sw.WriteLine(TempCount); //在新文件中写入count 
			sw.Close(); //关闭写者 

			// The stored value is a boxed uint, so code reading it back must unbox it as uint, not
			// int.
			Application["counter"]=TempCount;
			this.lblMsg.Text="修改完成！";
		}

		private void btnClear_ServerClick(object sender, System.EventArgs e)
		{
			uint TempCount=0;

			string strPath=AppDomain.CurrentDomain.BaseDirectory + "/counter.txt";
			StreamWriter sw=new StreamWriter(strPath,false); //生成新文件 
			sw.WriteLine(TempCount); //在新文件中写入count 
			sw.Close(); //关闭写者 

			Application["counter"]=TempCount;
			this.lblMsg.Text="修改完成！";
		}
	}
}
