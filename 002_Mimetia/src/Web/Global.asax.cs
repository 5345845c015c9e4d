/*
 * Keeps a visit counter in application state and saves it to counter.txt. Application_Start loads
 * the last number in the file, Session_Start adds one under Application.Lock and rewrites the
 * file, and Application_End writes the final value back. Each request also gets a cookie check and
 * an HTML comment written at its start, and a footer table appended at its end.
 */
namespace Mimetia.Web
{
    using System;
    using System.IO;
    using System.Collections;
    using System.ComponentModel;
    using System.Web;
    using System.Web.SessionState;
	
    /// <summary>
    /// Global 的摘要说明。
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
	    /// <summary>
	    /// 必需的设计器变量。
	    /// </summary>
	    private System.ComponentModel.IContainer components = null;
	    private System.Collections.ArrayList siteList=new System.Collections.ArrayList(); 
	
	    public Global()
	    {
		    InitializeComponent();
		    //添加需要记录在线人数的域名
		    siteList.Add("www.site.example");
		    siteList.Add("http://www.site.example");		
		    siteList.Add("site.example");		
	    }	
		
	    protected void Application_Start(Object sender, EventArgs e)
	    {
      uint counter = 0;   
				
      // BaseDirectory is used here, and Server.MapPath("~/counter.txt") in Session_Start. Both
      // point at the file in the application root.
      string currentDir = AppDomain.CurrentDomain.BaseDirectory + "/counter.txt";
      StreamReader sr = File.OpenText(currentDir);
      // Reads every line and keeps only the last parsed value. An empty file leaves the counter at
      // 0, and a non-numeric line makes uint.Parse throw.
      while(sr.Peek() != -1)
      {
        string line = sr.ReadLine();            
        counter = uint.Parse(line);                                   
      }
      //保存Counter
      object counterobject = (uint)counter;  
      Application["counter"] = counterobject;
      sr.Close();
	    }
	
	    protected void Session_Start(Object sender, EventArgs e)
	    {
	    	// The lock stops two sessions from reading the same value and losing an increment. It
	    	// also covers the file write, so writes do not overlap.
	    	Application.Lock();
			uint counter = 0;

			// Unboxing needs the stored object to be exactly a uint, which is why every store
			// casts through (uint) first.
			counter = (uint)Application["counter"];  
			counter++;
			//保存Counter
			object counterobject = (uint)counter;  
			Application["counter"] = counterobject;

			//写入文件
			string currentDir = Server.MapPath("~/counter.txt");
			// Passing false overwrites the file, so it holds only the latest count.
			StreamWriter sw = new StreamWriter(currentDir, false);
			sw.WriteLine(counter);
			sw.Close();
		    Application.UnLock();
	    }

	    protected void Application_BeginRequest(Object sender, EventArgs e)
	    {
		    Mimetia.Core.Public.CheckCookieSign();
		    // Written at BeginRequest, so this comment comes before the page's own output.
		    this.Context.Response.Write("<!--安居信息平台-版权所有,欢迎商业注册-->");
	    }

	    protected void Application_EndRequest(Object sender, EventArgs e)
	    {   
		    // Written at EndRequest, so the footer comes after the page's output.
		    this.Context.Response.Write("<table border='0' align='center' width='770'><tr><td align='center' valign='top'><font color='#000000'>程序开发：</a><a href='http://www.maker.example/' title='安居信息平台-帮您安家！'><font color='#000000'>安居信息平台</font></a></td></tr></table>");
	    }

	    protected void Application_AuthenticateRequest(Object sender, EventArgs e)
	    {

	    }

	    protected void Application_Error(Object sender, EventArgs e)
	    {
			
	    }

	    protected void Session_End(Object sender, EventArgs e)
	    {
		
	    }

	    protected void Application_End(Object sender, EventArgs e)
	    {
			uint counter = 0;

			counter = (uint)Application["counter"]; 			
			//写入文件
			string currentDir = AppDomain.CurrentDomain.BaseDirectory + "/counter.txt";
			StreamWriter sw = new StreamWriter(currentDir, false);
			sw.WriteLine(counter);
			sw.Close();
	    }
			
	    #region Web 窗体设计器生成的代码
	    /// <summary>
	    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
	    /// 此方法的内容。
	    /// </summary>
	    private void InitializeComponent()
	    {    
		    this.components = new System.ComponentModel.Container();
	    }
	    #endregion
    }
}
