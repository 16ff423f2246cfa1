/*
 * Shows one authorization number passed in by the caller, under a caption, and closes on its
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Miberex
{
    /// <summary>
    /// Shows the authorization number of the last purchase authorized in this run (F7 on Main).
    /// The number sits in a text box so the clerk can copy it.
    /// </summary>
    public class LastAUTHNumber : DevExpress.XtraEditors.XtraForm
    {
        private LabelControl lblAuthorizationNumber;
        private TextEdit txtAuthorizationNumber;
        private SimpleButton btnClose;

        private GlobalObject _Global = GlobalObject.GetInstance();

        public LastAUTHNumber(string authorizationNumber)
        {
            InitializeComponent();
            this.Text = _Global.lang.GetString("authorizationnumber");
            lblAuthorizationNumber.Text = _Global.lang.GetString("authorizationnumber");
            // The text is shown exactly as passed; nothing typed into the box is read back.
            txtAuthorizationNumber.Text = authorizationNumber;
            btnClose.Text = _Global.lang.GetString("exit");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fixed-size dialog centered on its parent; the number uses a 14-point bold font so it
        /// stands out.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAuthorizationNumber = new LabelControl();
            this.txtAuthorizationNumber = new TextEdit();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.lblAuthorizationNumber.Location = new Point(20, 20);
            this.lblAuthorizationNumber.Name = "lblAuthorizationNumber";
            this.lblAuthorizationNumber.Size = new Size(300, 20);
            this.txtAuthorizationNumber.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.txtAuthorizationNumber.Location = new Point(20, 45);
            this.txtAuthorizationNumber.Name = "txtAuthorizationNumber";
            this.txtAuthorizationNumber.Size = new Size(300, 30);
            this.btnClose.Location = new Point(195, 90);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(125, 32);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(340, 140);
            this.Controls.Add(this.lblAuthorizationNumber);
            this.Controls.Add(this.txtAuthorizationNumber);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "LastAUTHNumber";
            this.ResumeLayout(false);
        }
    }
}
