/*
 * Admin-account editor used both to create and to change an account, with the adminId query value
 * choosing the mode. Page_Load first checks right 6 through Admin.IsHaveRight using the level and
 * right value from the JalrirexZjAdmin cookie. On first load it fills the form and ticks
 * checkboxes c1 to c7 from the stored Admin_RightValue. The OK button re-reads adminId and calls
 * Add or Edit. Both of those turn the ticked boxes into a right-value string through
 * RequestRightValue before saving.
 */
namespace Mimetia.Web.Admin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Mimetia.Core;

	public class SaveAccount : AdminPageBase
	{
		protected System.Web.UI.HtmlControls.HtmlInputButton btnOk;
		protected System.Web.UI.WebControls.TextBox txtAccName;
		protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.TextBox txtPassword;
		/// <summary>
		/// Loading finds these boxes by the name "c" plus a stored value, while saving reads each
		/// box's Value, so a box's Value has to match its number for a round trip to keep the same
		/// rights.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox c1;
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox c2;
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox c3;
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox c4;
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox c5;
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox c6;
		protected System.Web.UI.WebControls.Label lblMsg;
		/// <summary>
		/// Mode label set only on the first request, so it is empty on postbacks.
		/// </summary>
		protected string strType;
		protected System.Web.UI.WebControls.Label lblTips;
		protected System.Web.UI.WebControls.Button btnReturn;
		/// <summary>
		/// Holds the adminId query value while a postback is handled.
		/// </summary>
		private string strAdminId;
		/// <summary>
		/// Rights as one string: read from the database on load, or built from the ticked boxes on
		/// save.
		/// </summary>
		private string strRightValue;
		protected System.Web.UI.WebControls.Label lblCopyright;
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox c7;
		protected string WebName;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			WebName=System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
			//权限检查
			if(Request.Cookies["JalrirexZjAdmin"] != null)
			{
				// ToString is called on each key directly, so both Level and RightValue must be
				// present in the cookie.
				string AdminLevel = Request.Cookies["JalrirexZjAdmin"]["Level"].ToString();
				string AdminRightValue = Request.Cookies["JalrirexZjAdmin"]["RightValue"].ToString();
				// Right number 6 guards this page; Redirect without false ends the request here.
				if(! Admin.IsHaveRight(6,AdminRightValue,AdminLevel))
				{
					//如果没有权限跳转到错误页面
					Response.Redirect("NoRight.htm");
				}
			}
			else
			{
				// No admin cookie at all is treated as not logged in.
				Response.Redirect("Login.aspx");
			}
			if(! Page.IsPostBack)
			{
				// An absent or empty adminId means a new account; any other value is the account
				// to edit.
				string str =Request.QueryString["adminId"];
				if(str==null || str == "")
				{
					//添加
					strType="新增";
					btnOk.Value="新增";
				}
				else
				{
					//修改
					strType="修改";
					// In edit mode the button skips page validation so the password box may be
					// left empty, which the tip text presents as keeping the old password.
					btnOk.CausesValidation=false;
					btnOk.Value="修改";
					if(Admin.GetAccInfo(str) != null)
					{
						// A super admin gets all seven boxes ticked and disabled.
						bool b = Admin.IsSuperAdmin(str);
						if(b)
						{
							c1.Checked=true;
							c1.Disabled=true;
							c2.Checked=true;
							c2.Disabled=true;
							c3.Checked=true;
							c3.Disabled=true;
							c4.Checked=true;
							c4.Disabled=true;
							c5.Checked=true;
							c5.Disabled=true;
							c6.Checked=true;
							c6.Disabled=true;
							c7.Checked=true;
							c7.Disabled=true;
						}
						
						DataRow dr = Admin.GetAccInfo(str);
						txtAccName.Text = dr["Admin_Name"].ToString();
                        txtUserName.Text =dr["Admin_UserName"].ToString();
						lblTips.Text = "(如果不输入则表示不修改密码)";
						// The user name is shown but cannot be changed while editing.
						txtUserName.Enabled = false;
						strRightValue=dr["Admin_RightValue"].ToString();
						if(strRightValue != "" && strRightValue != null)
						{
							// Splitting on both space and comma matches the "v ," layout
							// RequestRightValue builds; for example "1 ,3" splits into "1", "" and
							// "3", and the empty piece is skipped below.
							string[] mycontrols = strRightValue.Split(new char[2]{' ' , ','});

							for(int i=0;i<mycontrols.Length;i++)
							{
								if(mycontrols[i].ToString() != "")
								{
									//循环选中复选框
									string controlsName = "c" + mycontrols[i].ToString() ;
									if(this.FindControl(controlsName)!=null)
									{
										((HtmlInputCheckBox)this.FindControl(controlsName)).Checked = true;
									}
									else
									{
										string controlsMsg = "控件" + controlsName + "没有找到!";
										lblMsg.Text=controlsMsg;
									}

								}
							}
						}
					}
					else
					{
						lblMsg.Text = "管理帐户信息没有找到！";
					}

				}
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
			this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
			this.btnOk.ServerClick += new System.EventHandler(this.btnOk_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void btnOk_ServerClick(object sender, System.EventArgs e)
		{
			//增加或修改
			strAdminId=Request.QueryString["adminId"];
			// The mode is taken from the query string again because strType is a field and is not
			// kept between requests.
			if(strAdminId == null || strAdminId == "")
				Add();
			else
				Edit();
		}

		private void Add()
		{
			//增加新的管理帐户
			strRightValue = RequestRightValue();
			// Each text field goes through Public.CheckStrInput first; the right value is passed
			// as built, which is null when no box is ticked.
			int i = Admin.NewAccount(Public.CheckStrInput(txtAccName.Text),Public.CheckStrInput(txtUserName.Text),Public.CheckStrInput(txtPassword.Text),strRightValue);
			// A result of 1 redirects to ManageAccount.aspx, -1 shows the name-taken message and 0
			// the failure message; any other value leaves lblMsg unchanged.
			if(i==1)
			{
				lblMsg.Text="新增成功!";
				Response.Redirect("ManageAccount.aspx",false);
			}
			else if(i==-1)
			{
				lblMsg.Text="该用户名已存在,请换一个用户名再试!";
			}
			else if(i==0)
			{
				lblMsg.Text="失败,请重试!";
			}
		}

		private void Edit()
		{
			//修改管理帐户
			strAdminId=Request.QueryString["adminId"];
			if(strAdminId == null || strAdminId == "")
			{
				lblMsg.Text="错误,参数(adminId)丢失!";
				return;
			}
			strRightValue = RequestRightValue();
			// True redirects back to the account list; false keeps the page open with the failure
			// message.
			bool b = Admin.EditAccInfo(strAdminId,Public.CheckStrInput(txtAccName.Text),Public.CheckStrInput(txtUserName.Text),Public.CheckStrInput(txtPassword.Text),strRightValue);
			if(b) 
			{
				lblMsg.Text="修改成功!";
				Response.Redirect("ManageAccount.aspx",false);
			}
			else
			{
				lblMsg.Text="修改失败,请重试!";
			}
		}

		//处理用户选择的权限
		private string RequestRightValue()
		{
			// Each ticked box appends its Value plus " ,", in order from c1 to c7. For example,
			// boxes with values 2 and 5 give "2 ,5 ,", and the Substring below trims this to "2
			// ,5".
			string str = "";
			if(c1.Checked)
			{
				str =c1.Value + " ,";								
			}
			if(c2.Checked)
			{
				str = str + c2.Value + " ,";								
			}
			if(c3.Checked)
			{
				str = str + c3.Value + " ,";								
			}
			if(c4.Checked)
			{
				str = str + c4.Value + " ,";								
			}
			if(c5.Checked)
			{
				str = str + c5.Value + " ,";								
			}
			if(c6.Checked)
			{
				str = str + c6.Value + " ,";								
			}
			if(c7.Checked)
			{
				str = str + c7.Value + " ,";								
			}
			if(str.Length>0)
			{
				// Removes the trailing " ," left by the last ticked box.
				str=str.Substring(0,str.Length-2);
				return str;
			}
			else
			{
				// No ticked box gives null rather than an empty string.
				return null;
			}
		}

		private void btnReturn_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("ManageAccount.aspx");
		}
	}
}
