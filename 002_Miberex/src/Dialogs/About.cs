/*
 * Builds a fixed-size dialog that shows the localized program name, the running assembly's version
 * and the retailer's id, name, address with city, and phone read from ErnParameters. The labels
 * are laid out in code by NewLabel and filled in the constructor. A failure while reading the
 * retailer details is only logged: those four labels stay blank and the dialog still opens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Miberex
{
    /// <summary>
    /// Program name and version, and the retailer details from the parameters file.
    /// </summary>
    public class About : DevExpress.XtraEditors.XtraForm
    {
        private LabelControl lblProgramName;
        private LabelControl lblVersion;
        private LabelControl lblRetailerDetails;
        private LabelControl lblRetailerID;
        private LabelControl lblRetailerName;
        private LabelControl lblRetailerAddress;
        private LabelControl lblRetailerPhone;
        private SimpleButton btnClose;

        private GlobalObject _Global = GlobalObject.GetInstance();

        public About()
        {
            InitializeComponent();
            this.Text = _Global.lang.GetString("about");
            lblProgramName.Text = _Global.lang.GetString("MiberexCRM");
            // The same four-part assembly version Main keeps in _version.
            lblVersion.Text = _Global.lang.GetString("currentversion") + ": " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lblRetailerDetails.Text = _Global.lang.GetString("retailerdetails");
            btnClose.Text = _Global.lang.GetString("exit");
            // Only the retailer block is guarded, so the program name and version are already set
            // if ErnParameters throws.
            try
            {
                ErnParameters ep = new ErnParameters();
                lblRetailerID.Text = _Global.lang.GetString("retailerid") + ": " + ep.RetailerID;
                lblRetailerName.Text = ep.Name;
                lblRetailerAddress.Text = ep.Address + ", " + ep.City;
                lblRetailerPhone.Text = _Global.lang.GetString("phone") + " " + ep.Phone;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "About");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Places each label at the same left edge (20) and width (360), so only the vertical
        /// offset varies, and adds it to the form as soon as it is made.
        /// </summary>
        private LabelControl NewLabel(string name, int top)
        {
            LabelControl label = new LabelControl();
            label.Location = new Point(20, top);
            label.Name = name;
            label.Size = new Size(360, 20);
            this.Controls.Add(label);
            return label;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblProgramName = NewLabel("lblProgramName", 20);
            this.lblProgramName.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblVersion = NewLabel("lblVersion", 50);
            this.lblRetailerDetails = NewLabel("lblRetailerDetails", 90);
            this.lblRetailerDetails.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblRetailerID = NewLabel("lblRetailerID", 115);
            this.lblRetailerName = NewLabel("lblRetailerName", 140);
            this.lblRetailerAddress = NewLabel("lblRetailerAddress", 165);
            this.lblRetailerPhone = NewLabel("lblRetailerPhone", 190);
            this.btnClose = new SimpleButton();
            this.btnClose.Location = new Point(255, 225);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(125, 32);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnClose);
            this.ClientSize = new Size(400, 275);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "About";
            this.ResumeLayout(false);
        }
    }
}
