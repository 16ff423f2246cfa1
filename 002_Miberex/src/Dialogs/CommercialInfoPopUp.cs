using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Miberex
{
    /// <summary>
    /// Shown when the clerk picks a purchase type the retailer is not signed up for. The text is
    /// the message "CommercialInfo" + purchase type (for example "CommercialInfoHok"), which
    /// tells the retailer how to join the service.
    /// </summary>
    public class CommercialInfoPopUp : DevExpress.XtraEditors.XtraForm
    {
        private LabelControl lblInfo;
        private SimpleButton btnClose;

        private GlobalObject _Global = GlobalObject.GetInstance();

        public CommercialInfoPopUp(string purchaseType)
        {
            InitializeComponent();
            this.Text = _Global.lang.GetString("MiberexCRM");
            lblInfo.Text = _Global.lang.GetString("CommercialInfo" + purchaseType);
            btnClose.Text = _Global.lang.GetString("exit");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new LabelControl();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.lblInfo.Font = new Font("Tahoma", 10F);
            this.lblInfo.Location = new Point(20, 20);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(410, 100);
            this.btnClose.Location = new Point(305, 130);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(125, 32);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(450, 180);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommercialInfoPopUp";
            this.ResumeLayout(false);
        }
    }
}
