using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Miberex
{
    /// <summary>
    /// The agents ("סוכנים") window opened by barButtonItem1_ItemClick; no ribbon item is wired to
    /// it. Nothing in the program names where the agents' details come from, so it holds only its
    /// caption and a close button.
    /// </summary>
    public class Agents : DevExpress.XtraEditors.XtraForm
    {
        private SimpleButton btnClose;

        private GlobalObject _Global = GlobalObject.GetInstance();

        public Agents()
        {
            InitializeComponent();
            this.Text = _Global.lang.GetString("agents");
            btnClose.Text = _Global.lang.GetString("exit");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.btnClose.Location = new Point(255, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(125, 32);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(400, 150);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Agents";
            this.ResumeLayout(false);
        }
    }
}
