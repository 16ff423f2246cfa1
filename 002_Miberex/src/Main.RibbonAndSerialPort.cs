/*
 * Handles the main purchase screen's user events: field validation through dxValidationProvider1,
 * ribbon commands for clearing, refreshing, reports, language and skin, key filters for order and
 * customer numbers, and relabelling for check or Hok purchases. It also drives a serial check
 * reader. port_DataReceived adds text to the shared _SerialPortString buffer on the port's thread,
 * then hands it to the UI thread through SerialPortThreadInvoker. SerialPortDataReceived splits
 * that buffer into bank, branch, account and check number fields. The port settings come from lp,
 * and the port is only reopened by barClearScreen_ItemClick after barRefresh_ItemClick has closed
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.IO.Ports;
using SydaTix;
using System.Net.Mail;
using DevExpress.Office.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraPrinting.Preview;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider.Localization;


namespace Miberex
{
    /// <summary>
    /// Main from that includes all Miberex logic
    /// </summary>
    public partial class Main : DevExpress.XtraEditors.XtraForm, IForm
    {
        #region ValidateEventHandlers

        private void txtPhoneNumberShadow_Validating(object sender, CancelEventArgs e)
        {
            // Empty text is skipped, so leaving a blank field raises no error here. Otherwise
            // SetValidationProvider runs right before Validate, so the check uses the rules as
            // they are set at that moment. The other Validating handlers below follow this same
            // pattern for their own control.
            if (txtPhoneNumberShadow.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtPhoneNumberShadow);
            }

            // Copies the shadow box into txtPhoneNumber on every validation, empty or not, so
            // txtPhoneNumber always ends up holding what was typed in the shadow control.
            txtPhoneNumber.Text = txtPhoneNumberShadow.Text;
        }

        private void txtPhoneNumber_Validating(object sender, CancelEventArgs e)
        {
            if (txtPhoneNumber.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtPhoneNumber);
            }
        }

        private void cmbDateShadow_Validating(object sender, CancelEventArgs e)
        {
            if (cmbDateShadow.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(cmbDateShadow);
            }
        }

        private void txtCarNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab reaches this handler because txtCarNumber_PreviewKeyDown marks every key as an
            // input key. Enter or Tab then moves to the first-name field when its panel is shown,
            // and otherwise straight to the send button.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                if (pnlCustomerFirstName.Visible)
                {
                    txtCustomerFirstName.Focus();
                }
                else
                {
                    btnSendTransaction.Focus();
                }
            }
        }

        private void gridView1_InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
        {
            // NoAction stops the grid from showing its own error for a rejected cell. Instead, an
            // error icon with the localized check-number text is attached to the editor that is
            // open.
            e.ExceptionMode = ExceptionMode.NoAction;
            DXErrorProvider errorProvider = new DXErrorProvider();
            errorProvider.SetError(gridView1.ActiveEditor, _Global.lang.GetString("errorchecknumber"), ErrorType.Critical);
        }

        private void gridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Accepts only numeric text in the range 1 to 999999999. "0" and "1000000000" are both
            // marked invalid, and a rejected value leads to gridView1_InvalidValueException above.
            if(!_Global.validation.Global.IsNumeric(e.Value.ToString()))
            {
                e.Valid = false;
            }
            else
            {
                int checkNumber = Convert.ToInt32(e.Value);

                if (checkNumber == 0 || checkNumber > 999999999)
                {
                    e.Valid = false;
                }
            }
        }

        #endregion

        #region MainRegion

        private void Main_KeyDown(object sender, KeyEventArgs e)
        {
            // F7 opens the dialog only after a transaction has stored an authorization number.
            // While that field is still empty, the key does nothing.
            if (e.KeyCode == Keys.F7 && _lastTransactionAuthorizationNumber != string.Empty)
            {
                LastAUTHNumber lastAUTHNumber = new LastAUTHNumber(_lastTransactionAuthorizationNumber);
                lastAUTHNumber.ShowDialog();
            }
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing is cancelled and routed to barExit_ItemClick, which ends the whole
                // process with Environment.Exit(0). Closing the window therefore takes the same
                // exit path as the ribbon's exit item.
                e.Cancel = true;

                barExit_ItemClick(null, null);
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "Main_FormClosing");
            }
        }

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == gridView1.Columns["CheckNumber"])
            {
                // Writes the edited check number straight into the transaction's payment list,
                // using the grid row handle as the index, so grid rows and t.Payments entries must
                // stay in the same order. The value has already been limited to 1..999999999 by
                // gridView1_ValidatingEditor.
                t.Payments[e.RowHandle].CheckNumber = Convert.ToInt32(e.Value);
            }
        }

        private void barExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "barExit_ItemClick");
                Environment.Exit(0);
            }

        }

        private void barClearScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The ribbon is re-enabled first. A CheckReader above zero is the number of the
                // reader's COM port, and InitSerialPort opens it again here; barRefresh_ItemClick
                // only closes the port.
                ribbonControl1.Enabled = true;

                if (Convert.ToInt32(lp.CheckReader) > 0)
                {
                    InitSerialPort();
                }
                // The transaction type is set to CancelTransaction before CancelPurchase and
                // ClearScreen run.
                _transactionType = TransactionType.CancelTransaction;
                CancelPurchase();
                ClearScreen();

                // The invalid controls are first copied into an array, so RemoveControlError works
                // through a snapshot rather than through the collection it changes. The same step
                // appears in barCancelPurchase_ItemClick and btnUpdatePurchase_ItemClick.
                Control[] invalidControls = new Control[dxValidationProvider1.GetInvalidControls().Count];
                dxValidationProvider1.GetInvalidControls().CopyTo(invalidControls, 0);
                foreach (Control invalidControl in invalidControls)
                {
                    dxValidationProvider1.RemoveControlError(invalidControl);
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "barClearScreen_ItemClick");
            }
        }

        private void barLastReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DataSet ds = null;
                string purchaseType = "";
                // LastTransaction is created on first use and kept in lt for later calls.
                if (lt == null)
                {
                    lt = new LastTransaction(true);
                }
                ds = lt.LoadFile();
                // Nothing is shown when the saved file gives no dataset, no tables or no rows in
                // its first table.
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                // Files without a PurchaseType column leave purchaseType empty, which falls
                // through to the standard purchase report. The row is read from the table named
                // LastTransaction; if no table has that name, the exception is logged by the catch
                // below.
                if (ds.Tables["LastTransaction"].Rows[0].Table.Columns.Contains("PurchaseType"))
                {
                    purchaseType = ds.Tables["LastTransaction"].Rows[0]["PurchaseType"].ToString();
                }
                 
                 XtraReport rep =null;
                // "Hok" and "HokClearing" both use the Hok report. Any other value, empty
                // included, uses PurchaseTransactionReport.
                if (purchaseType == "Hok" || purchaseType == "HokClearing")
                {
                rep = new Miberex.Reports.HokPurchaseTransactionReport(ds, _Global);
                }
                else
                {
                rep = new Miberex.Reports.PurchaseTransactionReport(ds, _Global);
                 }

                rep.DataSource = ds;
                ReportPrintTool pt = new ReportPrintTool(rep);
                pt.ShowPreview();
                // The window state is set after ShowPreview, once the preview form exists.
                pt.PreviewForm.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "barLastReport_ItemClick");
            }

        }

        private void barEndDayReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                EndDayReport rep = new EndDayReport();
                rep.ShowDialog();
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "barEndDayReport_ItemClick");
            }

        }

        private void about_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                About ab = new About();
                ab.ShowDialog();
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "about_ItemClick");
            }

        }




        private void updateParameters_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The screen is cleared and all fields are re-enabled before the question, so the
                // form is editable whether or not the user agrees to update. After that, a pending
                // cancel is finished, the validation rules are set again and barRefresh_ItemClick
                // reloads the defaults.
                ClearScreen();

                groupPurchaseDetails.Enabled = true;

                EnableAllFields(true);

                if (XtraMessageBox.Show(
                            _Global.lang.GetString("parameterupdatenow"),
                            _Global.lang.GetString("updateparameters"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                            == System.Windows.Forms.DialogResult.Yes)
                {
                    UpdateParameters();
                }

                if (_transactionType == TransactionType.CancelTransaction)
                {
                    barCancelPurchase_ItemClick(null, null);
                }

                SetValidationProvider();

                barRefresh_ItemClick(null, null);

            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "updateParameters_ItemClick");
            }
        }

        private void configParameters_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClearScreen();
            try
            {
                Login login = new Login();
                login.ShowDialog();
                System.Windows.Forms.Form.ActiveForm.Visible = true;
                // The transaction object is created only when none exists yet, from the web
                // service URL and the environment setting.
                if (t == null)
                {
                    t = new SydaTix.Transaction(_webServiceUrl, _Global.Environment);
                }

                SetValidationProvider();

            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "configParameters_ItemClick");
            }
        }

        private void barCancelPurchase_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The status message is cleared first, then the screen and the validation errors, and
            // CancelPurchase runs last.
            SetMessage(MessageTypes.None, "");
            try
            {
                ClearScreen();

                Control[] invalidControls = new Control[dxValidationProvider1.GetInvalidControls().Count];
                dxValidationProvider1.GetInvalidControls().CopyTo(invalidControls, 0);
                foreach (Control invalidControl in invalidControls)
                {
                    dxValidationProvider1.RemoveControlError(invalidControl);
                }

                CancelPurchase();

            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "barCancelPurchase_ItemClick");
            }
        }


        private void barRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Only an open port is closed. It stays closed until barClearScreen_ItemClick
                // calls InitSerialPort again, as barLanguage_ListItemClick does right after
                // calling this method.
                if (port != null && port.IsOpen)
                {
                    port.Close();
                }

                // A pending cancel is completed before the screen is cleared and the defaults and
                // validation rules are loaded again.
                if (_transactionType == TransactionType.CancelTransaction)
                {
                    barCancelPurchase_ItemClick(null, null);
                }
                ClearScreen();
                LoadDefaultParameters();
                SetValidationProvider();
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "barRefresh_ItemClick");
            }
        }

        private void barInteractiveSite_ItemClick(object sender, ItemClickEventArgs e)
        {
            Miberex.Browser browser = new Miberex.Browser();
            browser.ShowDialog();
        }

        private void barReportDialog_ItemClick(object sender, ItemClickEventArgs e)
        {
            TransactionsHistory f = new TransactionsHistory();
            f.ShowDialog();
        }

        #endregion

        private void barAutomaticUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateMiberexVersion(false);
        }

        #region Private "methods"

        public static Main GetInstance()
        {
            try
            {
                // Returns the static MainInstance field as it stands.
                return MainInstance;
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Initialize the serial port according to system configuration.
        /// </summary>
        private void InitSerialPort()
        {
            try
            {
                // Builds the port name from the configured reader number, so a CheckReader of 3
                // gives "COM3". Any earlier port is closed and disposed first, so the new object
                // can open the same port name again.
                string comPort = "COM" + lp.CheckReader;

                CloseComPort();

                // The reader is opened at 9600 baud with even parity, seven data bits and one stop
                // bit, and both handlers are attached before Open so no event is missed.
                port = new SerialPort(comPort, 9600, Parity.Even, 7, StopBits.One);
                port.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
                port.ErrorReceived += new SerialErrorReceivedEventHandler(port_ErrorReceived);

                if (!port.IsOpen)
                {
                    // If opening fails, for example because the port is missing or busy, the error
                    // is only logged. The reader then stays silent until the next InitSerialPort.
                    port.Open();
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "InitSerialPort");
            }
        }


        void port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            try
            {
                // This runs on the serial port thread. The partial buffer is dropped, and Invoke
                // carries both the failure message and SerialPortThreadInvoker over to the UI
                // thread, where form controls may be touched.
                _SerialPortString = string.Empty;
                this.Invoke(new MessageDlg(SetMessage), new object[] { MessageTypes.Failed, _Global.lang.GetString("gettingdata") });
                this.Invoke(SerialPortThreadInvoker);
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "port_ErrorReceived");
            }
        }

        void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // This handler runs on a serial port thread. Text keeps adding up in
                // _SerialPortString across events until SerialPortDataReceived clears it.
                _SerialPortString = _SerialPortString + port.ReadExisting();

                switch (lp.CheckReaderType)
                {
                    case "Verifone":

                        // Reader data arrives in chunks, so parsing waits until more than 25
                        // characters and the line's closing carriage return have built up in the
                        // buffer. Magtek data is handed over once its carriage return has come.
                        if (_SerialPortString.Length > 25 && _SerialPortString.Contains("\r"))
                        {
                            // Invoke blocks this serial thread until the UI thread has run the
                            // delegate, so the buffer is handled and cleared before this handler
                            // returns.
                            this.Invoke(this.SerialPortThreadInvoker);
                        }
                        break;
                    case "Magtek":
                        if (_SerialPortString.Contains("\r"))
                            this.Invoke(this.SerialPortThreadInvoker);
                        break;
                    // Any other reader type only keeps adding to the buffer and never hands it on.
                    default:
                        break;
                }


            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "port_DataReceived");
            }
        }

        private void SerialPortDataReceived()
        {
            string[] stringSeparators = null;
            string[] checkData = null;
            string checkNum = null;
            string bank = null;
            string branch = null;
            string account = null;
            string checkType = null;
            string securityDigit = null;

            try
            {
                // Validate first runs the pending validation of the focused control, before the
                // reader's values replace field text.
                this.Validate();
                switch (lp.CheckReaderType)
                {
                    case "Verifone":
                        // Trace with a Verifone record "1234567<12:12345>6789012<\r". Removing
                        // "<\r" and splitting at ':' gives "1234567<12" and "12345>6789012". The
                        // check number is "1234567" and the bank is "12", both taken around '<'.
                        // Before '>', "12345" gives branch "123", check type "4" and security
                        // digit "5". The account is "6789012", after '>'.
                        _SerialPortString = _SerialPortString.Replace("<\r", "");//remove value 13
                        stringSeparators = new string[] { ":" };
                        checkData = _SerialPortString.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
                        checkNum = checkData[0].Split('<')[0];
                        bank = checkData[0].Split('<')[1];
                        branch = checkData[1].Split('>')[0].Substring(0, 3);
                        account = checkData[1].Split('>')[1];
                        checkType = checkData[1].Split('>')[0].Substring(3, 1);
                        securityDigit = checkData[1].Split('>')[0].Substring(4, 1);

                        break;
                    case "Magtek":
                        // The Magtek text is split at every 'A', 'C' or 'E', and empty pieces are
                        // dropped. Piece 0 is the check number, piece 1 the bank and piece 3 the
                        // account. Piece 2 holds the branch in its first three characters, then
                        // the check type and then the security digit. A record with fewer pieces
                        // or a short piece 2 throws and lands in the catch.
                        stringSeparators = new string[] { "A", "C", "E" };
                        checkData = _SerialPortString.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
                        checkNum = checkData[0];
                        bank = checkData[1];
                        branch = checkData[2].Substring(0, 3);
                        account = checkData[3];
                        checkType = checkData[2].Substring(3, 1);
                        securityDigit = checkData[2].Substring(4, 1);
                        break;
                    default:
                        break;
                }

                // A '?' anywhere in the buffer rejects the read: no field changes and an error is
                // shown. Parsing above runs first, so short or malformed data fails there instead
                // and reaches the catch with the same message.
                if (!_SerialPortString.Contains("?"))
                {
                    txtAccount.Text = account;
                    txtBankNumber.Text = bank;
                    txtBranchNumber.Text = branch;
                    txtCheckNumber.Text = checkNum;
                    // Marks the check details as read from the reader instead of typed in. This
                    // comes after the four fields are filled, as their TextChanged handlers reset it.
                    _isSwiped = true;
                    _checkType = checkType;
                    _securityDigit = securityDigit;
                }
                else
                {
                    _SerialPortString = string.Empty;
                    this.SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorgettingdata"));
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "SerialPortDataReceived");
                this.SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorgettingdata"));
            }
            finally
            {
                // The buffer is emptied on every path, whether the read succeeded, held a '?' or
                // threw. The next read therefore starts from fresh text.
                _SerialPortString = string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Closes the serial port and removes it's resources.
        /// </summary>
        public void CloseComPort()
        {
            // Close then Dispose releases the port. The field still refers to the disposed object
            // until InitSerialPort assigns a new one.
            if (port != null)
            {
                port.Close();
                port.Dispose();
            }
        }

        #region ValidationEventHandlers

        private void txtPurchaseSum_Validating(object sender, CancelEventArgs e)
        {
            if (txtPurchaseSum.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtPurchaseSum);
                // Rewrites the text in decimal form, so "0100.50" becomes "100.50".
                // decimal.TryParse uses the current culture; text that is no number stays as
                // typed, marked by the rule.
                decimal sum;
                // Replaces an earlier comment placement; the parse runs after Validate, so the
                // rule judges the text exactly as it was typed.
                if (decimal.TryParse(txtPurchaseSum.Text, out sum))
                    txtPurchaseSum.Text = sum.ToString();
            }
        }

        private void txtBankNumber_Validating(object sender, CancelEventArgs e)
        {
            if (txtBankNumber.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtBankNumber);
            }
        }

        private void txtBranchNumber_Validating(object sender, CancelEventArgs e)
        {
            if (txtBranchNumber.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtBranchNumber);
            }
        }

        private void txtAccount_Validating(object sender, CancelEventArgs e)
        {
            if (txtAccount.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtAccount);
            }
        }

        private void txtCustomerID_Validating(object sender, CancelEventArgs e)
        {
            if (txtCustomerID.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtCustomerID);
            }
        }

        private void txtDate_Validating(object sender, CancelEventArgs e)
        {
            if (txtDate.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtDate);
            }
        }

        private void txtGuarentyID_Validating(object sender, CancelEventArgs e)
        {
            if (txtGuarentyID.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtGuarentyID);
            }
        }

        private void txtCheckSum_Validating(object sender, CancelEventArgs e)
        {
            if (txtCheckSum.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtCheckSum);
            }
        }

        private void txtCheckNumber_Validating(object sender, CancelEventArgs e)
        {
            if (txtCheckNumber.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtCheckNumber);
            }
        }


        #endregion

        private void txtCustomerID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marks every key, Tab and arrows included, as an input key. The key then reaches the
            // control's KeyDown handler instead of being used to move focus; the same holds for
            // the two handlers below.
            e.IsInputKey = true;
        }

        private void txtCarNumber_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        private void txtGuarentyID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        private void barLanguage_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            try
            {
                // This local LocalParams hides the form's lp field. The chosen language is saved
                // to file before the refresh runs.
                LocalParams lp = new LocalParams();
                // Menu index 0 gives "he-IL", 1 "en-GB", 2 "ru-RU" and 3 "ar-EG". Any other index
                // falls back to "he-IL".
                switch (e.Index)
                {
                    case 0:
                        lp.Language = "he-IL";
                        break;
                    case 1:
                        lp.Language = "en-GB";
                        break;
                    case 2:
                        lp.Language = "ru-RU";
                        break;
                    case 3:
                        lp.Language = "ar-EG";
                        break;
                    default:
                        lp.Language = "he-IL";
                        break;
                }

                lp.SaveToFile();
                barLanguage.Caption = barLanguage.Strings[e.Index];
                // The order matters for the reader. The refresh closes the serial port and reloads
                // the defaults, and clearing the screen then reopens the port when a reader is
                // configured.
                barRefresh_ItemClick(null, null);
                barClearScreen_ItemClick(null, null);
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "barLanguage_ListItemClick");
            }
        }

        private void barUIDesigner_ListItemClick(object sender, ListItemClickEventArgs e)
        {      
                // Indexes 0 to 5 each pick a skin name. Any other index leaves SkinName as the new
                // LocalParams holds it, and the settings are still saved and reloaded.
                LocalParams lp = new LocalParams();
                switch (e.Index)
                {
                    case 0:
                        lp.SkinName = "Office 2007 Black";
                        break;
                    case 1:
                        lp.SkinName = "iMaginary";
                        break;
                    case 2:
                        lp.SkinName = "Lilian";
                        break;
                    case 3:
                        lp.SkinName = "McSkin";
                        break;
                    case 4:
                        lp.SkinName = "Coffee";
                        break;
                    case 5:
                        lp.SkinName = "FenveRo";
                        break;
                }
                lp.SaveToFile();
                LoadDefaultParameters();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // Makes the purchase-update button visible whatever its designer setting, and puts the
            // cursor in the purchase sum field.
            btnUpdatePurchase.Visibility = BarItemVisibility.Always;
            txtPurchaseSum.Focus();
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            Agents ag = new Agents();
            ag.ShowDialog();
        }

        private void btnUpdatePurchase_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog gets the web service URL, _ep and the current language. The main screen
            // and its validation errors are cleared before it opens modally.
            ChangePaymentDetails cpd = new ChangePaymentDetails(_webServiceUrl, _ep, _Global.lang.GetLanguage());
            SetMessage(MessageTypes.None, "");
            try
            {
                ClearScreen();
                Control[] invalidControls = new Control[dxValidationProvider1.GetInvalidControls().Count];
                dxValidationProvider1.GetInvalidControls().CopyTo(invalidControls, 0);
                foreach (Control invalidControl in invalidControls)
                {
                    dxValidationProvider1.RemoveControlError(invalidControl);
                }
                cpd.ShowDialog();
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "btnUpdatePurchase_ItemClick");
            }
        }

        private void txtCustomerNumber_Validating(object sender, CancelEventArgs e)
        {
            if (txtCustomerNumber.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtCustomerNumber);
            }
        }

        private void txtCustomerNumber_KeyUp(object sender, KeyEventArgs e)
        {
            // e.Handled is true when the text passes. Otherwise validCustomerNumber has already
            // cut the last character from the box.
            e.Handled = validCustomerNumber(txtCustomerNumber.Text);
        }

        bool validCustomerNumber(string customerNumber)
        {
            // Allows digits and hyphens of any length; an empty box matches and returns true. On
            // failure, only the last character is removed, on the assumption that the bad one was
            // just typed at the end, so "12a" becomes "12". SelectionStart is then set to the old
            // length.
            Regex rg = new Regex(@"^[0-9-]*$");
            if (customerNumber.Length == 1 && customerNumber == "3")
            {
                rg = new Regex(@"^[0-9]*$");
            }

            if (rg.IsMatch(customerNumber))
            {
                return true;
            }

            txtCustomerNumber.Text = customerNumber.Substring(0, customerNumber.Length - 1);
            txtCustomerNumber.SelectionStart = customerNumber.Length;
            return false;
        }
        
        private void txtOrderNumber_Validating(object sender, CancelEventArgs e)
        {
            if (txtOrderNumber.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtOrderNumber);
            }
        }

        private void txtOrderNumber_KeyUp(object sender, KeyEventArgs e)
        {
            // Values of _ep.ERP other than "כללי" use the strict order-number format of
            // validOrderNumber. "כללי" only blocks a few characters.
            if (_ep.ERP != "כללי")
            {
                e.Handled = validOrderNumber(txtOrderNumber.Text);
            }
            else
            {
                if(txtOrderNumber.Text.Length > 0)
                {
                    string lastCharacter = txtOrderNumber.Text.Substring(txtOrderNumber.Text.Length - 1, 1);
                    // A last character of <, >, \, & or # is rejected; anything else is kept.
                    if (!lastCharacter.Contains("<") && !lastCharacter.Contains(">") && !lastCharacter.Contains(@"\") && !lastCharacter.Contains("&") && !lastCharacter.Contains("#"))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                        // Replace removes every copy of that character from the text, and the
                        // caret is then put at the end with nothing selected.
                        txtOrderNumber.Text = txtOrderNumber.Text.Replace(lastCharacter, ""); 
                        txtOrderNumber.SelectionStart = txtOrderNumber.Text.Length;
                        txtOrderNumber.SelectionLength = 0;
                    }
                }
            }

        }
        bool validOrderNumber(string orderNumber)
        {
            // An order number starts with "1", "3" or "6", then a hyphen, then digits. Each prefix
            // step is checked as it is typed: "3", then "3-".
            if (orderNumber.Length == 1)
            {
                if(orderNumber == "1" || orderNumber == "3" || orderNumber == "6")
                {
                    return true;
                }
            }

            if (orderNumber.Length == 2)
            {
                if (orderNumber == "1-" || orderNumber == "3-" || orderNumber == "6-")
                {
                    return true;
                }
            }

            if (orderNumber.Length > 2)
            {
                // Beyond two characters, only the part from index 2 onward is checked for digits.
                // "3-45" passes, while "3-4x" is cut back to "3-4". The first two characters are
                // not checked again at this length.
                string numberWithoutStartNumber = orderNumber.Substring(2, orderNumber.Length - 2);
                Regex rg = new Regex(@"^[0-9]*$");
                if (rg.IsMatch(numberWithoutStartNumber))
                {
                    return true;
                }

                txtOrderNumber.Text = orderNumber.Substring(0, orderNumber.Length - 1);
                txtOrderNumber.SelectionStart = orderNumber.Length;
                return false;
            }
            else if (orderNumber.Length>0)
            {
                // A one- or two-character text that is not an allowed prefix loses its last
                // character, so "2" becomes empty and "1x" becomes "1". Empty text returns true.
                txtOrderNumber.Text = orderNumber.Substring(0, orderNumber.Length - 1);
                txtOrderNumber.SelectionStart = orderNumber.Length;
                return false;
            }
            return true;

        }

        private void txtPhoneNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Tab moves to the first panel that is shown, customer number before car
            // number. With neither panel shown, focus goes to the send button.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                if (pnlCustomerNumber.Visible)
                {
                    txtCustomerNumber.Focus();
                }
                else if (pnlCarNumber.Visible)
                {
                    txtCarNumber.Focus();
                }
                else
                {
                    btnSendTransaction.Focus();
                }
            }
        }

        private void txtPhoneNumber_Leave(object sender, EventArgs e)
        {
            // Only "ללא" moves focus to the send button. "כללי", "סיבל" and any unmatched value
            // leave focus where the user moved it.
            switch (_ep.ERP)
            {
                case "ללא":
                    btnSendTransaction.Focus();
                    break;
                case "כללי":
                    break;
                case "סיבל":
                    break;
            }
          
        }

        private void txtPhoneNumberShadow_Leave(object sender, EventArgs e)
        {
            // Only HokClearing purchases jump to the send button on leave. The phone number is
            // copied again here, as it is in txtPhoneNumberShadow_Validating.
            if (PurchaseType == "HokClearing")
            {
                btnSendTransaction.Focus();
                txtPhoneNumber.Text = txtPhoneNumberShadow.Text;
            }

        }

        private void UpdateGUIByPurchaseType()
        {

            ckbCheckPurchaseType.Text = _Global.lang.GetString("PurchaseTypeCheck");
            ckbHokPurchaseType.Text = _Global.lang.GetString("PurchaseTypeHok");
            // Places the Hok checkbox one pixel to the left of the check checkbox. For example, a
            // check box Left of 300 and a Hok width of 80 give a Left of 219.
            ckbHokPurchaseType.Left = ckbCheckPurchaseType.Left - ckbHokPurchaseType.Width-1;

            btnCancel.Visible = false;

            // Only "Check" gets the check layout; every other PurchaseType, HokClearing included,
            // takes the Hok layout below.
            if (PurchaseType == "Check")
            {
                groupPurchaseDetails.Text = _Global.lang.GetString("CheckPurchaseDetails");
                if (_ep.AllowedUnevenPurchase)
                {
                    lblCheckSum.Text = _Global.lang.GetString("FirstPaymentCheckSum");
                }
                else
                {
                    lblCheckSum.Text = _Global.lang.GetString("checksum");
                }
                btnSendTransaction.Text = _Global.lang.GetString("PurchaseCheckTransactionNow");
                lblDate.Text = _Global.lang.GetString("date");
                // Grid columns by index: 0 is the date, 1 the sum and 2 the check number, which
                // can be edited only for checks. Column 3 is shown for checks only.
                gridView1.Columns[3].Visible = true;
                gridView1.Columns[2].Caption = _Global.lang.GetString("checknumber");
                gridView1.Columns[2].OptionsColumn.AllowEdit = true;
                gridView1.Columns[1].Caption = _Global.lang.GetString("checksum");
                gridView1.Columns[0].Caption = _Global.lang.GetString("date");
            }
            else
            {
                groupPurchaseDetails.Text = _Global.lang.GetString("HokPurchaseDetails");
                if (_ep.AllowedUnevenPurchase)
                {
                    lblCheckSum.Text = _Global.lang.GetString("FirstPaymentSum");
                }
                else
                {
                    lblCheckSum.Text = _Global.lang.GetString("PaymentSum");
                }
                btnSendTransaction.Text = _Global.lang.GetString("PurchaseHokTransactionNow");
                gridView1.Columns[3].Visible = false;
                gridView1.Columns[2].OptionsColumn.AllowEdit = false;
                gridView1.Columns[2].Caption = _Global.lang.GetString("paymentnumber");
                gridView1.Columns[1].Caption = _Global.lang.GetString("PaymentSum");
                gridView1.Columns[0].Caption = _Global.lang.GetString("PaymentDate");
                // With Hok clearing allowed, the company panel is locked. The first-payment label
                // goes on the date combo instead of the date field.
                if (_ep.AllowedHokClearing)
                {
                    pnlCompanyName.Enabled = false;
                    btnSendTransaction.Text = _Global.lang.GetString("CustomerRequestForHokSignature");
                    lblDateCombo.Text = _Global.lang.GetString("FirstPaymentDate");
                }
                else
                {
                    lblDate.Text = _Global.lang.GetString("FirstPaymentDate");
                }
            }

            // The payment-count list is rebuilt from 1 to the maximum for this purchase type: a
            // maximum of 3 gives "1", "2" and "3", with "1" selected. When the maximum is zero or
            // less, the list stays empty and nothing is selected.
            txtNumberOfPayments.Properties.Items.Clear();
            if (_ep.GetMaximumPaymentsCount(PurchaseType) > 0)
            {
                for (int i = 1; i <= (_ep.GetMaximumPaymentsCount(PurchaseType)); i++)
                {
                    txtNumberOfPayments.Properties.Items.Add(i.ToString());
                }
                if (t == null)
                {
                    // The transaction is created, if it is still missing, before the first count
                    // is selected.
                    initPurchaseTransaction();
                }
                txtNumberOfPayments.SelectedIndex = 0;
            }

            // AdjustLayoutByPurchaseType runs last, after all texts, columns and the payment list
            // have been set.
            AdjustLayoutByPurchaseType();
        }
    }
}
