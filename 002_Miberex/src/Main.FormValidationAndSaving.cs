/*
 * Validates the purchase entry form, chooses the transaction type, and writes transactions and
 * cancellations to XML files through LastTransaction. ValidateForm runs the DevExpress validation
 * provider first, then checks fields one after another. It stops at the first failure, showing a
 * localized message and painting the failing control pink. As a side effect it sets
 * t.TransactionType, which the save methods later copy. IsPurchaseExistToCancel searches today's
 * transaction history folder for an authorization number. The save methods copy the shared fields
 * t, tr, cancelTransaction and CancelResult into the last-transaction file and into today's
 * end-of-day report file.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SydaTix;
using RalnoZo;
using System.Globalization;
using DevExpress.XtraPrinting;
using System.IO.Ports;
using DevExpress.XtraEditors.Controls;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using DevExpress.LookAndFeel;
using BrabeLia;
using DevExpress.XtraBars;


using NorriDor;

namespace Miberex
{
    public partial class Main : DevExpress.XtraEditors.XtraForm, IForm
    {
        #region Methods

        /// <summary>
        /// Returns true only when every check passes. Any exception returns false, so a field that
        /// does not convert counts as a failed form and not as a crash.
        /// </summary>
        bool ValidateForm()
        {
            #region DXErrorProvider Validation
            // The provider rules are set up again before each validation, so the rules always
            // match the form's current state.
            try
            {
                SetValidationProvider();


                // If the provider fails, the custom checks below never run and no SetMessage is
                // shown from this method.
                if (!dxValidationProvider1.Validate())
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // Exceptions from the provider stage are swallowed without logging, unlike the
                // second stage, which logs them.
                return false;
            }
            #endregion


            #region Json Parameters Validation
            // Each check below follows the same pattern. On failure it shows a message, paints the
            // control pink and returns. On success it resets the color to Color.Empty, which
            // clears a highlight left by an earlier attempt. Only the first failing field is
            // reported.
            try
            {
                ////// Total Sum
                if (txtPurchaseSum.Text == String.Empty)
                {
                    // The purchase sum must be non-empty, must parse as a decimal in the current
                    // culture and must be greater than zero. Each of these three steps can fail on
                    // its own.
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errortotalsum"));
                    txtPurchaseSum.BackColor = Color.Pink;
                    return false;
                }
                else
                {
                    txtPurchaseSum.BackColor = Color.Empty;
                }

                decimal ParseSumout = new decimal();
                if (!decimal.TryParse(txtPurchaseSum.Text, out ParseSumout))
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errortotalsum"));
                    txtPurchaseSum.BackColor = Color.Pink;
                    return false;
                }
                else
                {
                    txtPurchaseSum.BackColor = Color.Empty;
                }

                // Reaching this line means TryParse succeeded, so Convert.ToDecimal parses the
                // same text without throwing. Zero or a negative amount such as "-5" is rejected.
                if (Convert.ToDecimal(txtPurchaseSum.Text) <= 0)
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errortotalsum"));
                    txtPurchaseSum.BackColor = Color.Pink;

                    return false;
                }
                else
                {
                    txtPurchaseSum.BackColor = Color.Empty;
                }

                ////// Number Of Payments
                if (txtNumberOfPayments.EditValue.ToString() == String.Empty)
                {
                    // If EditValue is null, ToString throws. The outer catch then logs the error
                    // and returns false.
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errornumberofpayments"));
                    txtNumberOfPayments.BackColor = Color.Pink;
                    return false;
                }
                else
                {
                    txtNumberOfPayments.BackColor = Color.Empty;
                }


                ////// Check Sum
                if (txtCheckSum.Text == String.Empty)
                {
                    // The check sum has no TryParse step. Text that is not numeric makes the
                    // Convert.ToDecimal below throw, which the outer catch turns into a logged
                    // false.
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorchecksum"));
                    txtCheckSum.BackColor = Color.Pink;
                    return false;
                }
                else
                {
                    txtCheckSum.BackColor = Color.Empty;
                }
                // The first check may not exceed the total. For example, a check of 500 against a
                // total of 400 fails, and both fields are highlighted.
                if (Convert.ToDecimal(txtCheckSum.Text) > Convert.ToDecimal(txtPurchaseSum.Text))
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorhighchecksum"));
                    txtCheckSum.BackColor = Color.Pink;
                    txtPurchaseSum.BackColor = Color.Pink;
                    return false;
                }
                else
                {
                    txtCheckSum.BackColor = Color.Empty;
                    txtPurchaseSum.BackColor = Color.Empty;
                }

                if (Convert.ToDecimal(txtCheckSum.Text) > Convert.ToDecimal(txtPurchaseSum.Text))
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorhighchecksum"));
                    txtCheckSum.BackColor = Color.Pink;
                    txtPurchaseSum.BackColor = Color.Pink;
                    return false;
                }
                else
                {
                    txtCheckSum.BackColor = Color.Empty;
                    txtPurchaseSum.BackColor = Color.Empty;
                }

                // A first check equal to the whole total is allowed only for a single payment. A
                // total of 300 with a check of 300 passes with 1 payment and fails with 3
                // payments.
                if (Convert.ToDecimal(txtCheckSum.Text) == Convert.ToDecimal(txtPurchaseSum.Text) && Convert.ToInt32(txtNumberOfPayments.EditValue.ToString()) > 1)
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorhighchecksum"));
                    txtCheckSum.BackColor = Color.Pink;
                    txtPurchaseSum.BackColor = Color.Pink;
                    return false;
                }
                else
                {
                    txtCheckSum.BackColor = Color.Empty;
                    txtPurchaseSum.BackColor = Color.Empty;
                }

                // The check number is validated only for the "Check" purchase type. For other
                // types it may be empty.
                if (PurchaseType == "Check")
                {
                    ////// Check Number
                    if (txtCheckNumber.Text == String.Empty)
                    {
                        // Like the sum, the check number must be non-empty, numeric and positive,
                        // so "0" and "-1" both fail at the third step.
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorchecknumber"));
                        txtCheckNumber.BackColor = Color.Pink;
                        return false;
                    }
                    else
                    {
                        txtCheckNumber.BackColor = Color.Empty;
                    }

                    decimal num;
                    if (!decimal.TryParse(txtCheckNumber.Text, out num))
                    {
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorchecknumber"));
                        txtCheckNumber.BackColor = Color.Pink;
                        return false;
                    }
                    else
                    {
                        txtCheckNumber.BackColor = Color.Empty;
                    }

                    if (Convert.ToDecimal(txtCheckNumber.Text) <= 0)
                    {
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorchecknumber"));
                        txtCheckNumber.BackColor = Color.Pink;
                        return false;
                    }
                    else
                    {
                        txtCheckNumber.BackColor = Color.Empty;
                    }
                }
                ////// Bank Number
                if (txtBankNumber.Text == String.Empty)
                {
                    // Bank, branch and account are only checked for being non-empty. Their format
                    // is not checked here.
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorbanknumber"));
                    txtBankNumber.BackColor = Color.Pink;
                    return false;
                }
                txtBankNumber.BackColor = Color.Empty;

                ////// Branch Number
                if (txtBranchNumber.Text == String.Empty)
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorbranchnumber"));
                    txtBranchNumber.BackColor = Color.Pink;
                    return false;
                }
                txtBranchNumber.BackColor = Color.Empty;

                ////// Account Number
                if (txtAccount.Text == String.Empty)
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("erroraccountnumber"));
                    txtAccount.BackColor = Color.Pink;
                    return false;
                }
                txtAccount.BackColor = Color.Empty;

                ////// Customer Identity
                if (txtCustomerID.Text == String.Empty || (txtCustomerID.Text.Length < 4 && Convert.ToInt32(txtCustomerID.Text) != 18 || txtCustomerID.Text.Length > 9))
                {
                    // Because && binds tighter than ||, this fails when the ID is empty, longer
                    // than 9 characters, or shorter than 4 characters with a value other than 18.
                    // So "123" fails, "18" passes, and "1234" passes this stage.
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("erroridentity"));
                    txtCustomerID.BackColor = Color.Pink;
                    return false;
                }
                txtCustomerID.BackColor = Color.Empty;

                // The ID is passed on as an int, so text that does not parse throws and is caught
                // by the outer catch.
                if (!_Global.validation.Customers.isValidIDOrBusinessRegitered(Convert.ToInt32(txtCustomerID.Text)))
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("erroridentity"));
                    txtCustomerID.BackColor = Color.Pink;
                    return false;
                }
                txtCustomerID.BackColor = Color.Empty;

                ////// Guarentor Identity
                if (_ep.IsGuarentorIdentity)
                    if (txtGuarentyID.Text == String.Empty && _Global.validation.Customers.isBusinessRegisterd(Convert.ToInt32(txtCustomerID.Text)))
                    {
                        // When the guarantor option is on, a guarantor ID is required only if the
                        // customer ID is business registered.
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorguarentyidentity"));
                        txtGuarentyID.BackColor = Color.Pink;
                        return false;
                    }

                txtCustomerID.BackColor = Color.Empty;

                // The guarantor may not be the same person as the customer. The customer ID is
                // non-empty by this point, so two empty fields cannot match.
                if (txtGuarentyID.Text == txtCustomerID.Text)
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorguarentyidentity"));
                    txtCustomerID.BackColor = Color.Pink;
                    txtGuarentyID.BackColor = Color.Pink;
                    return false;
                }

                txtCustomerID.BackColor = Color.Empty;
                txtGuarentyID.BackColor = Color.Empty;

                if (_ep.IsGuarentorIdentity)
                {
                    if (pnlGuarentorIdentity.Enabled)
                    {
                        // When the guarantor panel is enabled, a business-registered number is
                        // refused as guarantor. Convert.ToInt32 throws on text that is not
                        // numeric, and the outer catch handles that.
                        if (_Global.validation.Customers.isBusinessRegisterd(Convert.ToInt32(txtGuarentyID.Text)))
                        {
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorguarentyidentity"));
                            txtGuarentyID.BackColor = Color.Pink;
                            return false;
                        }
                    }
                }

                txtGuarentyID.BackColor = Color.Empty;



                ////// Date
                if (txtDate.DateTime == DateTime.MinValue)
                {
                    // An unset date editor reports DateTime.MinValue, which is treated as no date
                    // chosen.
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errordate"));
                    txtDate.BackColor = Color.Pink;
                    return false;
                }
                txtDate.BackColor = Color.Empty;

                ////// Phone Number
                if (String.IsNullOrEmpty(txtPhoneNumber.Text))
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorPhone"));
                    txtPhoneNumber.BackColor = Color.Pink;
                    return false;
                }
                txtPhoneNumber.BackColor = Color.Empty;

                // The order number and customer number rules apply only when the ERP parameter
                // equals the value compared here.
                if (_ep.ERP == "סיבל")
                {
                    if (txtOrderNumber.Text == String.Empty)
                    {
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorordernumber"));
                        txtOrderNumber.BackColor = Color.Pink;
                        return false;
                    }
                    txtOrderNumber.BackColor = Color.Empty;
                    // At least 8 characters are required. This also makes the Substring(0, 2)
                    // calls below safe.
                    if (txtOrderNumber.Text.Length < 8)
                    {
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorordernumber"));
                        txtOrderNumber.BackColor = Color.Pink;
                        return false;
                    }
                    txtOrderNumber.BackColor = Color.Empty;
                    // This twenty-zero literal is exempt from the prefix rule. Any other order
                    // number must start with "3-", "6-" or "1-".
                    if (txtOrderNumber.Text != ("00000000000000000000"))
                    {
                        if (txtOrderNumber.Text.Substring(0, 2) != "3-" &&
                            txtOrderNumber.Text.Substring(0, 2) != "6-" &&
                            txtOrderNumber.Text.Substring(0, 2) != "1-")
                        {
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorordernumber"));
                            txtOrderNumber.BackColor = Color.Pink;
                            return false;
                        }
                        else
                            txtOrderNumber.BackColor = Color.Empty;
                    }
                    else
                    {
                        txtOrderNumber.BackColor = Color.Empty;
                    }
                    // The two-character prefix is removed and the rest must be digits only.
                    // "3-123456" gives "123456" and passes, and the twenty-zero value gives
                    // eighteen zeros and passes. Because * allows an empty match, an empty rest
                    // would also pass.
                    string strCustomerNumber = txtOrderNumber.Text.Substring(2, txtOrderNumber.Text.Length - 2);

                    Regex oRegularExpression = new Regex("^[0-9]*$");

                    if (!oRegularExpression.IsMatch(strCustomerNumber))
                    {
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorordernumber"));

                        txtOrderNumber.BackColor = Color.Pink;
                        return false;
                    }
                    txtOrderNumber.BackColor = Color.Empty;

                    ////// Customer Number
                    if (txtCustomerNumber.Text == String.Empty)
                    {
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorcustomernumber"));
                        txtCustomerNumber.BackColor = Color.Pink;
                        return false;
                    }
                    txtCustomerNumber.BackColor = Color.Empty;
                    // At least 5 characters are required, which also makes Substring(0, 1) safe.
                    if (txtCustomerNumber.Text.Length < 5)
                    {
                        SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorcustomernumber"));
                        txtCustomerNumber.BackColor = Color.Pink;
                        return false;
                    }
                    txtCustomerNumber.BackColor = Color.Empty;

                    strCustomerNumber = txtCustomerNumber.Text;

                    if (txtCustomerNumber.Text.Substring(0, 1) == "3")
                    {
                        oRegularExpression = new Regex("^[0-9]*$");

                        if (txtCustomerNumber.Text.Length != 9 && !oRegularExpression.IsMatch(strCustomerNumber))
                        {
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorcustomernumber"));
                            txtCustomerNumber.BackColor = Color.Pink;
                            return false;
                        }
                        txtCustomerNumber.BackColor = Color.Empty;
                    }
                    else
                    {
                        // A customer number that does not start with "3" may contain only digits
                        // and hyphens, so "12-345" passes and "12a45" fails.
                        oRegularExpression = new Regex("^[0-9-]*$");


                        if (!oRegularExpression.IsMatch(strCustomerNumber))
                        {
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorcustomernumber"));

                            txtCustomerNumber.BackColor = Color.Pink;
                            return false;
                        }
                        txtCustomerNumber.BackColor = Color.Empty;
                    }
                }

                //// Transaction Type.
                if (txtDate.DateTime.Date == System.DateTime.Now.Date && t.NumberOfPayments == 1)
                {
                    // The type is set from t, not from the form controls, so t must already hold
                    // the payment count. The rule is: today's date with one payment gives "01".
                    t.TransactionType = "01";
                }
                if (txtDate.DateTime.Subtract(System.DateTime.Now).TotalMinutes > 1 && t.NumberOfPayments == 1)
                {
                    // A date more than one minute in the future with one payment gives "02". A
                    // past date other than today with one payment matches neither rule, so t keeps
                    // whatever type it had.
                    t.TransactionType = "02";
                }
                if (t.NumberOfPayments > 1)
                {
                    // Any count above 1 gives "03" regardless of the date. This runs last, so it
                    // overrides the two rules above.
                    t.TransactionType = "03";
                }

                // CarRequired selects when a car number is needed. Mode 1 needs it for type "01",
                // 2 for "02", 3 for "03", 4 for "02" or "03", and 5 for every type. Any other
                // value skips the car check.
                if (_ep.CarRequired == 1 && t.TransactionType == "01" && !IsValidCarNumber(txtCarNumber.Text))
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorcarnumber"));
                    txtCarNumber.BackColor = Color.Pink;
                    return false;
                }
                txtCarNumber.BackColor = Color.Empty;

                if (_ep.CarRequired == 2 && t.TransactionType == "02" && !IsValidCarNumber(txtCarNumber.Text))
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorcarnumber"));
                    txtCarNumber.BackColor = Color.Pink;
                    return false;
                }
                txtCarNumber.BackColor = Color.Empty;

                if (_ep.CarRequired == 3 && t.TransactionType == "03" && !IsValidCarNumber(txtCarNumber.Text))
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorcarnumber"));
                    txtCarNumber.BackColor = Color.Pink;
                    return false;
                }
                txtCarNumber.BackColor = Color.Empty;

                if (_ep.CarRequired == 4)
                    if (t.TransactionType == "02" || t.TransactionType == "03")
                    {
                        if (!IsValidCarNumber(txtCarNumber.Text))
                        {
                            SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorcarnumber"));
                            txtCarNumber.BackColor = Color.Pink;
                            return false;
                        }
                    }
                txtCarNumber.BackColor = Color.Empty;

                if (_ep.CarRequired == 5 && !IsValidCarNumber(txtCarNumber.Text))
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorcarnumber"));
                    txtCarNumber.BackColor = Color.Pink;
                    return false;
                }
                txtCarNumber.BackColor = Color.Empty;

                // Only installment transactions ("03") check their extra payments. A null Payments
                // list skips these checks.
                if (t.TransactionType == "03")
                {
                    if (t.Payments != null)
                    {
                        foreach (SydaTix.Payment p in t.Payments)
                        {
                            // Each extra payment needs a non-zero amount and a non-zero check
                            // number of at most 10 digits.
                            if (p.CheckSum == 0 || p.CheckNumber == 0 || p.CheckNumber.ToString().Length > 10)
                            {
                                SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorpaymentnumber"));
                                return false;
                            }

                        }
                        // This finds duplicate check numbers among the first check (t.CheckNumber)
                        // and all extra payments. The index i starts at -1 so the first check is
                        // compared first. After each pass, CheckNumber moves to the payment at i +
                        // 1, so every number is compared with all the numbers after it.
                        int CheckNumber = 0;
                        for (int i = -1; i < t.Payments.Count - 1; i++)
                        {
                            if (i == -1)
                                CheckNumber = t.CheckNumber;

                            for (int j = i + 1; j < t.Payments.Count; j++)
                            {
                                if (CheckNumber == t.Payments[j].CheckNumber)
                                {
                                    // Positions are reported one-based with the first check as 1,
                                    // so Payments[j] is position j + 2. For example, t.CheckNumber
                                    // 100 with Payments [101, 100] matches at i = -1 and j = 1,
                                    // and the message reports "1,3".
                                    SetMessage(MessageTypes.Failed, string.Format("{0} - {1},{2}", _Global.lang.GetString("errorcheckexist"), (i + 2).ToString(), (j + 2).ToString()));
                                    return false;
                                }
                            }
                            CheckNumber = t.Payments[i + 1].CheckNumber;
                        }
                    }
                }

                // Reaching this point means every check passed and t.TransactionType has been
                // updated.
                return true;
            }
            catch (Exception e)
            {
                _Global.logger.WriteLog(e);
                return false;
            }

            #endregion
        }

        /// <summary>
        /// A car number is valid only when its trimmed text is longer than 6 characters and the
        /// text parses as a non-zero Int32. "1234567" passes, "123456" is too short, and
        /// "12-34-567" does not parse.
        /// </summary>
        private bool IsValidCarNumber(string CarNumber)
        {
            try
            {
                if (CarNumber.Trim() == String.Empty)
                    return false;
                if (CarNumber.Trim().Length <= 6)
                    return false;
                int number;
                // TryParse with default styles accepts leading and trailing spaces. It fails for
                // values beyond Int32.MaxValue, so a 10-digit number above that limit is rejected.
                if (Int32.TryParse(CarNumber, out number))
                {
                    if (number == 0)
                        return false;
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                _Global.logger.WriteLog(e);
                return false;
            }
        }

        /// <summary>
        /// Looks for an uncanceled purchase with the given authorization number in today's history
        /// folder only, so purchases from earlier days are never found. The message out parameter
        /// carries a key and not display text. It is empty on success, "canceledpurchaseinpast" for
        /// a purchase already canceled, and otherwise stays at the initial not-found key.
        /// </summary>
        private bool IsPurchaseExistToCancel(string AuthorizationNumber, out string message)
        {
            message = "errorauthorizationnumbernotfound";
            try
            {
                // The shared _ep field is replaced with freshly loaded parameters, and this change
                // stays visible to the rest of the form after the method returns.
                _ep = new ErnParameters();

                string today, path, thisDayTransactionPath;
                DateTime TransactionDate = DateTime.Now;
                // Day folders are named ddMMyyyy with the invariant culture, so the name does not
                // depend on the machine's regional settings.
                today = TransactionDate.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);
                path = _ep.TransFilesPath + "Transactions_History\\";
                thisDayTransactionPath = Path.Combine(_ep.TransFilesPath, "Transactions_History", today);

                // The history root is created if missing, but a missing day folder just means
                // nothing was recorded today, so the method returns false.
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                if (!Directory.Exists(thisDayTransactionPath))
                    return false;

                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(thisDayTransactionPath);

                // Each file is read as an XML DataSet, and only the first row of its first table
                // is examined. A file that lacks either column is skipped.
                foreach (System.IO.FileInfo file in di.GetFiles())
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(file.FullName);
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        DataTable dt = ds.Tables[0];
                        if (dt.Columns.IndexOf("AuthorizationNumber") != -1 && dt.Columns.IndexOf("IsCanceled") != -1)
                        {
                            // A table with the columns but no rows makes Rows[0] throw. The catch
                            // logs it and returns false with the not-found message.
                            if (dt.Rows[0]["AuthorizationNumber"].ToString() == AuthorizationNumber)
                            {
                                // An empty IsCanceled value counts as canceled, the same as true.
                                // Only an explicit false makes the purchase cancellable.
                                if (dt.Rows[0]["IsCanceled"].ToString() != string.Empty && !Convert.ToBoolean(dt.Rows[0]["IsCanceled"]))
                                {
                                    message = "";
                                    return true;
                                }
                                else
                                {
                                    message = "canceledpurchaseinpast";
                                    return false;
                                }
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                // Errors such as unreadable XML end the search with false and leave the message at
                // its not-found key.
                _Global.logger.WriteLog(e);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the last-transaction file so it describes only the current transaction in t and
        /// its result in tr. The main row is reused and the check rows are rebuilt from scratch.
        /// Any exception is logged, and because saving is the final step, a failure leaves the file
        /// as it was.
        /// </summary>
        private void SaveLastTransactionToFile()
        {
            try
            {
                // A new LastTransaction instance replaces the shared lt field each time.
                lt = new LastTransaction(true);
                DataRow last;
                DataSet ds = lt.LoadFile();
                // Old check rows are removed so the file never mixes checks from two transactions.
                ds.Tables["Checks"].Clear();
                // The first existing row is overwritten in place. A new row is created only when
                // the table is empty.
                if (ds.Tables["LastTransaction"].Rows.Count > 0)
                    last = ds.Tables["LastTransaction"].Rows[0];
                else
                    last = ds.Tables["LastTransaction"].NewRow();
                last["BankNumber"] = t.BankNumber;
                last["BranchNumber"] = t.BranchNumber;
                last["AccountNumber"] = t.AccountNumber;
                last["ServiceType"] = t.ServiceId;
                last["TransactionType"] = t.TransactionType;
                last["TotalAmount"] = t.TotalSum;
                last["FirstCheckAmount"] = t.CheckSum;
                last["NumberOfPayments"] = t.NumberOfPayments;
                last["RetailerID"] = t.WeltezoMId;
                last["TransResult"] = tr.Message;
                last["AuthorizationNumber"] = tr.AuthorizationNumber;
                last["TransactionDate"] = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
                // A newly created row is attached here. The assignments below still reach it
                // because it is then part of the table.
                if (ds.Tables["LastTransaction"].Rows.Count == 0)
                    ds.Tables["LastTransaction"].Rows.Add(last);

                last["IsAUTHTypedManually"] = t.IsAUTHNumberTypedManually;

                last["IsCanceled"] = false;

                last["IdentityNumber"] = t.CustId.ToString();

                // These columns are added when an older file lacks them. Existing rows get no
                // value for them until assigned.
                if (!last.Table.Columns.Contains("PurchaseType"))
                    last.Table.Columns.Add("PurchaseType", typeof(string));
                last["PurchaseType"] = t.PurchaseType;

                if (!last.Table.Columns.Contains("GurantorIdentityNumber"))
                    last.Table.Columns.Add("GurantorIdentityNumber", typeof(string));
                last["GurantorIdentityNumber"] = t.GuarantorId.ToString();


                // The first check takes payment number 1 from t's own fields. Each extra payment
                // follows from number 2 onward, matching the positions used in ValidateForm's
                // duplicate message. Every row carries the same tr.ClientRequestCode.
                last = ds.Tables["Checks"].NewRow();
                last["PaymentNumber"] = 1;
                last["DueDate"] = t.DueDate;
                last["CheckNumber"] = t.CheckNumber;
                last["CheckAmount"] = t.CheckSum;
                last["AuthCode"] = tr.ClientRequestCode;
                ds.Tables["Checks"].Rows.Add(last);
                int i = 2;
                // If t.Payments is null, this loop throws and the catch logs it, so SaveDataToFile
                // is not reached.
                foreach (Payment p in t.Payments)
                {
                    last = ds.Tables["Checks"].NewRow();
                    last["PaymentNumber"] = i++;
                    last["DueDate"] = p.DueDate;
                    last["CheckNumber"] = p.CheckNumber;
                    last["CheckAmount"] = p.CheckSum;
                    last["AuthCode"] = tr.ClientRequestCode;
                    ds.Tables["Checks"].Rows.Add(last);
                }
                lt.SaveDataToFile(ds);
            }
            catch (Exception e)
            {
                _Global.logger.WriteLog(e);
            }
        }

        /// <summary>
        /// Appends the current transaction to today's end-of-day report file, whose name is the
        /// date in ddMMyyyy form plus ".xml". Unlike the last-transaction file, nothing is
        /// overwritten, so each call adds one report row plus its check rows.
        /// </summary>
        private void SaveLastTransactionToEndDayReport()
        {
            try
            {
                // A new instance replaces the shared ltHistory field on each call.
                ltHistory = new LastTransaction();
                DataRow last;
                DataSet ds = ltHistory.LoadEndDayReportFile(System.DateTime.Now.ToString("ddMMyyyy") + ".xml");

                last = ds.Tables["EndDayReport"].NewRow();
                last["BankNumber"] = t.BankNumber;
                last["BranchNumber"] = t.BranchNumber;
                last["AccountNumber"] = t.AccountNumber;
                last["ServiceType"] = t.ServiceId;
                last["TransactionType"] = t.TransactionType;
                last["TotalAmount"] = t.TotalSum;
                last["NumberOfPayments"] = t.NumberOfPayments;
                last["RetailerID"] = t.WeltezoMId;
                last["TransResult"] = tr.Message;
                last["AuthorizationNumber"] = tr.AuthorizationNumber;
                // The time stamp uses a fixed dd/MM/yyyy HH:mm pattern with the invariant culture,
                // the same as the last-transaction file.
                last["TransactionDate"] = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
                ds.Tables["EndDayReport"].Rows.Add(last);

                // Only the extra payments are written to the report's Checks table, numbered from
                // 2. No row with number 1 is written for the first check here.
                int i = 2;

                foreach (Payment p in t.Payments)
                {
                    last = ds.Tables["Checks"].NewRow();
                    last["PaymentNumber"] = i++;
                    last["DueDate"] = p.DueDate;
                    last["CheckNumber"] = p.CheckNumber;
                    last["CheckAmount"] = p.CheckSum;
                    last["AuthCode"] = tr.ClientRequestCode;
                    ds.Tables["Checks"].Rows.Add(last);
                }

                // The dataset is written back to the same day's file name that it was loaded from.
                ltHistory.SaveDataToEndDayReportFile(ds, System.DateTime.Now.ToString("ddMMyyyy") + ".xml");
            }
            catch (Exception e)
            {
                _Global.logger.WriteLog(e);
            }
        }

        /// <summary>
        /// Adds a cancellation row to today's end-of-day report. The row reuses the details of the
        /// original report row with the same authorization number as CancelResult, and records the
        /// cancel result's message.
        /// </summary>
        private void SaveCancelTransactionToEndDayReport()
        {
            try
            {
                LastTransaction lt = new LastTransaction();
                DataRow last;
                DataSet ds = lt.LoadEndDayReportFile(System.DateTime.Now.ToString("ddMMyyyy") + ".xml");

                // Only the first table of today's report is searched, so a purchase reported on an
                // earlier day is not matched. When several rows match, the last one wins.
                foreach (DataRow reportRow in ds.Tables[0].Rows)
                {
                    if (reportRow["AuthorizationNumber"].ToString() == CancelResult.AuthorizationNumber)
                    {
                        // The report stores values as text, so they are converted back to typed
                        // fields. An unparsable value throws, and the catch logs it before
                        // anything is saved.
                        cancelTransaction.BankNumber = Convert.ToInt32(reportRow["BankNumber"].ToString());
                        cancelTransaction.BranchNumber = Convert.ToInt32(reportRow["BranchNumber"].ToString());
                        cancelTransaction.AccountNumber = Convert.ToDouble(reportRow["AccountNumber"].ToString());
                        // The service type of the cancellation row is always "09", whatever the
                        // original row held.
                        cancelTransaction.ServiceId = "09";
                        cancelTransaction.TransactionType = reportRow["TransactionType"].ToString();
                        cancelTransaction.TotalSum = Convert.ToDecimal(reportRow["TotalAmount"].ToString());
                        cancelTransaction.NumberOfPayments = Convert.ToInt32(reportRow["NumberOfPayments"].ToString());
                        cancelTransaction.WeltezoMId = Convert.ToInt32(reportRow["RetailerID"].ToString());
                    }
                }

                // When no row matched, cancelTransaction keeps whatever values it already had, and
                // those are written.
                last = ds.Tables["EndDayReport"].NewRow();
                last["BankNumber"] = cancelTransaction.BankNumber;
                last["BranchNumber"] = cancelTransaction.BranchNumber;
                last["AccountNumber"] = cancelTransaction.AccountNumber;
                last["ServiceType"] = cancelTransaction.ServiceId;
                last["TransactionType"] = cancelTransaction.TransactionType;
                last["TotalAmount"] = cancelTransaction.TotalSum;
                last["NumberOfPayments"] = cancelTransaction.NumberOfPayments;
                last["RetailerID"] = cancelTransaction.WeltezoMId;
                // The result message comes from CancelResult, not from tr, so this row reflects
                // the cancellation response.
                last["TransResult"] = CancelResult.Message;
                last["AuthorizationNumber"] = CancelResult.AuthorizationNumber;
                last["TransactionDate"] = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
                ds.Tables["EndDayReport"].Rows.Add(last);
                // Only the report row is added here. No check rows are written for a cancellation.
                lt.SaveDataToEndDayReportFile(ds, System.DateTime.Now.ToString("ddMMyyyy") + ".xml");
            }
            catch (Exception e)
            {
                _Global.logger.WriteLog(e);
            }
        }

        #endregion

    }
}
