/*
 * Manages entries in the housedict table, grouped by the type chosen in droptype. Page_Load points
 * sqldatasource1 at an OleDb connection on every request, so the grid and its updates always have
 * a connection. Picking a real type in droptype shows the add panel. btnAdd_Click checks the order
 * ID, calls HouseDict.AddHouseDict and then re-points the data source's select at that type.
 * Inline grid edits pass through gridview2_RowUpdating, which cancels the update and sets lblMsg
 * when a field is blank or not numeric.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;
using System.Data.OleDb;

namespace Mimetia.Web.Admin.Config
{
    public class ManageOtherType : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Mimetia.AdminSys.Inc.AdminSysHeader adminsysheader1;
        protected Label lblMsg;
        protected DropDownList droptype;
        protected GridView gridview2;
        protected SqlDataSource sqldatasource1;
        protected Panel panAddType;
        protected TextBox txtName;
        protected RequiredFieldValidator Requiredfieldvalidator1;
        protected RegularExpressionValidator Regularexpressionvalidator1;
        protected TextBox txtOrderID;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected Button btnAdd;
        protected Mimetia.Web.Inc.AdminFooter adminfooter1;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on postbacks too, so the provider and connection are set before grid
            // events fire or the grid is rebound; the OleDb provider is what the "?" positional
            // parameter in the select relies on.
            string strConn = Mimetia.Core.Config.GetConnectionString();
            this.sqldatasource1.ProviderName = "System.Data.OleDb";
            this.sqldatasource1.ConnectionString = strConn;
        }

        protected void gridview2_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            this.lblMsg.Text = "";
            // Convert.ToString turns a null new value into "", so IsNullOrEmpty catches both
            // missing and blank names; setting e.Cancel stops the data source from running its
            // update command.
            if (string.IsNullOrEmpty(Convert.ToString(e.NewValues["typevalue"])))
            {
                this.lblMsg.Text = "类型名称不能为空！";
                e.Cancel = true;
                return;
            }

            string sOrderID = Convert.ToString(e.NewValues["orderid"]);
            if (string.IsNullOrEmpty(sOrderID))
            {
                this.lblMsg.Text = "排序ID不能为空！";
                e.Cancel = true;
                return;
            }

            if (!Public.IsInt(sOrderID))
            {
                this.lblMsg.Text = "排序ID只能为数字！";
                e.Cancel = true;
                return;
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            this.lblMsg.Text = "";

            if (this.Page.IsValid)
            {
                string DicType = droptype.SelectedValue;
                // "-1" is the value treated as no type chosen; the same value hides the add panel
                // in droptype_SelectedIndexChanged.
                if (DicType == "-1")
                {
                    this.lblMsg.Text = "请选择类型!";
                    return;
                }

                if (!Public.IsInt(this.txtOrderID.Text))
                {
                    this.lblMsg.Text = "排序ID必须是数字!";
                    return;
                }
 
                int OrderID;
                // Convert.ToInt32 throws for text outside Int32 range, e.g. "99999999999"; the
                // catch reports any conversion failure as out of range.
                try
                {
                    OrderID = Convert.ToInt32(txtOrderID.Text);
                }
                catch
                {
                    this.lblMsg.Text = "排序ID超出整形数字范围！";
                    return;
                }

                int i;
                try
                {
                    // The name passes through Public.CheckStrInput before insertion. A result of
                    // -1 is reported as a duplicate and a positive result as success. With 0 or
                    // any other negative result lblMsg stays empty, and the code still goes on to
                    // rebind.
                    i = HouseDict.AddHouseDict(DicType, Public.CheckStrInput(this.txtName.Text), OrderID);
                    if (i == -1)
                    {
                        this.lblMsg.Text = "错误,该类别已存在!";
                        return;
                    }
                    if (i > 0)
                    {
                        this.lblMsg.Text = "新增成功!";
                        txtName.Text = "";
                        txtOrderID.Text = "";
                    }
                }
                catch (Exception ex)
                {
                    this.lblMsg.Text = "错误，" + ex.Message + "！";
                    return;
                }
                Response.Write(this.sqldatasource1.SelectCommand.ToString());

              // Re-targets the grid at the type just added to, ordered by orderid, so the new
              // entry appears; clearing the parameters first leaves exactly one value for the
              // single "?" placeholder.
              this.sqldatasource1.SelectCommand = "select id, typeid, typevalue,orderid from housedict where typeid=? order by orderid asc";
              this.sqldatasource1.SelectParameters.Clear();
              this.sqldatasource1.SelectParameters.Add("typeid", DicType);
               this.sqldatasource1.DataBind();
            }
        }
        protected void droptype_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblMsg.Text = "";
            // The add panel is visible only while a real type is selected.
            if (droptype.SelectedValue != "-1")
            {
                panAddType.Visible = true;
            }
            else
            {
                panAddType.Visible = false;
            }
        }
       
    }
}
