/*
 * Shows one day's purchases in a read-only grid. The constructor and every date change call
 * LoadDay, which builds a new all-string table from that day's XML files, binds it to the grid and
 * sets localized column headers. Nothing is kept between loads: each call replaces the grid's data
 * source, so changing the date always rereads the disk.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Miberex
{
    /// <summary>
    /// Lists the purchases of one day, read from the files SaveTransactionToHistory writes under
    /// TransFilesPath\Transactions_History\ddMMyyyy\ (one LastTransaction data set per purchase).
    /// </summary>
    public class TransactionsHistory : DevExpress.XtraEditors.XtraForm
    {
        private LabelControl lblDate;
        private DateTimePicker dtpDate;
        private DataGridView gridPurchases;
        private SimpleButton btnClose;

        private GlobalObject _Global = GlobalObject.GetInstance();

        public TransactionsHistory()
        {
            InitializeComponent();
            this.Text = _Global.lang.GetString("historypurchases");
            lblDate.Text = _Global.lang.GetString("date");
            btnClose.Text = _Global.lang.GetString("exit");
            // The first load uses the picker's starting value, which for a new DateTimePicker is
            // the current date. Later loads come from dtpDate_ValueChanged.
            LoadDay(dtpDate.Value);
        }

        /// <summary>
        /// One grid row per history file of the day, taken from the file's LastTransaction row, in
        /// file (sequence) order.
        /// </summary>
        private void LoadDay(DateTime day)
        {
            // Every column is a string, so any stored value can be copied with ToString and no
            // type checks. The column order here must match captionKeys below, entry for entry.
            DataTable purchases = new DataTable("Purchases");
            purchases.Columns.Add("TransactionDate", typeof(string));
            purchases.Columns.Add("AuthorizationNumber", typeof(string));
            purchases.Columns.Add("PurchaseType", typeof(string));
            purchases.Columns.Add("TotalAmount", typeof(string));
            purchases.Columns.Add("NumberOfPayments", typeof(string));
            purchases.Columns.Add("IdentityNumber", typeof(string));
            purchases.Columns.Add("IsCanceled", typeof(string));
            try
            {
                ErnParameters ep = new ErnParameters();
                // The folder SaveTransactionToHistory writes to, with the system's separator so it
                // is found under Mono as well.
                string dayPath = Path.Combine(ep.TransFilesPath + "Transactions_History", day.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
                if (Directory.Exists(dayPath))
                {
                    string[] files = Directory.GetFiles(dayPath, "*.xml");
                    // The files are sorted by name before they are read, so the grid rows follow
                    // the file names and not the order the file system returns them in.
                    Array.Sort(files);
                    foreach (string file in files)
                    {
                        DataSet ds = new DataSet();
                        ds.ReadXml(file, XmlReadMode.ReadSchema);
                        // A file with no LastTransaction table, or with an empty one, is skipped
                        // instead of adding a blank row. Only row 0 of the table is used.
                        if (ds.Tables["LastTransaction"] == null || ds.Tables["LastTransaction"].Rows.Count == 0)
                            continue;
                        DataRow row = ds.Tables["LastTransaction"].Rows[0];
                        DataRow purchase = purchases.NewRow();
                        foreach (DataColumn column in purchases.Columns)
                        {
                            // Only columns the file actually has are copied. Missing ones stay
                            // null in the grid row, so older files with fewer fields still load.
                            if (row.Table.Columns.Contains(column.ColumnName))
                                purchase[column.ColumnName] = row[column.ColumnName].ToString();
                        }
                        purchases.Rows.Add(purchase);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading, such as malformed XML or an unreadable folder, ends
                // the loop for the rest of the files. Rows added before the failure are kept, and
                // the grid is still bound below with them.
                _Global.logger.WriteLog(ex, "", "TransactionsHistory.LoadDay");
            }
            gridPurchases.DataSource = purchases;
            // The key is found from the column's position in purchases. For example, IsCanceled is
            // column 6 and gets the "canceled" caption. A new column needs a key at the same
            // position.
            string[] captionKeys = { "date", "authorizationnumber", "service", "purchasesum", "paymentsnumber", "identity", "canceled" };
            foreach (DataGridViewColumn column in gridPurchases.Columns)
            {
                column.HeaderText = _Global.lang.GetString(captionKeys[purchases.Columns.IndexOf(column.DataPropertyName)]);
            }
        }

        /// <summary>
        /// Every date change rereads the files of the chosen day from disk.
        /// </summary>
        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            LoadDay(dtpDate.Value);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblDate = new LabelControl();
            this.dtpDate = new DateTimePicker();
            this.gridPurchases = new DataGridView();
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
            this.dtpDate.ValueChanged += new EventHandler(this.dtpDate_ValueChanged);
            this.gridPurchases.AllowUserToAddRows = false;
            this.gridPurchases.AllowUserToDeleteRows = false;
            this.gridPurchases.Location = new Point(20, 55);
            this.gridPurchases.Name = "gridPurchases";
            this.gridPurchases.ReadOnly = true;
            this.gridPurchases.Size = new Size(710, 300);
            this.btnClose.Location = new Point(605, 365);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(125, 32);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(750, 410);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.gridPurchases);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "TransactionsHistory";
            this.ResumeLayout(false);
        }
    }
}
