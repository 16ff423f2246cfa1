/*
 * Shows the localized program name and the version string its caller passes in, and closes on
 * Continue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Miberex
{
    /// <summary>
    /// Start screen shown modally by the Main constructor on the first load. It shows the program
    /// name and version and stays until the user closes it.
    /// </summary>
    public class Intro : DevExpress.XtraEditors.XtraForm
    {
        private LabelControl lblProgramName;
        private LabelControl lblVersion;
        private SimpleButton btnContinue;

        private GlobalObject _Global = GlobalObject.GetInstance();

        public Intro(string version)
        {
            InitializeComponent();
            this.Text = _Global.lang.GetString("miberex");
            lblProgramName.Text = _Global.lang.GetString("MiberexCRM");
            // The version is shown exactly as given; this form reads no assembly version itself.
            lblVersion.Text = _Global.lang.GetString("currentversion") + ": " + version;
            btnContinue.Text = _Global.lang.GetString("_continue");
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lays out a fixed dialog centered on the screen rather than on a parent, with the program
        /// name in a larger bold font.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProgramName = new LabelControl();
            this.lblVersion = new LabelControl();
            this.btnContinue = new SimpleButton();
            this.SuspendLayout();
            this.lblProgramName.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.lblProgramName.Location = new Point(20, 20);
            this.lblProgramName.Name = "lblProgramName";
            this.lblProgramName.Size = new Size(360, 30);
            this.lblVersion.Location = new Point(20, 60);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(360, 20);
            this.btnContinue.Location = new Point(255, 100);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new Size(125, 32);
            this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
            this.ClientSize = new Size(400, 150);
            this.Controls.Add(this.lblProgramName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnContinue);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "Intro";
            this.ResumeLayout(false);
        }
    }
}
