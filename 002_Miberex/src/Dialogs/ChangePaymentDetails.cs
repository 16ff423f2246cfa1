/*
 * Lets the clerk look up an authorized purchase, edit its payment rows in a grid and send back
 * only what changed. Get details parses the number, fetches the rows, fixes them as the baseline
 * with AcceptChanges and opens only the permitted columns. Update compares each modified row's
 * current and original values, sends them in the two batch calls and reports per-payment failures.
 * The fetched table and authorization code are shared between the two handlers, and Update stays
 * disabled until a fetch succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SydaTix.proxy;

namespace Miberex
{
    /// <summary>
    /// Updates the payments of an authorized purchase through the transaction web service: the
    /// purchase's payments are fetched by authorization number (Get_Purchase_Payments_Details_SE),
    /// edited in the grid, and the changed cheque numbers (Set_Update_Number_CheckList_SE) and due
    /// dates (Set_Update_Due_Date_Posponed_Purchase_List) are sent back. Which of the two may be
    /// edited follows ErnParameters.AllowedCheckChanges: 1 cheque numbers, 2 due dates, 3 both.
    /// </summary>
    public class ChangePaymentDetails : DevExpress.XtraEditors.XtraForm
    {
        private LabelControl lblAuthorizationNumber;
        private TextEdit txtAuthorizationNumber;
        private SimpleButton btnGetDetails;
        private DataGridView gridPayments;
        private SimpleButton btnUpdate;
        private SimpleButton btnClose;
        private LabelControl lblMessage;

        private Service _proxy;
        private ErnParameters _ep;
        private Language _lang;
        private DataTable _payments;
        /// <summary>
        /// Set by the last Get details, so Update sends changes for the fetched purchase even if
        /// the box now holds another number.
        /// </summary>
        private long _authorizationCode;
        private string _sValue;
        private GlobalObject _Global = GlobalObject.GetInstance();

        /// <summary>
        /// Uses its own service address, parameters and language rather than the global ones, with
        /// a proxy created for each dialog.
        /// </summary>
        public ChangePaymentDetails(string url, ErnParameters ep, string language)
        {
            InitializeComponent();
            _ep = ep;
            _lang = new Language(language);
            _proxy = new Service();
            _proxy.Url = url;
            // The same "RNT;major.minor" value Main sends with its other sValue calls.
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            _sValue = "RNT;" + version.Major + "." + version.Minor;

            this.Text = _lang.GetString("UpdatePurchaseDetails");
            lblAuthorizationNumber.Text = _lang.GetString("authorizationnumber");
            btnGetDetails.Text = _lang.GetString("getdetails");
            btnUpdate.Text = _lang.GetString("update");
            btnClose.Text = _lang.GetString("exit");
        }

        private void btnGetDetails_Click(object sender, EventArgs e)
        {
            // Clearing the previous result first means a failed or rejected lookup leaves nothing
            // that Update could send.
            lblMessage.Text = string.Empty;
            gridPayments.DataSource = null;
            _payments = null;
            btnUpdate.Enabled = false;
            // Empty text, non-digits or a value beyond the long range fail here, and no call is
            // made.
            if (!long.TryParse(txtAuthorizationNumber.Text.Trim(), out _authorizationCode))
            {
                lblMessage.Text = _lang.GetString("illegalauthorizationnumber");
                return;
            }
            try
            {
                string message = string.Empty;
                // A non-numeric retailer id throws in the conversion and ends in the communication
                // error below.
                DataSet ds = _proxy.Get_Purchase_Payments_Details_SE(Convert.ToInt32(_ep.RetailerID), _authorizationCode, ref message, _sValue);
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    lblMessage.Text = message != null && message != string.Empty ? message : _lang.GetString("errorauthorizationnumbernotfound");
                    return;
                }
                _payments = ds.Tables[0];
                // Marks the fetched values as the original version, so afterwards only the clerk's
                // edits make a row Modified.
                _payments.AcceptChanges();
                gridPayments.DataSource = _payments;
                foreach (DataGridViewColumn column in gridPayments.Columns)
                {
                    // The setting is a bit mask: 1 opens only Check_Number, 2 only Due_Date, 3
                    // both, and 0 leaves every column read-only.
                    column.ReadOnly = !((column.DataPropertyName == "Check_Number" && (_ep.AllowedCheckChanges & 1) != 0)
                        || (column.DataPropertyName == "Due_Date" && (_ep.AllowedCheckChanges & 2) != 0));
                }
                btnUpdate.Enabled = true;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "btnGetDetails_Click");
                lblMessage.Text = _lang.GetString("communicationerror");
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited; otherwise its value would not yet be in the
            // DataRow when the rows are scanned.
            gridPayments.EndEdit();
            List<Change_Payment_Detail> checkNumbers = new List<Change_Payment_Detail>();
            List<Due_Date_Postponed_Purchase> dueDates = new List<Due_Date_Postponed_Purchase>();
            try
            {
                int retailerID = Convert.ToInt32(_ep.RetailerID);
                foreach (DataRow row in _payments.Rows)
                {
                    if (row.RowState != DataRowState.Modified)
                        continue;
                    int paymentNumber = Convert.ToInt32(row["Payment_Number"]);
                    // A modified row may have changed only one of the two columns, so each column
                    // is compared with its original separately, and the row may go to one list, to
                    // the other or to both.
                    if (!row["Check_Number", DataRowVersion.Original].Equals(row["Check_Number"]))
                    {
                        checkNumbers.Add(new Change_Payment_Detail { Retailer_ID = retailerID, Authorization_Code = _authorizationCode, Payment_Number = paymentNumber, Check_Number = Convert.ToInt32(row["Check_Number"]) });
                    }
                    if (!row["Due_Date", DataRowVersion.Original].Equals(row["Due_Date"]))
                    {
                        dueDates.Add(new Due_Date_Postponed_Purchase { Retailer_ID = retailerID, Authorization_Code = _authorizationCode, Payment_Number = paymentNumber, Due_Date = Convert.ToDateTime(row["Due_Date"]) });
                    }
                }
                // With nothing changed, no service is called and the message is left as it was.
                if (checkNumbers.Count == 0 && dueDates.Count == 0)
                    return;

                List<Result_Update_Check> results = new List<Result_Update_Check>();
                // Cheque numbers are sent before due dates; if the second call throws, the first
                // call has already returned, and the catch still reports a communication error.
                if (checkNumbers.Count > 0)
                    results.AddRange(_proxy.Set_Update_Number_CheckList_SE(checkNumbers.ToArray(), _sValue));
                if (dueDates.Count > 0)
                    results.AddRange(_proxy.Set_Update_Due_Date_Posponed_Purchase_List(dueDates.ToArray(), _sValue));

                // Each result names its payment; a non-zero code carries the server's reason.
                List<string> errors = new List<string>();
                foreach (Result_Update_Check result in results)
                {
                    if (result.Result_Code != 0)
                        errors.Add(_lang.GetString("paymentnumber") + " " + result.Payment_Number + ": " + result.Result_Message);
                }
                if (errors.Count == 0)
                {
                    // Only a fully successful update makes the new values the baseline; after any
                    // failure the rows stay Modified, so the next Update sends every changed value
                    // again.
                    _payments.AcceptChanges();
                    lblMessage.Text = _lang.GetString("updatedetailsOK");
                }
                else
                {
                    lblMessage.Text = string.Join(Environment.NewLine, errors.ToArray());
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "btnUpdate_Click");
                lblMessage.Text = _lang.GetString("communicationerror");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblAuthorizationNumber = new LabelControl();
            this.txtAuthorizationNumber = new TextEdit();
            this.btnGetDetails = new SimpleButton();
            this.gridPayments = new DataGridView();
            this.btnUpdate = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.lblMessage = new LabelControl();
            this.SuspendLayout();
            this.lblAuthorizationNumber.Location = new Point(20, 22);
            this.lblAuthorizationNumber.Name = "lblAuthorizationNumber";
            this.lblAuthorizationNumber.Size = new Size(140, 20);
            this.txtAuthorizationNumber.Location = new Point(170, 20);
            this.txtAuthorizationNumber.Name = "txtAuthorizationNumber";
            this.txtAuthorizationNumber.Size = new Size(200, 22);
            this.btnGetDetails.Location = new Point(385, 15);
            this.btnGetDetails.Name = "btnGetDetails";
            this.btnGetDetails.Size = new Size(125, 32);
            this.btnGetDetails.Click += new EventHandler(this.btnGetDetails_Click);
            this.gridPayments.AllowUserToAddRows = false;
            this.gridPayments.AllowUserToDeleteRows = false;
            this.gridPayments.Location = new Point(20, 60);
            this.gridPayments.Name = "gridPayments";
            this.gridPayments.Size = new Size(490, 220);
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new Point(250, 330);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(125, 32);
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnClose.Location = new Point(385, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(125, 32);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.lblMessage.Location = new Point(20, 290);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(490, 35);
            this.ClientSize = new Size(530, 380);
            this.Controls.Add(this.lblAuthorizationNumber);
            this.Controls.Add(this.txtAuthorizationNumber);
            this.Controls.Add(this.btnGetDetails);
            this.Controls.Add(this.gridPayments);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ChangePaymentDetails";
            this.ResumeLayout(false);
        }
    }
}
