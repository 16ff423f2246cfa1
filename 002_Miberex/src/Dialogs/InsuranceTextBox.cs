/*
 * Shows the purchase's customer number, order number, identity, authorization number, sum and
 * number of payments, one per line, and closes on its only button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Miberex
{
    /// <summary>
    /// Shown after an authorized purchase when the customer number field is in use (ERP
    /// "סיבל"). It lists the purchase details in a read-only text box, selected, so the clerk can
    /// copy them into the customer's file before the report opens.
    /// </summary>
    public class InsuranceTextBox : DevExpress.XtraEditors.XtraForm
    {
        private TextBox txtDetails;
        private SimpleButton btnClose;

        private GlobalObject _Global = GlobalObject.GetInstance();

        public InsuranceTextBox(SydaTix.Transaction t)
        {
            InitializeComponent();
            this.Text = _Global.lang.GetString("purchasedetails");
            btnClose.Text = _Global.lang.GetString("_continue");
            // Each line is a localized caption followed by the value; the sum uses two decimals
            // and the current culture's group separator, so 1234.5 becomes 1,234.50 under an
            // English culture.
            txtDetails.Text = string.Join(Environment.NewLine, new string[] {
                _Global.lang.GetString("CustomerNumber") + ": " + t.CustomerNumber,
                _Global.lang.GetString("ordernumber") + ": " + t.ErpID,
                _Global.lang.GetString("identity") + ": " + t.CustId,
                _Global.lang.GetString("authorizationnumber") + ": " + t.AuthorizationNumber,
                _Global.lang.GetString("purchasesum") + ": " + t.TotalSum.ToString("#,0.00"),
                _Global.lang.GetString("paymentsnumber") + ": " + t.NumberOfPayments });
            // Selecting everything lets a single copy command take the whole text.
            txtDetails.SelectAll();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.txtDetails = new TextBox();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.txtDetails.Location = new Point(20, 20);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.Size = new Size(360, 120);
            this.btnClose.Location = new Point(255, 155);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(125, 32);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(400, 205);
            this.Controls.Add(this.txtDetails);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "InsuranceTextBox";
            this.ResumeLayout(false);
        }
    }
}
