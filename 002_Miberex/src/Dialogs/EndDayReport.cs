/*
 * Lets the clerk choose a day and previews that day's end-of-day report. The date picks the file
 * name, LastTransaction loads the file into a DataSet, and a DevExpress report built from it opens
 * in a maximized preview window. A null DataSet is shown as an unexpected error, and any exception
 * is only logged.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace Miberex
{
    /// <summary>
    /// End-of-day report dialog: the clerk picks a day, its file
    /// TransFilesPath\EndDayReports\ddMMyyyy.xml is loaded with LastTransaction and previewed as
    /// Reports.EndDayReport. A day without a file gets an empty file and an empty report, as
    /// LoadEndDayReportFile does.
    /// </summary>
    public class EndDayReport : DevExpress.XtraEditors.XtraForm
    {
        private LabelControl lblDate;
        private DateTimePicker dtpDate;
        private SimpleButton btnShow;
        private SimpleButton btnClose;

        private GlobalObject _Global = GlobalObject.GetInstance();

        public EndDayReport()
        {
            InitializeComponent();
            this.Text = _Global.lang.GetString("enddayreport");
            lblDate.Text = _Global.lang.GetString("date");
            btnShow.Text = _Global.lang.GetString("enddayreport");
            btnClose.Text = _Global.lang.GetString("exit");
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // Date drops the time of day that the picker also carries, so the report receives
                // midnight of the chosen day.
                DateTime reportDate = dtpDate.Value.Date;
                // The same file name SaveLastTransactionToEndDayReport gives the day.
                DataSet ds = new LastTransaction().LoadEndDayReportFile(reportDate.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture) + ".xml");
                if (ds == null)
                {
                    XtraMessageBox.Show(_Global.lang.GetString("unexpectederror"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Reports.EndDayReport rep = new Reports.EndDayReport(ds, reportDate);
                ReportPrintTool pt = new ReportPrintTool(rep);
                // ShowPreview opens the preview without waiting for it to close, so its form can
                // be maximized right after.
                pt.ShowPreview();
                pt.PreviewForm.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "btnShow_Click");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblDate = new LabelControl();
            this.dtpDate = new DateTimePicker();
            this.btnShow = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.lblDate.Location = new Point(20, 22);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(100, 20);
            this.dtpDate.Format = DateTimePickerFormat.Custom;
            this.dtpDate.CustomFormat = "dd/MM/yyyy";
            this.dtpDate.Location = new Point(130, 20);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(150, 22);
            this.btnShow.Location = new Point(20, 60);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(125, 32);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.btnClose.Location = new Point(155, 60);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(125, 32);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(300, 110);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "EndDayReport";
            this.ResumeLayout(false);
        }
    }
}
