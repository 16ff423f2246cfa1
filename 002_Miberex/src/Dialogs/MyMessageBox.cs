/*
 * Shows a fixed-size modal question with the text, a bold line holding the localized
 * authorization-number label and the number, and two localized buttons. Each button's Click
 * handler only sets DialogResult. In WinForms that closes a form shown with ShowDialog and makes
 * ShowDialog return the value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Miberex
{
    /// <summary>
    /// Yes/No question asked after an authorized purchase. It repeats the authorization number
    /// under the question, and ShowDialog returns DialogResult.Yes or DialogResult.No
    /// (Cancel when the window is closed otherwise, which the caller treats as No).
    /// </summary>
    public class MyMessageBox : DevExpress.XtraEditors.XtraForm
    {
        private LabelControl lblText;
        private LabelControl lblAuthorizationNumber;
        private SimpleButton btnYes;
        private SimpleButton btnNo;

        private GlobalObject _Global = GlobalObject.GetInstance();

        public MyMessageBox(string text, string caption, string authorizationNumber)
        {
            InitializeComponent();
            this.Text = caption;
            lblText.Text = text;
            // The line is built as the localized label, a colon and a space, then the number. An
            // empty number still shows the label and colon.
            lblAuthorizationNumber.Text = _Global.lang.GetString("authorizationnumber") + ": " + authorizationNumber;
            btnYes.Text = _Global.lang.GetString("yes");
            btnNo.Text = _Global.lang.GetString("no");
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        private void InitializeComponent()
        {
            this.lblText = new LabelControl();
            this.lblAuthorizationNumber = new LabelControl();
            this.btnYes = new SimpleButton();
            this.btnNo = new SimpleButton();
            this.SuspendLayout();
            this.lblText.Location = new Point(20, 20);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(360, 40);
            this.lblAuthorizationNumber.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblAuthorizationNumber.Location = new Point(20, 65);
            this.lblAuthorizationNumber.Name = "lblAuthorizationNumber";
            this.lblAuthorizationNumber.Size = new Size(360, 20);
            this.btnYes.Location = new Point(125, 100);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(120, 32);
            this.btnYes.Click += new EventHandler(this.btnYes_Click);
            this.btnNo.Location = new Point(260, 100);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(120, 32);
            this.btnNo.Click += new EventHandler(this.btnNo_Click);
            this.ClientSize = new Size(400, 150);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblAuthorizationNumber);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "MyMessageBox";
            this.ResumeLayout(false);
        }
    }
}
