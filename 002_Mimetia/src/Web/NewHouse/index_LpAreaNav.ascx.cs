/*
 * Shows every area returned by Area.GetAllAreaList in DataList1, laid out in as many columns as
 * the public ColNum string gives.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Mimetia.Core;

namespace Mimetia.Web.NewHouse {
    public class Index_LpAreaNav : System.Web.UI.UserControl {
        public string ColNum;
        protected DataList DataList1;

        protected void Page_Load(object sender, EventArgs e) {
            int ListColNum;
            // Null or empty ColNum gives 3 columns and "4" gives 4; a non-numeric value makes
            // Convert.ToInt32 throw.
            if (string.IsNullOrEmpty(ColNum)) {
                ListColNum = 3;
            } else {
                ListColNum = Convert.ToInt32(ColNum);
            }
            DataList1.RepeatColumns = ListColNum;
            DataList1.DataSource = Mimetia.Core.Area.GetAllAreaList();
            DataList1.DataBind();
        }

        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent() {
        }
    }
}
