/*
 * Keeps the purchase form's fields and the current transaction object t in step, and runs the
 * screen's reset, lock and message state. TextChanged handlers parse the typed sum, payment count,
 * check number and date into t, then call BindPayments to rebuild the payment schedule. KeyDown
 * handlers move focus on Enter, either with a SendKeys Tab or with explicit focus chains that skip
 * hidden or disabled panels. Editing the bank, branch, account or check number fields resets the
 * swipe state (_isSwiped, _checkType, _securityDigit), which ClearScreen also resets. The larger
 * methods catch every exception and pass it to _Global.logger, so a failure ends that handler
 * partway through and the user sees nothing.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace Miberex
{
    public partial class Main : DevExpress.XtraEditors.XtraForm, IForm
    {
        #region SaveTransactionToHistory

        /// <summary>
        /// Save the transaction to history
        /// </summary>
        /// <param name="Datalt">data loaded from the xml</param>
        private void SaveTransactionToHistory(DataSet Datalt)
        {
            try
            {
                // _ep is a shared field that ClearScreen and LockScreen also read. Each save
                // replaces it with a new ErnParameters, so later reads see the parameters as they
                // stand at save time.
                _ep = new ErnParameters();

                // check if Transactions_Histtory folder is exists , If not exists, then create it.
                if (!System.IO.Directory.Exists(_ep.TransFilesPath + "Transactions_History"))
                {
                    System.IO.Directory.CreateDirectory(_ep.TransFilesPath + "Transactions_History");
                }

                // get today folder
                string strCurrDate = DateTime.Now.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);

                // check if today folder is exists, If not exists, then create it.
                if (!System.IO.Directory.Exists(_ep.TransFilesPath + "Transactions_History" + "\\" + strCurrDate))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.Combine(_ep.TransFilesPath + "Transactions_History", strCurrDate));
                }

                // The next file number is one past the highest five-digit prefix found in today's
                // folder. Gaps left by deleted files are not reused.
                int iTodayTransactions = 0;
                System.IO.DirectoryInfo TransDirectory = new System.IO.DirectoryInfo(_ep.TransFilesPath + "Transactions_History" + "\\" + strCurrDate);
                System.IO.FileInfo[] TransFiles = TransDirectory.GetFiles();
                if (TransFiles.Length > 0)
                {
                    foreach (System.IO.FileInfo TransFile in TransFiles)
                    {
                        // Every file in the folder must begin with five digits. A shorter or
                        // non-numeric name throws, the catch logs it, and no history file is
                        // written for this transaction.
                        int TransFileNumber = Convert.ToInt32(TransFile.Name.Substring(0, 5));
                        if (TransFileNumber > iTodayTransactions)
                        {
                            iTodayTransactions = TransFileNumber;
                        }
                    }
                }

                // Worked example: with files 00001_… and 00003_… present, the highest prefix is 3,
                // so this gives 4 and the file is saved as 00004_ plus the date folder name plus
                // .xml. An empty folder gives 00001.
                iTodayTransactions = iTodayTransactions + 1;

                // get a relative file name to save the data
                string strFileNumberPathAfterConvert = "Transactions_History" + "\\" + strCurrDate + "\\" + iTodayTransactions.ToString().PadLeft(5, '0') + "_" + strCurrDate + ".xml";

                // The path passed here is relative to the history root and does not include
                // _ep.TransFilesPath.
                lt.SaveDataToTransactionsHistory(Datalt, strFileNumberPathAfterConvert);
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        #endregion SaveTransactionToHistory

        #region SetMessage

        /// <summary>
        /// cange the message type
        /// </summary>
        /// <param name="messageType">message type -  Success,Failed,System</param>
        private void SetMessage(MessageTypes messageType, string Message)
        {
            try
            {
                // Each type sets the label's text colour and an index into the label's image list.
                // None uses -1, which shows no image. A value outside these four cases keeps the
                // previous colour and image.
                switch (messageType)
                {
                    case MessageTypes.Success:
                        {
                            lblMessage.ForeColor = System.Drawing.Color.Green;
                            lblMessage.Appearance.ImageIndex = 39;
                            break;
                        }
                    case MessageTypes.Failed:
                        {
                            lblMessage.ForeColor = System.Drawing.Color.Red;
                            lblMessage.Appearance.ImageIndex = 11;
                            break;
                        }
                    case MessageTypes.System:
                        {
                            lblMessage.ForeColor = System.Drawing.Color.Blue;
                            lblMessage.Appearance.ImageIndex = 30;
                            break;
                        }
                    case MessageTypes.None:
                        {
                            lblMessage.ForeColor = System.Drawing.Color.Blue;
                            lblMessage.Appearance.ImageIndex = -1;
                            break;
                        }
                }
                // The tooltip repeats the text so a message too long for the label can still be
                // read in full.
                lblMessage.ToolTip = lblMessage.Text = Message;

                // Passing an empty message hides the label. ClearScreen and the field handlers use
                // this to clear any old result.
                if (lblMessage.Text == String.Empty)
                {
                    lblMessage.Visible = false;
                }
                else
                {
                    lblMessage.Visible = true;
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        #endregion SetMessage

        #region ClearScreen

        /// <summary>
        /// Clear previus run data
        /// </summary>
        private void ClearScreen()
        {
            try
            {
                // Background colours go back to the default before any values are reset, so no
                // colour from the previous run stays on the new, empty form.
                txtPurchaseSum.BackColor = System.Drawing.Color.Empty;
                txtNumberOfPayments.BackColor = System.Drawing.Color.Empty;
                txtLastPaymentSum.BackColor = System.Drawing.Color.Empty;
                txtCheckSum.BackColor = System.Drawing.Color.Empty;
                txtBankNumber.BackColor = System.Drawing.Color.Empty;
                txtBranchNumber.BackColor = System.Drawing.Color.Empty;
                txtAccount.BackColor = System.Drawing.Color.Empty;
                txtCheckNumber.BackColor = System.Drawing.Color.Empty;
                txtCustomerID.BackColor = System.Drawing.Color.Empty;
                txtGuarentyID.BackColor = System.Drawing.Color.Empty;
                txtAuthorizationNumber.BackColor = System.Drawing.Color.Empty;
                txtCarNumber.BackColor = System.Drawing.Color.Empty;
                txtOrderNumber.BackColor = System.Drawing.Color.Empty;
                txtCustomerNumber.BackColor = System.Drawing.Color.Empty;
                txtPhoneNumber.BackColor = System.Drawing.Color.Empty;
                txtCompanyName.BackColor = System.Drawing.Color.Empty;
                txtCustomerFirstName.BackColor = System.Drawing.Color.Empty;
                txtCustomerLastName.BackColor = System.Drawing.Color.Empty;
                lkpCities.BackColor = System.Drawing.Color.Empty;
                lkpStreets.BackColor = System.Drawing.Color.Empty;
                txtHouseNumber.BackColor = System.Drawing.Color.Empty;
                txtPhoneNumberShadow.BackColor = System.Drawing.Color.Empty;
                cmbDateShadow.BackColor = System.Drawing.Color.Empty;
                cmbVehicleYear.Text = string.Empty;
                cmbVehicleYear.BackColor = System.Drawing.Color.Empty;
                txtDate.BackColor = System.Drawing.Color.Empty;

                // Assigning Text or SelectedIndex here raises the matching TextChanged handlers
                // below, which write into t and call BindPayments while the reset is still in
                // progress.
                txtPurchaseSum.Text = String.Empty;
                txtNumberOfPayments.SelectedIndex = 0;

                pnlLastPaymentSum.Enabled = false;
                txtLastPaymentSum.Text = String.Empty;

                txtCheckSum.Text = String.Empty;
                pnlCheckSum.Enabled = false;
                // The flag is cleared after txtCheckSum is emptied, so the next first-payment
                // amount is again treated as computed, not typed by the user.
                blnIsUserChangedFirstCheckSum = false;

                txtBankNumber.Text = String.Empty;
                txtBranchNumber.Text = String.Empty;
                txtAccount.Text = String.Empty;

                // Hok transactions use a fixed check number.
                if (PurchaseType == "Hok" || PurchaseType == "HokClearing")
                {
                    txtCheckNumber.Text = "01";
                }
                else
                {
                    txtCheckNumber.Text = String.Empty;
                }

                // When HokClearing is allowed, the company name panel is disabled.
                if (_ep.AllowedHokClearing)
                {
                    pnlCompanyName.Enabled = false;
                }

                txtCustomerID.Text = String.Empty;
                txtGuarentyID.Text = String.Empty;
                pnlGuarentorIdentity.Enabled = false;
                txtAuthorizationNumber.Text = String.Empty;
                txtAuthorizationNumber.Enabled = false;
                txtCarNumber.Text = String.Empty;
                txtOrderNumber.Text = String.Empty;
                txtCustomerNumber.Text = String.Empty;
                txtPhoneNumber.Text = String.Empty;
                SetMessage(MessageTypes.None, string.Empty);
                txtCompanyName.Text = String.Empty;
                txtCustomerFirstName.Text = String.Empty;
                txtCustomerLastName.Text = String.Empty;
                // EditValue is set to 0 and ItemIndex to -1 so that both lookups show no selected
                // city or street.
                lkpCities.EditValue = 0;
                lkpCities.ItemIndex = -1;
                lkpStreets.EditValue = 0;
                lkpStreets.ItemIndex = -1;
                txtHouseNumber.Text = String.Empty;
                txtPhoneNumberShadow.Text = String.Empty;

                // The Hok date combo is cleared before the branch below. For purchase types other
                // than Check and Hok, the date textbox is then filled from that freshly cleared
                // combo.
                ClearHokDateCombo();

                if (PurchaseType == "Check" || PurchaseType == "Hok")
                {
                    txtDate.DateTime = System.DateTime.Now;
                }
                else
                {
                    CopyHokDateComboToCheckDateTextbox();
                }

                btnCancel.Visible = false;

                // Set the FocusControl on TxtPurchaseSum
                txtPurchaseSum.Focus();
                // The swipe state is reset here, after all text assignments, so whatever the
                // TextChanged handlers did, the form ends with no swiped check data.
                _checkType = "0";
                _securityDigit = "0";
                _isSwiped = false;

                // initPurchaseTransaction runs only when a transaction object already exists. On
                // the very first clear, before t is created, this step is skipped.
                if (t != null)
                {
                    initPurchaseTransaction();
                }

                // Validate the form
                this.Validate();
                // Labels are re-applied last, because the customer-ID handler may have switched
                // the name labels to the guarantor wording.
                SetLanguages();
            }

            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        #endregion ClearScreen

        #region LockScreen

        /// <summary>
        /// Lock the screen and releas it
        /// </summary>
        /// <param name="isLock">if true - lock , else releasse </param>
        private void LockScreen(bool isLock)
        {
            try
            {
                // Locking disables the whole purchase-details group and every field. Unlocking
                // re-enables them all.
                this.groupPurchaseDetails.Enabled = !isLock;
                this.EnableAllFields(!isLock);

                // A purchase-type checkbox follows the lock state only when the parameters allow
                // that type. Otherwise it stays disabled whether the screen is locked or not. For
                // example, with check transactions not allowed, ckbCheckPurchaseType is disabled
                // even after unlocking.
                if (_ep.AllowedHokClearing || _ep.AllowedHokTransaction)
                    this.ckbHokPurchaseType.Enabled = !isLock;
                else
                    this.ckbHokPurchaseType.Enabled = false;

                if (_ep.AllowedCheckTransaction)
                    this.ckbCheckPurchaseType.Enabled = !isLock;
                else
                    this.ckbCheckPurchaseType.Enabled = false;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        #endregion LockScreen

        #region RefreshObjects

        public void RefreshObjects()
        {
            try
            {
                // The port is closed, if open, before the parameters are reloaded. A null port is
                // skipped.
                if (port != null)
                {
                    // Check if the port is open, if so close it
                    if (port.IsOpen)
                        port.Close();
                }
                // LoadDefaultParameters runs even when no port exists.
                this.LoadDefaultParameters();
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        #endregion RefreshObjects

        #region GotFocus

        /// <summary>
        /// Selects the whole text of a TextEdit on focus, so the next keystroke replaces the old
        /// value instead of appending to it. Any other control type is ignored.
        /// </summary>
        private void GotFocus(Object sender)
        {
            if (sender is DevExpress.XtraEditors.TextEdit)
            {
                (sender as DevExpress.XtraEditors.TextEdit).SelectionLength = (sender as DevExpress.XtraEditors.TextEdit).Text.Length;
                (sender as DevExpress.XtraEditors.TextEdit).SelectionStart = 0;
            }
        }

        /// <summary>
        /// Each of these focus handlers only forwards its control to the shared select-all routine
        /// above.
        /// </summary>
        private void txtCarNumber_GotFocus(object sender, EventArgs e)
        {
            GotFocus(sender);
        }

        private void txtGuarentyID_GotFocus(object sender, EventArgs e)
        {
            GotFocus(sender);
        }

        private void txtCustomerID_GotFocus(object sender, EventArgs e)
        {
            GotFocus(sender);
        }

        private void txtBranchNumber_GotFocus(object sender, EventArgs e)
        {
            GotFocus(sender);
        }

        private void txtBankNumber_GotFocus(object sender, EventArgs e)
        {
            GotFocus(sender);
        }

        private void txtAccount_GotFocus(object sender, EventArgs e)
        {
            GotFocus(sender);
        }

        private void txtCheckSum_GotFocus(object sender, EventArgs e)
        {
            GotFocus(sender);
        }

        private void txtCheckNumber_GotFocus(object sender, EventArgs e)
        {
            GotFocus(sender);
        }

        private void txtPurchaseSum_GotFocus(object sender, EventArgs e)
        {
            GotFocus(sender);
        }

        #endregion GotFocus

        #region txtNumberOfPayments_TextChanged

        private void txtNumberOfPayments_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetMessage(MessageTypes.None, "");
                // An EditValue of null counts as 0 payments. A non-numeric value makes ToInt32
                // throw, the catch logs it, and the panels are left unchanged.
                int numberOfPayments = 0;
                if (txtNumberOfPayments.EditValue != null)
                    numberOfPayments = Convert.ToInt32(System.Convert.ToString(txtNumberOfPayments.EditValue));
                // t is written without a null check. If no transaction exists yet, this throws and
                // the rest of the handler is skipped.
                t.NumberOfPayments = numberOfPayments;

                // For HokClearing the payment date combo is rebuilt from the new count before the
                // schedule is redrawn.
                if (PurchaseType == "HokClearing")
                    SetPaymentDateCombo();

                // The separate first-payment sum can be edited only when there is more than one
                // payment. With 1 payment the whole purchase is the single check.
                if (numberOfPayments > 1)
                    pnlCheckSum.Enabled = true;
                else
                    pnlCheckSum.Enabled = false;

                // The last-payment sum opens only above three payments. For example, 3 payments
                // leave it disabled and clear its value, while 4 payments enable it and keep
                // whatever was typed.
                if (numberOfPayments > 3)
                {
                    pnlLastPaymentSum.Enabled = true;
                }
                else
                {
                    pnlLastPaymentSum.Enabled = false;
                    this.txtLastPaymentSum.EditValue = string.Empty;
                }

                // BindPayments runs after t.NumberOfPayments is updated, then the validation rules
                // are rebuilt because the enabled panels may have changed.
                BindPayments();
                SetValidationProvider();
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        #endregion txtNumberOfPayments_TextChanged

        #region txtCustomerID_TextChanged

        private void txtCustomerID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetMessage(MessageTypes.None, "");
                int result = 0;
                // Text that is empty, non-numeric or out of int range disables the guarantor and
                // company panels and stops here, without touching the name labels.
                if (!int.TryParse(txtCustomerID.Text, out result))
                {
                    pnlGuarentorIdentity.Enabled = false;
                    pnlCompanyName.Enabled = false;
                    return;
                }

                // For a registered business customer a guarantor ID can be entered. For
                // HokClearing the company name opens too, and the name fields are relabelled as
                // the guarantor's name.
                if (_Global.validation.Customers.isBusinessRegisterd(Convert.ToInt32(txtCustomerID.Text)))
                {
                    pnlGuarentorIdentity.Enabled = true;

                    if (PurchaseType == "HokClearing")
                    {
                        pnlCompanyName.Enabled = true;
                        lblCustomerFirstName.Text = _Global.lang.GetString("GurantorFirstName");
                        lblCustomerLastName.Text = _Global.lang.GetString("GurantorLastName");
                    }
                    else
                    {
                        txtCompanyName.Text = string.Empty;
                        pnlCompanyName.Enabled = false;
                        lblCustomerFirstName.Text = _Global.lang.GetString("FirstName");
                        lblCustomerLastName.Text = _Global.lang.GetString("LastName");
                    }
                    // Change font size in accordance to language. The fonts replaced are disposed
                    // below, as this runs on every keystroke.
                    System.Drawing.Font oldFirstNameFont = lblCustomerFirstName.Font, oldLastNameFont = lblCustomerLastName.Font;
                    // Arabic uses a 7-point font and every other language uses 8-point, both in
                    // bold Tahoma.
                    if (_Global.lang.GetLanguage() == "ar-EG")
                    {
                        lblCustomerFirstName.Font = new System.Drawing.Font("Tahoma", 7, System.Drawing.FontStyle.Bold);
                        lblCustomerLastName.Font = new System.Drawing.Font("Tahoma", 7, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        lblCustomerFirstName.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold);
                        lblCustomerLastName.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold);
                    }
                    oldFirstNameFont.Dispose();
                    oldLastNameFont.Dispose();
                }
                else
                {
                    // A customer who is not a registered business gets the plain name labels, and
                    // any guarantor ID or company name typed earlier is cleared.
                    lblCustomerFirstName.Text = _Global.lang.GetString("FirstName");
                    lblCustomerLastName.Text = _Global.lang.GetString("LastName");
                    txtGuarentyID.Text = string.Empty;
                    pnlGuarentorIdentity.Enabled = false;
                    txtCompanyName.Text = string.Empty;
                    pnlCompanyName.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        #endregion txtCustomerID_TextChanged

        #region txtCheckSum_TextChanged

        private void txtCheckSum_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetMessage(MessageTypes.None, "");
                decimal purchaseSum;
                // This handler reformats the purchase sum field, not the check-sum field, using
                // the same #,#.00 pattern: 1234.5 becomes 1,234.50.
                if (Decimal.TryParse(this.txtPurchaseSum.Text, out purchaseSum))
                {
                    this.txtPurchaseSum.Text = purchaseSum.ToString("#,#.00");
                }

                if (t != null)
                {
                    decimal checkSum;
                    // t.CheckSum changes only when the text parses as a decimal. Unparsable text
                    // keeps the previous value, but BindPayments still runs.
                    if (Decimal.TryParse(this.txtCheckSum.EditValue.ToString(), out checkSum))
                    {
                        t.CheckSum = Convert.ToDecimal(this.txtCheckSum.EditValue.ToString() == "" ? "0" : this.txtCheckSum.EditValue.ToString());
                        // The amount is also held in agurot, that is hundredths: 150.25 becomes
                        // 15025.
                        t.CheckSumAgurot = t.CheckSum * 100;
                    }
                    BindPayments();
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        #endregion txtCheckSum_TextChanged

        #region txtPurchaseSum_TextChanged

        private void txtPurchaseSum_TextChanged(object sender, EventArgs e)
        {
            try
            {
                decimal purchaseSum = 0;
                SetMessage(MessageTypes.None, "");
                // A parsable sum is rewritten with thousands separators and two decimals, for
                // example 2500 becomes 2,500.00. Text that does not parse is left as typed.
                if (Decimal.TryParse(this.txtPurchaseSum.Text, out purchaseSum))
                {
                    this.txtPurchaseSum.Text = purchaseSum.ToString("#,#.00");                    
                }

                // Writing txtCheckSum raises txtCheckSum_TextChanged, which copies the first
                // payment into t. The flag is reset because this value comes from code, not from
                // the user.
                this.txtCheckSum.Text = GetFirstPayment().ToString("F2");
                blnIsUserChangedFirstCheckSum = false;

                decimal total;
                // The total updates only when t exists and the edit value parses. Otherwise t
                // keeps the previous total, and the check-sum field keeps the first-payment value
                // computed just above.
                if (t != null && decimal.TryParse(this.txtPurchaseSum.EditValue.ToString(), out total))
                {
                    t.TotalSum = Convert.ToDecimal(this.txtPurchaseSum.EditValue.ToString() == "" ? "0" : this.txtPurchaseSum.EditValue.ToString());
                    // The total is kept in agurot too: 1,200.00 gives 120000.
                    t.TotalSumAgurot = t.TotalSum * 100;

                    // The first payment is computed again after t.TotalSum has been updated, so
                    // the field reflects the new total.
                    this.txtCheckSum.Text = GetFirstPayment().ToString("F2");
                    blnIsUserChangedFirstCheckSum = false;

                    // With a single payment the check amount is the whole purchase sum. In every
                    // other case the schedule is rebuilt from the updated total.
                    if (Convert.ToInt32(this.txtNumberOfPayments.EditValue) == 1)
                        this.txtCheckSum.Text = this.txtPurchaseSum.EditValue.ToString();
                    else
                        BindPayments();
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        #endregion txtPurchaseSum_TextChanged

        #region txtCheckNumber_TextChanged

        private void txtCheckNumber_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetMessage(MessageTypes.None, "");
                // A typed check number no longer matches swiped check data, so the swipe flag,
                // check type and security digit go back to their defaults.
                _isSwiped = false;

                _checkType = "0";
                _securityDigit = "0";

                if (t != null)
                {
                    // An empty field is stored as check number 0. Non-numeric text throws, is
                    // logged, and BindPayments is skipped.
                    t.CheckNumber = Convert.ToInt32(this.txtCheckNumber.EditValue.ToString() == "" ? "0" : this.txtCheckNumber.EditValue.ToString());
                    BindPayments();
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        #endregion txtCheckNumber_TextChanged

        #region txtDate_TextChanged

        private void txtDate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty date is replaced by the current date and time before it is parsed.
                if (this.txtDate.EditValue == null)
                    this.txtDate.DateTime = System.DateTime.Now;

                if (t != null)
                {
                    DateTime dDate = new DateTime();

                    // Parsing tries dd/MM/yyyy first, then the current culture. If both fail,
                    // dDate remains default(DateTime) and that value becomes the due date.
                    if (!DateTime.TryParseExact(this.txtDate.EditValue.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dDate))
                        DateTime.TryParse(this.txtDate.EditValue.ToString(), out dDate);

                    // Any highlight on the date field is cleared once a date has been taken into
                    // t.
                    this.txtDate.BackColor = System.Drawing.Color.Empty;

                    t.DueDate = dDate;
                    BindPayments();
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        #endregion txtDate_TextChanged

        #region simpleButton7_Click

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        #endregion simpleButton7_Click

        #region txtPurchaseSum_KeyDown

        /// <summary>
        /// Enter is turned into a Tab keystroke, so focus moves to the next control in tab order.
        /// The other Enter-only KeyDown handlers below do the same.
        /// </summary>
        private void txtPurchaseSum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        #endregion txtPurchaseSum_KeyDown

        #region txtNumberOfPayments_KeyDown

        private void txtNumberOfPayments_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        #endregion txtNumberOfPayments_KeyDown

        #region txtCheckSum_KeyDown

        private void txtCheckSum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
                return;
            }
            else
            {
                // KeyDown fires before the key changes the text, so this test sees the text from
                // before the current keystroke. Any key other than Enter pressed while the field
                // has text marks the first-payment sum as user-edited.
                if (txtCheckSum.Text != string.Empty)
                {
                    blnIsUserChangedFirstCheckSum = true;
                }
                else
                {
                    blnIsUserChangedFirstCheckSum = false;
                }
            }
        }

        #endregion txtCheckSum_KeyDown

        #region txtCheckNumber_KeyDown

        private void txtCheckNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        #endregion txtCheckNumber_KeyDown

        #region txtBankNumber_KeyDown

        private void txtBankNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        #endregion txtBankNumber_KeyDown

        #region txtBranchNumber_KeyDown

        private void txtBranchNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        #endregion txtBranchNumber_KeyDown

        #region txtAccount_KeyDown

        private void txtAccount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        #endregion txtAccount_KeyDown

        #region txtCustomerNumber_KeyDown

        private void txtCustomerNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        #endregion txtCustomerNumber_KeyDown

        #region txtOrderNumber_KeyDown

        private void txtOrderNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter or Tab leads to car number, else customer first name, else the send button.
            // The first one whose panel is visible takes focus.
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                if (pnlCarNumber.Visible == true)
                {
                    txtCarNumber.Focus();
                }
                else
                {
                    if (this.pnlCustomerFirstName.Visible == true)
                    {
                        txtCustomerFirstName.Focus();
                    }
                    else
                    {
                        btnSendTransaction.Focus();
                    }
                }
            }
        }

        #endregion txtOrderNumber_KeyDown

        #region txtCustomerID_KeyDown

        private void txtCustomerID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                // This KeyData equals Keys.Shift | Keys.Tab, since Tab is LButton | Back in the
                // Keys enum. KeyCode ignores modifiers, so Shift+Tab also reaches this branch, and
                // it moves focus back to the account field.
                if (e.KeyData == (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift))
                {
                    this.txtAccount.Focus();
                    return;
                }

                // This tests Enabled, not Visible, because txtCustomerID_TextChanged enables the
                // guarantor panel only for registered business customers.
                if (this.pnlGuarentorIdentity.Enabled == true)
                {
                    txtGuarentyID.Focus();
                }
                else
                {
                    if (PurchaseType == "HokClearing")
                    {
                        // For HokClearing the next field depends on the configured ERP value. Each
                        // of the two listed values has its own target, and any other value goes to
                        // the first name.
                        if (_ep.ERP == "כללי")
                            txtOrderNumber.Focus();
                        else if (_ep.ERP == "סיבל")
                            txtCustomerNumber.Focus();
                        else
                            txtCustomerFirstName.Focus();
                    }
                    else
                    {
                        txtPhoneNumber.Focus();
                    }
                }
            }
        }

        #endregion txtCustomerID_KeyDown

        #region txtGuarentyID_KeyDown

        private void txtGuarentyID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                // Focus goes to the first visible panel in this order: company name, phone,
                // customer number, car number, with first name as the fallback.
                if (this.pnlCompanyName.Visible == true)
                {
                    txtCompanyName.Focus();
                }
                else
                {
                    if (pnlPhoneNumber.Visible == true)
                    {
                        txtPhoneNumber.Focus();
                    }
                    else
                    {
                        if (this.pnlCustomerNumber.Visible == true)
                        {
                            txtCustomerNumber.Focus();
                        }
                        else if (this.pnlCarNumber.Visible == true)
                        {
                            txtCarNumber.Focus();
                        }
                        else
                        {
                            txtCustomerFirstName.Focus();
                        }
                    }
                }
            }
        }

        #endregion txtGuarentyID_KeyDown

        #region txtCompanyName_KeyDown

        private void txtCompanyName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Same chain as the guarantor field, starting one step later at the phone number.
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                if (this.pnlPhoneNumber.Visible == true)
                {
                    txtPhoneNumber.Focus();
                }
                else
                {
                    if (this.pnlCustomerNumber.Visible == true)
                    {
                        txtCustomerNumber.Focus();
                    }
                    else if (this.pnlCarNumber.Visible == true)
                    {
                        txtCarNumber.Focus();
                    }
                    else
                    {
                        txtCustomerFirstName.Focus();
                    }
                }
            }
        }

        #endregion txtCompanyName_KeyDown

        #region txtDate_KeyDown

        private void txtDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Backspace is left to the editor. Every other key first parses the current date, so +
            // and - can step from it.
            if (e.KeyCode != System.Windows.Forms.Keys.Back)
            {
                if (this.txtDate.EditValue == null)
                    this.txtDate.DateTime = System.DateTime.Now;

                DateTime dDate = new DateTime();
                // The value is read as dd/MM/yyyy first. If that fails (a date value prints with
                // its time), it falls back to the current culture.
                if (!DateTime.TryParseExact(this.txtDate.EditValue.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dDate))
                    DateTime.TryParse(this.txtDate.EditValue.ToString(), out dDate);

                // Numpad plus and minus move the date by one day. AddDays rolls across month and
                // year ends, so the last day of a month plus one gives the first of the next.
                // Other keys only trigger the parse.
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Add:
                        this.txtDate.DateTime = dDate.AddDays(1);
                        break;

                    case System.Windows.Forms.Keys.Subtract:
                        this.txtDate.DateTime = dDate.AddDays(-1);
                        break;
                }
            }
        }

        #endregion txtDate_KeyDown

        #region txtAuthorizationNumber_KeyDown

        private void txtAuthorizationNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        #endregion txtAuthorizationNumber_KeyDown

        #region btnSendTransaction_KeyDown

        private void btnSendTransaction_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        #endregion btnSendTransaction_KeyDown

        #region txtBankNumber_TextChanged

        /// <summary>
        /// Bank, branch and account edits drop the swiped state the same way a check-number edit
        /// does, but they do not write into t.
        /// </summary>
        private void txtBankNumber_TextChanged(object sender, EventArgs e)
        {
            SetMessage(MessageTypes.None, "");
            _isSwiped = false;

            _checkType = "0";
            _securityDigit = "0";
        }

        #endregion txtBankNumber_TextChanged

        #region txtBranchNumber_TextChanged

        private void txtBranchNumber_TextChanged(object sender, EventArgs e)
        {
            SetMessage(MessageTypes.None, "");
            _isSwiped = false;

            _checkType = "0";
            _securityDigit = "0";
        }

        #endregion txtBranchNumber_TextChanged

        #region txtAccount_TextChanged

        private void txtAccount_TextChanged(object sender, EventArgs e)
        {
            SetMessage(MessageTypes.None, "");
            _isSwiped = false;

            _checkType = "0";
            _securityDigit = "0";
        }

        #endregion txtAccount_TextChanged

        #region txtGuarentyID_TextChanged

        /// <summary>
        /// Typing a guarantor ID only clears the current message.
        /// </summary>
        private void txtGuarentyID_TextChanged(object sender, EventArgs e)
        {
            SetMessage(MessageTypes.None, "");
        }

        #endregion txtGuarentyID_TextChanged

        #region txtAuthorizationNumber_TextChanged

        private void txtAuthorizationNumber_TextChanged(object sender, EventArgs e)
        {
            // The message is cleared only after a cancel attempt that returned an empty response
            // code. A cancel result with a code, or no result at all, keeps the message on screen.
            if (CancelResult != null)
            {
                if (CancelResult.ResponseCode == string.Empty)
                {
                    SetMessage(MessageTypes.None, "");
                }
            }
        }

        #endregion txtAuthorizationNumber_TextChanged

        #region txtCarNumber_TextChanged

        private void txtCarNumber_TextChanged(object sender, EventArgs e)
        {
            // Typing a car number only clears the current message.
            SetMessage(MessageTypes.None, "");
        }

        #endregion txtCarNumber_TextChanged

        #region txtCarNumber_Validating

        /// <summary>
        /// Validating when the focus leaves from the Control
        /// </summary>
        /// <param name="sender">The object that caused the event</param>
        /// <param name="e">Arguments</param>
        private void txtCarNumber_Validating(object sender, CancelEventArgs e)
        {
            // An empty car number is not validated, so leaving the field blank passes. e.Cancel is
            // never set here, so focus leaves whatever the result.
            if (txtCarNumber.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtCarNumber);
            }
        }

        #endregion txtCarNumber_Validating

        #region lkpCities_Validating

        private void lkpCities_Validating(object sender, CancelEventArgs e)
        {
            // An empty city is not validated, so only a selected or typed city is checked against
            // the rules.
            if (lkpCities.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(lkpCities);
            }
        }

        #endregion lkpCities_Validating

        #region lkpStreets_Validating

        private void lkpStreets_Validating(object sender, CancelEventArgs e)
        {
            // A street is validated only when text is present and the street table for the chosen
            // city has rows.
            if (lkpStreets.Text.Trim() != string.Empty && ((DataTable)lkpStreets.Properties.DataSource).Rows.Count > 0)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(lkpStreets);
            }
            else
            {
                // With no street typed, or no streets listed for the city, the street rule is
                // removed so the control cannot fail validation.
                dxValidationProvider1.SetValidationRule(lkpStreets, null);
            }
        }

        #endregion lkpStreets_Validating

        #region txtCompanyName_Validating

        private void txtCompanyName_Validating(object sender, CancelEventArgs e)
        {
            // Whitespace-only company names count as empty and are not validated.
            if (this.txtCompanyName.Text.Trim() != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(this.txtCompanyName);
            }
        }

        #endregion txtCompanyName_Validating
    }
}
