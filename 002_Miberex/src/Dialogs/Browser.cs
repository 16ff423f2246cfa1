/*
 * Opens a resizable window with an address box, a go button and an embedded WebBrowser that loads
 * whatever address the user typed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Miberex
{
    /// <summary>
    /// Plain web browser window for the interactive site, opened by barInteractiveSite_ItemClick
    /// (no ribbon item is wired to it). The program names no site address, so the user types it.
    /// </summary>
    public class Browser : DevExpress.XtraEditors.XtraForm
    {
        private TextEdit txtAddress;
        private SimpleButton btnGo;
        private WebBrowser webBrowser;

        private GlobalObject _Global = GlobalObject.GetInstance();

        public Browser()
        {
            InitializeComponent();
            this.Text = _Global.lang.GetString("visiternsite");
            btnGo.Text = _Global.lang.GetString("_continue");
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                // Surrounding spaces are trimmed first; an exception from Navigate is only logged,
                // and nothing is shown to the user.
                webBrowser.Navigate(txtAddress.Text.Trim());
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "btnGo_Click");
            }
        }

        /// <summary>
        /// The browser is anchored on all four sides, so it grows with the window while the address
        /// row keeps its place.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtAddress = new TextEdit();
            this.btnGo = new SimpleButton();
            this.webBrowser = new WebBrowser();
            this.SuspendLayout();
            this.txtAddress.Location = new Point(10, 12);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(630, 22);
            this.btnGo.Location = new Point(650, 7);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new Size(125, 32);
            this.btnGo.Click += new EventHandler(this.btnGo_Click);
            this.webBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.webBrowser.Location = new Point(10, 45);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new Size(765, 505);
            this.ClientSize = new Size(785, 560);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.webBrowser);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Browser";
            this.ResumeLayout(false);
        }
    }
}
