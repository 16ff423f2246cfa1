/*
 * Runs a check or standing-order purchase, or the cancellation of one, from the send button
 * through to the result shown on screen. The click handler checks the form and chooses a path,
 * then closes the COM port, shows a marquee bar and disables the send button and ribbon before it
 * starts a background thread. Each thread fills a shared request object (t or cancelTransaction),
 * sends it, stores the answer in tr or CancelResult and marshals back to the UI thread. There,
 * GetTransactionResult or GetCancelTransactionResult re-enables the controls, reopens the serial
 * port and acts on the response code. CancelPurchase toggles the form between purchase and cancel
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using System.IO;
using BrabeLia;
using System.Globalization;
using System.Threading;
using NorriDor;
using System.Drawing;
using System.Deployment;

namespace Miberex
{
    public partial class Main : DevExpress.XtraEditors.XtraForm, IForm
    {
        private void btnSendTransaction_Click(object sender, EventArgs e)
        {
            // The version-update prompt is skipped in cancel mode. When it returns true, the click
            // does nothing further.
            if (_transactionType != TransactionType.CancelTransaction && CheckForVersionUpdateMessage(true, PurchaseType)) return;

            try
            {
                SetMessage(MessageTypes.None, "");
              
                // The tag is set by the DECL branch of GetTransactionResult, which turns this
                // button into a continue button. A click in that state only resets the screen and
                // gives the purchase-type boxes back.
                if (btnSendTransaction.Tag != null && btnSendTransaction.Tag.ToString() == "המשך")
                {
                    barClearScreen_ItemClick(null, null);
                    btnSendTransaction.Tag = string.Empty;
                    ckbCheckPurchaseType.Enabled = true;
                    ckbHokPurchaseType.Enabled = true;

                    return;
                }

                // The purchase-type boxes are locked while a send is in progress. Each early
                // return for a failed form check gives them back.
                ckbCheckPurchaseType.Enabled = false;
                ckbHokPurchaseType.Enabled = false;

                // The type code is chosen by the due date and payment count, and later checks
                // override earlier ones. Today with one payment gives "01". A date more than a
                // minute ahead with one payment gives "02". More than one payment gives "03". A
                // past date with one payment leaves the previous code.
                if (txtDate.DateTime.Date == DateTime.Now.Date && Convert.ToInt32(txtNumberOfPayments.EditValue.ToString()) == 1)
                {
                    t.TransactionType = "01";
                }

                if (txtDate.DateTime.Subtract(DateTime.Now).TotalMinutes > 1 && Convert.ToInt32(txtNumberOfPayments.EditValue.ToString()) == 1)
                {
                    t.TransactionType = "02";
                }

                // This reads the payment count already stored on t by an earlier SendTransaction,
                // not the value in the text box.
                if (t.NumberOfPayments > 1)
                {
                    t.TransactionType = "03";
                }

                // This is the follow-up to a CALL answer, after GetTransactionResult has asked for
                // a voice authorization number.
                if (_transactionType == TransactionType.ConfirmationNumberTransaction && txtAuthorizationNumber.Text != string.Empty)
                {
                    if (_Global.validation.Customers.isValidConfirmationNumber(txtAuthorizationNumber.Text))
                    {
                        // For installments the typed number cannot close the deal locally. The
                        // mode returns to purchase, and the purchase block below stores it as the
                        // voice authorization and resends.
                        if (t.TransactionType == "03")
                        {
                            _transactionType = TransactionType.PurchaseTransaction;
                        }
                        else
                        {
                            // For a single payment the typed number is accepted as the result, and
                            // GetTransactionResult runs on this thread as a local AUTH with no
                            // network call.
                            tr.AuthorizationNumber = txtAuthorizationNumber.Text;
                            t.IsAUTHNumberTypedManually = true;
                            tr.ResponseCode = "AUTH";
                            GetTransactionResult();
                            return;
                        }
                    }
                    else
                    {
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("illegalauthorizationnumber"));
                        return;
                    }
                }

                if (_transactionType == TransactionType.PurchaseTransaction && !ValidateForm())
                {
                    ckbCheckPurchaseType.Enabled = true;
                    ckbHokPurchaseType.Enabled = true;
                    return;
                }

                // For standing-order clearing, a customer signature must exist before a purchase
                // can be sent. The button text shows which step the form is on.
                if (PurchaseType == "HokClearing")
                {
                    if (_transactionType != TransactionType.CancelTransaction && txtAuthorizationNumber.Text == string.Empty)
                    {
                        // CancelPurchase sets this caption for HokClearing. While the button shows
                        // it, the click requests the signature on a background thread instead of
                        // sending the purchase.
                        if (btnSendTransaction.Text == _Global.lang.GetString("CustomerRequestForHokSignature"))
                        {
                            if (!ValidateForm())
                            {
                                return;
                            }

                            MarqueeProgressBarControl progressBar = new MarqueeProgressBarControl();
                            progressBar.Width = 238;
                            progressBar.Height = 20;
                            panelControl1.Controls.Add(progressBar);

                            btnSendTransaction.Enabled = false;
                            ribbonControl1.Enabled = false;

                            CloseComPort();

                            Thread trans = new Thread(SendCustomerRequestForHokSignature);
                            trans.Name = "TransThread";
                            trans.IsBackground = true;
                            trans.Start();
                            return;
                        }
                        else 
                        {
                            // Once the caption has changed, the stored signature must be found
                            // before the purchase continues.
                            if (!CheckIfExistCustomerSignature())
                            {
                                SetMessage(MessageTypes.Failed, _Global.lang.GetString("NoCustomerSignatureFound"));
                                return;
                            }
                        }
                    }
                }

                if (_transactionType == TransactionType.PurchaseTransaction)
                {
                    // A valid number typed before sending changes the request. Installments send
                    // it as the voice authorization. A single payment is finished locally as AUTH,
                    // and the box is disabled so the number cannot be changed.
                    if (txtAuthorizationNumber.Text != string.Empty)
                    {
                        if (_Global.validation.Customers.isValidConfirmationNumber(txtAuthorizationNumber.Text))
                        {
                            if (t.TransactionType == "03")
                            {
                                t.VoiceAuthorizationNumber = txtAuthorizationNumber.Text;
                                t.IsAUTHNumberTypedManually = true;
                            }
                            else
                            {
                                tr.ResponseCode = "AUTH";
                                t.IsAUTHNumberTypedManually = true;
                                tr.AuthorizationNumber = txtAuthorizationNumber.Text;
                                txtAuthorizationNumber.Enabled = false;
                                GetTransactionResult();

                                return;
                            }
                        }
                        else
                        {
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString("illegalauthorizationnumber"));
                            return;
                        }
                    }

                    SetMessage(MessageTypes.System, _Global.lang.GetString("purchasetransaction"));

                    MarqueeProgressBarControl progressBar = new MarqueeProgressBarControl();
                    progressBar.Width = 238;
                    progressBar.Height = 20;
                    panelControl1.Controls.Add(progressBar);

                    btnSendTransaction.Enabled = false;
                    ribbonControl1.Enabled = false;

                    // The port is closed before the background thread starts. GetTransactionResult
                    // reopens it when lp.CheckReader is above zero.
                    CloseComPort();
                    Thread send = null;

                    // An installment purchase with a typed voice authorization resends t as
                    // already built. Otherwise SendTransaction rebuilds t from the form first.
                    if (t.TransactionType == "03" && txtAuthorizationNumber.Text != string.Empty)
                        send = new Thread(SendTransactionRestPayments);
                    else
                        send = new Thread(SendTransaction);

                    send.Name = "TransThread";
                    send.IsBackground = true;
                    send.Start();
                }
                else
                {
                    //cancel transaction
                    if (txtAuthorizationNumber.Text == string.Empty || _Global.validation.Global.IsNumeric(txtAuthorizationNumber.Text) && Convert.ToDecimal(txtAuthorizationNumber.Text) == 0)
                    {
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("illegalauthorizationnumber"));
                        return;
                    }

                    if (!_Global.validation.Customers.isValidConfirmationNumber(txtAuthorizationNumber.Text))
                    {
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("illegalauthorizationnumber"));
                        return;
                    }

                    string errorMessage = string.Empty;
                    // A local lookup of the purchase is done only when DaysForCancelPurchase is
                    // zero. The error text it returns is used as a language key.
                    if (_ep.DaysForCancelPurchase == 0 && !IsPurchaseExistToCancel(txtAuthorizationNumber.Text, out errorMessage))
                    {
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString(errorMessage));
                        return;
                    }

                    SetMessage(MessageTypes.System, _Global.lang.GetString("cancelpurchase"));

                    MarqueeProgressBarControl progressBar = new MarqueeProgressBarControl();
                    progressBar.Width = 238;
                    progressBar.Height = 20;
                    panelControl1.Controls.Add(progressBar);

                    btnSendTransaction.Enabled = false;
                    ribbonControl1.Enabled = false;

                    CloseComPort();

                    cancelTransaction.ClientRequestCode = "111";
                    cancelTransaction.ClientRequestId = "1111";
                    cancelTransaction.ManufacturerId = "RNT";
                    cancelTransaction.WeltezoMId = Convert.ToInt32(_ep.RetailerID);
                    cancelTransaction.ManufacturerVersion = (GetVersionNumberByConnectionType());

                    // The unique id is the retailer id, then the cashier number padded to 2, then
                    // the voucher number padded to 4. Retailer 123, cashier "5" and voucher "42"
                    // give "123050042". Both t and cancelTransaction get this id.
                    t.RequestUniqueId = cancelTransaction.RequestUniqueId = t.WeltezoMId.ToString() + lp.CashierNumber.PadLeft(2, '0') + lp.VoucherNumber.PadLeft(4, '0');
                    cancelTransaction.AuthorizationNumber = txtAuthorizationNumber.Text;
                    // The cancel request is then sent with "0000" as its id, while t keeps the
                    // composed one.
                    cancelTransaction.RequestUniqueId = "0000";

                    Thread cancel = new Thread(CancelTransaction);
                    cancel.Name = "CancelTransThread";
                    cancel.IsBackground = true;
                    cancel.Start();
                }
            }
            catch (Exception ex)
            {
                // Errors thrown before a thread starts are logged and shown as a general failure.
                _Global.logger.WriteLog(ex);
                SetMessage(MessageTypes.Failed, _Global.lang.GetString("unexpectederror"));
            }
        }

        /// <summary>
        /// Runs on the background thread and rebuilds the whole request from the form. The type
        /// code is worked out again here, this time from the freshly parsed payment count, so it
        /// can differ from the one set in the click handler.
        /// </summary>
        private void SendTransaction()
        {
            try
            {
                // A NumberFormatInfo made with its constructor is culture-independent, so sums are
                // parsed with "." as the decimal point whatever the machine culture. "12.50"
                // becomes 12.50, and 1250 agurot.
                NumberFormatInfo numberFormat = new NumberFormatInfo();
                t.AccountNumber = Convert.ToDouble(txtAccount.Text);
                t.BankNumber = Convert.ToInt32(txtBankNumber.Text);
                t.BranchNumber = Convert.ToInt32(txtBranchNumber.Text);
                t.CarNumber = txtCarNumber.Text.Trim();
                t.CheckNumber = Convert.ToInt32(txtCheckNumber.Text);
                t.CheckSum = Convert.ToDecimal(txtCheckSum.Text, numberFormat);
                t.CheckSumAgurot = t.CheckSum * 100;
                t.ClientRequestCode = "111";
                t.ClientRequestId = "1111";
                t.CustId = Convert.ToInt32(txtCustomerID.Text);
                t.DueDate = txtDate.DateTime;
                t.NumberOfPayments = Convert.ToInt32(txtNumberOfPayments.EditValue.ToString());
                t.PhoneNumber = Convert.ToInt32(txtPhoneNumber.Text);

                if (t.DueDate.Date == DateTime.Now.Date && t.NumberOfPayments == 1)
                {
                    t.TransactionType = "01";
                }

                if (t.DueDate.Subtract(DateTime.Now).TotalMinutes > 1 && t.NumberOfPayments == 1)
                {
                    t.TransactionType = "02";
                }

                if (t.NumberOfPayments > 1)
                {
                    t.TransactionType = "03";
                }

                t.WeltezoMId = Convert.ToInt32(_ep.RetailerID);
                // An empty guarantor id is sent as 0.
                t.GuarantorId = Convert.ToInt32(txtGuarentyID.Text == "" ? "0" : txtGuarentyID.Text);
                t.J5Type = "0";
                t.ManufacturerId = "RNT";
                t.ManufacturerVersion = (GetVersionNumberByConnectionType());

                t.RequestUniqueId = t.WeltezoMId.ToString() + lp.CashierNumber.PadLeft(2, '0') + lp.VoucherNumber.PadLeft(4, '0');
                t.PaymentNumber = 1;

                // The service id is "2" for standing-order clearing and "3" for the other purchase
                // types.
                if (PurchaseType == "HokClearing")
                {
                    t.ServiceId = "2";
                }
                else
                {
                    t.ServiceId = "3";
                }

                t.TotalSum = Convert.ToDecimal(txtPurchaseSum.Text, numberFormat);
                t.TotalSumAgurot = t.TotalSum * 100;
                // The check type and security digit come from the reader only when the check was
                // swiped. A typed check sends "0" for both.
                t.Swiped = _isSwiped ? "1" : "0";
                t.CheckType = _isSwiped ? _checkType : "0";
                t.SecureDigit = _isSwiped ? _securityDigit : "0";
                
                // When both the order and customer numbers are blank, each is sent as 20 zeros.
                // Otherwise the ERP setting decides the format. An ERP value matching none of the
                // cases leaves both fields as they were on t.
                if (txtOrderNumber.Text.Trim().Length == 0 && txtCustomerNumber.Text.Trim().Length == 0)
                {
                    t.ErpID = txtOrderNumber.Text.Trim().PadLeft(20, '0');
                    t.CustomerNumber = txtCustomerNumber.Text.Trim().PadLeft(20, '0');
                }
                else
                {
                    switch (_ep.ERP)
                    {
                        case "ללא":
                            t.ErpID = txtOrderNumber.Text.Trim().PadLeft(20, '0');
                            t.CustomerNumber = txtCustomerNumber.Text.Trim().PadLeft(20, '0');
                            break;
                        case "כללי":
                            t.ErpID = txtOrderNumber.Text.Trim();
                            t.CustomerNumber = "-1";
                            break;
                        case "סיבל":
                            t.ErpID = txtOrderNumber.Text.Trim();
                            t.CustomerNumber = txtCustomerNumber.Text.Trim();
                            break;
                    }
                }

                List<SydaTix.Payment> paymentList;
                if (txtLastPaymentSum.Text == string.Empty)
                    paymentList = GetRestPayments();
                else
                {
                    paymentList = GetUnevenPartsPurchaseRestPayments();
                    // The last payment is sent in agurot as a whole number: 150.00 becomes
                    // "15000". The "#" format turns zero into an empty string. Here decimal.Parse
                    // uses the current culture, unlike the sums above.
                    decimal sum = decimal.Parse(txtLastPaymentSum.Text) * 100;
                    t.LastPaymentSum = sum.ToString("#");
                }

                // Check numbers are copied by index from the payments already on t into the new
                // list. This needs t.Payments to hold at least as many entries as the new list, or
                // the copy throws and the catch below handles it.
                if (paymentList != null && t.Payments != null)
                {
                    for (int i = 0; i < paymentList.Count; i++)
                    {
                        paymentList[i].CheckNumber = t.Payments[i].CheckNumber;
                    }
                }

                t.Payments = paymentList;
                tr = t.SendTransactionXML();
                // Invoke blocks this thread until the result handler has finished on the UI
                // thread.
                this.Invoke(this.TransactionResultInvoker);
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
                // A failed send is handled as no answer, so the result handler frees the button
                // and ribbon and shows the failure. BeginInvoke does not wait, so a thread being
                // stopped cannot block here.
                tr = null;
                this.BeginInvoke(this.TransactionResultInvoker);
            }
        }

        /// <summary>
        /// Builds the version sent as ManufacturerVersion. The dots are removed from the shown
        /// version, then "1" is added for a TCPIP protocol and "3" for any other, so "2.3.1" over
        /// TCPIP gives "2311". It reads its own LocalParams rather than the lp field.
        /// </summary>
        private string GetVersionNumberByConnectionType()
        {
            LocalParams lp = new LocalParams();

            return _shownVersion.Replace(".", "") + (lp.Protocol.ToUpper() == "TCPIP" ? "1" : "3");
        }

        /// <summary>
        /// Sends t exactly as the earlier SendTransaction left it, with the voice authorization
        /// number added by the click handler. No form field is read again.
        /// </summary>
        private void SendTransactionRestPayments()
        {
            try
            {
                tr = t.SendTransactionXML();
                this.Invoke(this.TransactionResultInvoker);
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread, through TransactionResultInvoker or directly when an
        /// authorization is typed by hand. It first undoes what the click handler set up: the
        /// controls are enabled again, the serial port is reopened and the progress bar is removed.
        /// Then it acts on tr.
        /// </summary>
        private void GetTransactionResult()
        {
            try
            {
                Thread.CurrentThread.CurrentUICulture.DateTimeFormat.DateSeparator = "/";

                btnSendTransaction.Enabled = true;
                ribbonControl1.Enabled = true;

                if (Convert.ToInt32(lp.CheckReader) > 0)
                    InitSerialPort();

                panelControl1.Controls.Clear();
                this.Enabled = true;

                // A null tr means no answer, including the send failure case in SendTransaction.
                if (tr == null)
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("communicationerror"));
                    return;
                }

                // The authorization field holds either the approval number or a numeric reason
                // code. Text that is not numeric throws here, and the exception is only logged.
                long authorizationNumber = Convert.ToInt64(tr.AuthorizationNumber);

                btnCancel.Visible = false;

                switch (tr.ResponseCode)
                {
                    case ("CALL"):
                        // A positive number that passes validation is treated as an approval. The
                        // response code is rewritten to AUTH and the method calls itself once,
                        // which goes to the AUTH branch.
                        if (authorizationNumber > 0 && _Global.validation.Customers.isValidConfirmationNumber(tr.AuthorizationNumber))
                        {
                            tr.ResponseCode = "AUTH";
                            t.IsAUTHNumberTypedManually = true;
                            txtAuthorizationNumber.Enabled = false;
                            GetTransactionResult();
                        }
                        else if (authorizationNumber == 0)
                        {
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString("communicationerror"));
                        }

                        else if (authorizationNumber == 4 || authorizationNumber == 5 || authorizationNumber == 16 || authorizationNumber == 17 || authorizationNumber == 18 || authorizationNumber == 20)
                        {
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString(authorizationNumber.ToString()));
                            txtAuthorizationNumber.Enabled = true;
                        }
                        else if (authorizationNumber == 12)
                        {
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString(authorizationNumber.ToString()));
                        }
                        else if (authorizationNumber == 39)
                        {
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString(authorizationNumber.ToString()));
                        }
                        else
                        {
                            // Any other code asks for voice authorization. The form switches to
                            // confirmation-number mode and is locked, so the next click goes to
                            // the confirmation branch of the click handler.
                            _transactionType = TransactionType.ConfirmationNumberTransaction;
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString("3"));
                            txtAuthorizationNumber.Enabled = true;
                            txtAuthorizationNumber.Focus();
                            LockScreen(true);
                        }


                        break;

                    case ("DECL"):
                        if (authorizationNumber == 6)
                        {
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString(authorizationNumber.ToString()));
                        }
                        else
                        {
                            // A decline locks the form and the port and turns the send button into
                            // a continue button. Its tag makes the next click clear the screen.
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString(tr.AuthorizationNumber));
                            txtAuthorizationNumber.Enabled = false;

                            ribbonControl1.Enabled = false;
                            CloseComPort();

                            groupPurchaseDetails.Enabled = false;
                            EnableAllFields(false);
                            btnSendTransaction.ImageIndex = 52;
                            btnSendTransaction.Tag = "המשך";
                            btnSendTransaction.Text = _Global.lang.GetString("_continue");
                        }

                        break;
                    case ("AUTH"):

                        if (_transactionType == TransactionType.CancelTransaction)
                        {
                            SetMessage(MessageTypes.Success, _Global.lang.GetString("purchaseiscanceld"));
                        }
                        else
                        {
                            SetMessage(MessageTypes.Success, _Global.lang.GetString("authorizedpurchase"));
                        }

                        txtAuthorizationNumber.Text = tr.AuthorizationNumber;
                        _lastTransactionAuthorizationNumber = tr.AuthorizationNumber;
                        txtAuthorizationNumber.Enabled = true;
                        LockScreen(true);

                        // The last-transaction file, the end-of-day report and the history are
                        // written only for purchases, not for cancellations.
                        if (_transactionType != TransactionType.CancelTransaction)
                        {
                            SaveLastTransactionToFile();
                            SaveLastTransactionToEndDayReport();
                            SaveTransactionToHistory(lt.LoadFile());
                        }

                        if (lp.SaveReciptInFile && _transactionType != TransactionType.CancelTransaction)
                        {
                            SaveLastTransactionToReceiptFile();
                        }

                        // The voucher number is raised after every approval, cancellations
                        // included, and saved. The next request id gets a new last part: "42"
                        // becomes "43", sent as "0043".
                        lp.VoucherNumber = (Convert.ToInt32(lp.VoucherNumber) + 1).ToString();
                        lp.SaveToFile();

                        if (_transactionType != TransactionType.CancelTransaction)
                        {
                            MyMessageBox frm = new MyMessageBox(_Global.lang.GetString("viewreport"), _Global.lang.GetString("purchasetransactionreport"), txtAuthorizationNumber.Text);

                            if (DialogResult.Yes == frm.ShowDialog())
                            {
                                // The insurance form is shown only when the customer number panel
                                // is visible. It receives t carrying the final authorization
                                // number.
                                if (pnlCustomerNumber.Visible)
                                {
                                    t.AuthorizationNumber = txtAuthorizationNumber.Text;
                                    InsuranceTextBox frmInsurance = new InsuranceTextBox(t);
                                    frmInsurance.ShowDialog();
                                }
                                barClearScreen_ItemClick(null, null);
                                barLastReport_ItemClick(null, null);
                            }
                            else
                                barClearScreen_ItemClick(null, null);
                        }
                        else
                            barClearScreen_ItemClick(null, null);

                        ribbonControl1.Enabled = true;
                        if (Convert.ToInt32(lp.CheckReader) > 0)
                            InitSerialPort();
                        break;
                    default:
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("communicationerror"));
                        break;
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        /// <summary>
        /// Starts a new purchase. A fresh request and result replace the old ones, the
        /// last-transaction object is dropped, and the screen is cleared and unlocked.
        /// </summary>
        private void ResetTransactionObjects()
        {
            try
            {
                txtAuthorizationNumber.Enabled = false;
                t = new SydaTix.Transaction(_webServiceUrl, _Global.Environment);
                ClearScreen();
                LockScreen(false);
                tr = new SydaTix.TransactionResult();
                lt = null;

            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        /// <summary>
        /// Runs on the background thread started by the click handler. An invalid number is
        /// answered locally as CALL with a fixed message, with no network call. Either way the
        /// result handler runs on the UI thread.
        /// </summary>
        private void CancelTransaction()
        {
            try
            {
                if (_Global.validation.Customers.isValidConfirmationNumber(cancelTransaction.AuthorizationNumber))
                {
                    CancelResult = cancelTransaction.CancelTransactionXML();
                }
                else
                {
                    CancelResult.ResponseCode = "CALL";
                    CancelResult.Message = "מספר אישור לא חוקי";
                }

                this.Invoke(this.CancelTransactionResultInvoker);
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        /// <summary>
        /// Toggles the mode. Purchase or confirmation-number mode becomes cancel mode, and cancel
        /// mode becomes purchase mode. The caption, image and skin of the send button and of the
        /// ribbon item then follow the new mode.
        /// </summary>
        private void CancelPurchase()
        {
            try
            {
                if (_transactionType == TransactionType.PurchaseTransaction || _transactionType == TransactionType.ConfirmationNumberTransaction)
                {
                    _transactionType = TransactionType.CancelTransaction;
                }
                else
                {
                    _transactionType = TransactionType.PurchaseTransaction;
                }

                if (_transactionType == TransactionType.CancelTransaction)
                {
                    groupAuthorization.Text = _Global.lang.GetString("cancelpurchase");
                    lblAuthorizationNumber.Text = _Global.lang.GetString("cancelauthorizationnumber"); ;
                    btnSendTransaction.Text = _Global.lang.GetString("cancelpurchasenow");
                    txtAuthorizationNumber.BackColor = System.Drawing.Color.PaleGoldenrod;
                    LockScreen(true);
                    txtAuthorizationNumber.Text = "";
                    txtAuthorizationNumber.Enabled = true;
                    barCancelPurchase.Caption = _Global.lang.GetString("purchasetrans");
                    barCancelPurchase.LargeImageIndex = 18;
                    btnSendTransaction.ImageIndex = 11;
                    SetMessage(MessageTypes.None, "");
                    txtAuthorizationNumber.Focus();
                    btnSendTransaction.LookAndFeel.SetSkinStyle("FenveRoAlter");
                    btnSendTransaction.Image = new System.Drawing.Bitmap(Miberex.Properties.Resources.x);
                }
                else
                {
                    btnSendTransaction.Image = new System.Drawing.Bitmap(Miberex.Properties.Resources.send_deal_2);
                    btnSendTransaction.LookAndFeel.SetSkinStyle("FenveRo");
                    groupAuthorization.Text = _Global.lang.GetString("purchasetrans");
                    lblAuthorizationNumber.Text = _Global.lang.GetString("authorizationnumber");
                    // In purchase mode the button caption depends on the purchase type. The
                    // HokClearing caption is the one the click handler checks to start a signature
                    // request. An unknown type keeps the previous caption.
                    switch (PurchaseType)
                    {
                        case "Check":
                            btnSendTransaction.Text = _Global.lang.GetString("PurchaseCheckTransactionNow");
                            break;
                        case "Hok":
                            btnSendTransaction.Text = _Global.lang.GetString("PurchaseHokTransactionNow");
                            break;
                        case "HokClearing":
                            btnSendTransaction.Text = _Global.lang.GetString("CustomerRequestForHokSignature");
                            break;
                    }
                    txtAuthorizationNumber.BackColor = System.Drawing.Color.DarkOliveGreen;
                    LockScreen(false);
                    txtAuthorizationNumber.Text = "";
                    txtAuthorizationNumber.Enabled = false;
                    barCancelPurchase.Caption = _Global.lang.GetString("cancelpurchase");
                    _cancelAttempt = 0;
                    txtPurchaseSum.Focus();

                    // The purchase-type boxes are enabled again only for the types the retailer
                    // parameters allow.
                    if (_ep.AllowedHokClearing || _ep.AllowedHokTransaction)
                        ckbHokPurchaseType.Enabled = true;

                    if (_ep.AllowedCheckTransaction)
                        ckbCheckPurchaseType.Enabled = true;
                }

                barCancelPurchase.Enabled = true;
                btnSendTransaction.Enabled = true;

            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread after CancelTransaction. Every branch ends in
        /// ResetCancelTransactionObjects, which re-enables the send button and the ribbon item. So
        /// any answer, or none, leaves the form ready for another try.
        /// </summary>
        private void GetCancelTransactionResult()
        {
            try
            {

                panelControl1.Controls.Clear();
                ribbonControl1.Enabled = true;

                if (Convert.ToInt32(lp.CheckReader) > 0)
                    InitSerialPort();

                // No answer, or a response code other than DECL, CALL or AUTH, shows a
                // communication error.
                switch (CancelResult == null ? null : CancelResult.ResponseCode)
                {
                    case ("DECL"):
                        SetMessage(MessageTypes.Failed, CancelResult.Message);
                        ResetCancelTransactionObjects();
                        break;

                    case ("CALL"):
                        SetMessage(MessageTypes.Failed, CancelResult.Message);
                        ResetCancelTransactionObjects();
                        break;

                    case ("AUTH"):
                        {
                           // An approved cancellation marks the purchase as cancelled in the
                           // history and adds it to the end-of-day report, keyed by the returned
                           // authorization number.
                           txtAuthorizationNumber.Text = CancelResult.AuthorizationNumber;
                            SetMessage(MessageTypes.Success, _Global.lang.GetString("purchaseiscanceld"));

                            _cancelAttempt = 0;

                            UpdateLastTransactionFileToCanceledPurchase(CancelResult.AuthorizationNumber);
                            SaveCancelTransactionToEndDayReport();
                            UpdateCancelTransactionToEndDayReport(CancelResult.AuthorizationNumber);
                            ResetCancelTransactionObjects();
                            break;
                        }
                    default:
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("communicationerror"));
                        ResetCancelTransactionObjects();
                        break;
                }
               }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        /// <summary>
        /// Replaces the cancel request and result with new objects, so no field from one
        /// cancellation carries into the next.
        /// </summary>
        private void ResetCancelTransactionObjects()
        {
            try
            {
                cancelTransaction = new SydaTix.Transaction(_webServiceUrl, _Global.Environment);
                txtAuthorizationNumber.Text = "";
                barCancelPurchase.Enabled = true;
                btnSendTransaction.Enabled = true;
                CancelResult = new SydaTix.TransactionResult();
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        /// <summary>
        /// Marks a purchase as cancelled in the saved history. The history folder holds one
        /// subfolder per day, and each XML file in them holds one transaction.
        /// </summary>
        private void UpdateLastTransactionFileToCanceledPurchase(string AuthorizationNumber)
        {
            try
            {
                // The retailer parameters are reloaded, which also replaces the shared _ep field,
                // so that the current path to the transaction files is used.
                _ep = new ErnParameters();

                string transFolderPath = _ep.TransFilesPath + @"Transactions_History\";
                if (!Directory.Exists(transFolderPath))
                {
                    Directory.CreateDirectory(transFolderPath);
                }

                DirectoryInfo transFolder = new DirectoryInfo(transFolderPath);

                // The last-transaction record is updated before the history folders are scanned.
                UpdateLastTransactionToCancel(AuthorizationNumber);

                foreach (DirectoryInfo DayDir in transFolder.GetDirectories())
                {
                    // Errors are caught per day folder. A file that cannot be read ends the scan
                    // of that folder only, and the scan moves on to the next one.
                    try
                    {
                        foreach (FileInfo file in DayDir.GetFiles())
                        {
                            DataSet dsTrans = new DataSet();
                            dsTrans.ReadXml(file.FullName); 

                            // Only the first row of the first table is compared. The first file
                            // that matches is rewritten with its schema, and the method returns,
                            // so at most one history file is changed.
                            if (dsTrans != null && dsTrans.Tables.Count > 0 && dsTrans.Tables[0].Columns.IndexOf("AuthorizationNumber") != -1 &&
                                dsTrans.Tables[0].Rows[0]["AuthorizationNumber"].ToString() == AuthorizationNumber)
                            {
                                dsTrans.Tables[0].Rows[0]["IsCanceled"] = true;
                                dsTrans.WriteXml(file.FullName, XmlWriteMode.WriteSchema);
                                return;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        _Global.logger.WriteLog(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }
    }
}
