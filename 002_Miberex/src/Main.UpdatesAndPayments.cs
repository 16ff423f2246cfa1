/*
 * Keeps the form's transaction files and payment schedule in step with user actions. After a
 * cancellation it marks the matching end-of-day report and the LastTransaction file; it also
 * refreshes the parameters file from the server, writes a receipt history text file, and splits a
 * purchase into a first cheque plus following payments for the grid. The parameter refresh runs
 * across threads: UpdateParameters shows a progress bar and starts a background thread, and
 * RunUpdateParameters stores the server reply in updateResult, which GetUpdateTransactionResult
 * reads on the UI thread. The payment methods share the transaction in t and the flag
 * blnIsUserChangedFirstCheckSum. BindPayments chooses an even split or, when a last payment sum is
 * typed, GetUnevenPartsPurchaseRestPayments, and binds the list to GridPayments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SydaTix;
using BrabeLia;
using RalnoZo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;


namespace Miberex
{
    public partial class Main : DevExpress.XtraEditors.XtraForm, IForm
    {
        #region Update TransactionToEndDayReport

        /// <summary>
        /// Marks a cancelled transaction in the end-of-day report folder by setting the type code
        /// "09" in the first report file whose first row carries the given authorisation number.
        /// </summary>
        private void UpdateCancelTransactionToEndDayReport(string AuthorizationNumber)
        {
            try
            {
                // Replaces the shared _ep field with a fresh ErnParameters, so the folder path
                // comes from freshly read settings and later users of _ep see this instance.
                _ep = new ErnParameters();
                string strEndDayReports = _ep.TransFilesPath + @"EndDayReports\";
                
                if (!Directory.Exists(strEndDayReports))
                {
                    Directory.CreateDirectory(strEndDayReports);
                }
                
                DirectoryInfo di = new DirectoryInfo(strEndDayReports);

                // Files are read in the order GetFiles returns them. Because the try wraps the
                // whole loop, one file that ReadXml cannot parse ends the scan and is only logged.
                foreach (FileInfo file in di.GetFiles())
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(file.FullName);

                    // Only the first row of the first table is compared. Files without an
                    // AuthorizationNumber column, or with no rows, are skipped.
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0
                        && ds.Tables[0].Columns.IndexOf("AuthorizationNumber") != -1
                        && ds.Tables[0].Rows[0]["AuthorizationNumber"].ToString() == AuthorizationNumber)
                    {
                        // The file is rewritten in place with its schema, so the column types
                        // survive the next ReadXml. The break stops after one match even if other
                        // files carry the same number.
                        ds.Tables[0].Rows[0]["TransactionType"] = "09";
                        ds.WriteXml(file.FullName, System.Data.XmlWriteMode.WriteSchema);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, string.Empty);
            }
        }

        #endregion

        #region Update LastTransaction.xml To "Cancel" File

        /// <summary>
        /// Flags the user's LastTransaction file as cancelled when its authorisation matches. Exceptions here
        /// reach the caller, because this method has no try/catch.
        /// </summary>
        private void UpdateLastTransactionToCancel(string AuthorizationNumber)
        {
            _ep = new ErnParameters();
            // The path comes from LastTransaction, so this method and the code that writes that
            // file agree on its location. A missing file is silently ignored.
            string strFilePath = new LastTransaction(true).FilePath;

            if (System.IO.File.Exists(strFilePath))
            {
                FileInfo file = new FileInfo(strFilePath);
                DataSet ds = new DataSet();
                ds.ReadXml(file.FullName);

                // The check mirrors the report update, but only the cancellation flag is changed.
                // The rest of the row is written back as it was read.
                if (ds != null && ds.Tables.Count > 0
                    && ds.Tables[0].Columns.IndexOf("AuthorizationNumber") != -1
                    && ds.Tables[0].Rows[0]["AuthorizationNumber"].ToString() == AuthorizationNumber)
                {
                    ds.Tables[0].Rows[0]["IsCanceled"] = true;
                    ds.WriteXml(file.FullName, System.Data.XmlWriteMode.WriteSchema);
                }
            }
        }

        #endregion

        #region Update Parameters

        private void RunUpdateParameters()
        {
            try
            {
                // Runs on the background thread from UpdateParameters. Results go through
                // updateResult and are handled on the UI thread by UpdateParametersInvoker. The
                // request is built on one Transaction, as the UI thread replaces t meanwhile
                // (ClearScreen, LoadDefaultParameters).
                SydaTix.Transaction t = this.t;
                // Convert.ToInt32 throws on a non-numeric RetailerID; the catch below then reports
                // the failure through the same handler as a server error.
                t.WeltezoMId = Convert.ToInt32(_ep.RetailerID);
                t.ManufacturerId = "RNT";
                t.ManufacturerVersion = GetVersionNumberByConnectionType();
                // This is a blocking server call, which is why it runs on this thread and not the
                // UI thread.
                updateResult = t.UpdateFileTransactionXML();
                // Invoke waits until the UI thread has handled updateResult, so the thread ends
                // only after the result is shown.
                Invoke(UpdateParametersInvoker);
            }
            catch(Exception ex)
            {
                _Global.logger.WriteLog(ex, string.Empty);
                // Runs off the UI thread, so the failure is handed to the result handler there,
                // which removes the progress bar and reports it. BeginInvoke does not wait, so a
                // thread being stopped cannot block here.
                updateResult = null;
                BeginInvoke(UpdateParametersInvoker);
            }
        }

        private void GetUpdateTransactionResult()
        {
            try
            {
                // Removes the marquee progress bar that UpdateParameters placed in this panel.
                // This happens first, so the bar also disappears on the failure paths.
                panelControl1.Controls.Clear();
                SetMessage(MessageTypes.System, string.Empty);

                // A null result, set when RunUpdateParameters failed, and the response codes CALL
                // and DECL are all shown as the same failure. Nothing is saved, and the validation
                // reset and focus below are skipped.
                if (updateResult == null || updateResult.ResponseCode == "CALL" || updateResult.ResponseCode == "DECL")
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorupdatefile"));
                    return;
                }

                // Builds a new parameters object from the reply instead of changing _ep, so the
                // settings are replaced only if Save succeeds.
                ErnParameters ep = new ErnParameters();
                ep.RetailerID = updateResult.WeltezoMId;
                ep.Parameters = updateResult.Message;
                ep.RetailerParametersXml = updateResult.RetailerParameters;

                if (ep.Save())
                {
                    // The panel choice below reads _ep, not the local ep just saved, so it depends
                    // on what LoadDefaultParameters leaves in _ep.
                    LoadDefaultParameters();

                    // הראה או הסתר לשונית מקדמה
                    if (_ep.AllowedUnevenPurchase)
                        ShowPanels(true, new string[] { "pnlLastPaymentSum" });
                    else
                        ShowPanels(false, new string[] { "pnlLastPaymentSum" });

                    SetMessage(MessageTypes.Success, _Global.lang.GetString("updatefileOK"));
                }
                else
                {
                    SetMessage(MessageTypes.Failed, _Global.lang.GetString("errorupdatefile"));
                }

                // Runs after both a successful and a failed save, so the validation rules match
                // whatever parameters are now loaded.
                SetValidationProvider();
                txtPurchaseSum.Focus();
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, string.Empty);
                panelControl1.Controls.Clear();
            }
        }

        public void UpdateParameters()
        {
            try
            {
                SetMessage(MessageTypes.System, _Global.lang.GetString("updatingparametersfile"));
                // The marquee bar only shows activity; it has no progress value.
                // GetUpdateTransactionResult removes it by clearing panelControl1.
                DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
                marqueeProgressBarControl.Width = 238;
                marqueeProgressBarControl.Height = 20;
                panelControl1.Controls.Add(marqueeProgressBarControl);
                // The method returns as soon as the thread starts. The outcome arrives later
                // through updateResult, so callers must not read the parameters right after this
                // call.
                Thread thr = new Thread(new ThreadStart(RunUpdateParameters));
                thr.Name = "UpdateFileThread";
                // As a background thread it does not keep the process alive when the form closes
                // during a slow server call.
                thr.IsBackground = true;
                thr.Start();
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, string.Empty);
                panelControl1.Controls.Clear();
            }
        }

        #endregion

        #region SaveLastTransactionToReceiptFile

        private void SaveLastTransactionToReceiptFile()
        {
            try
            {
                _ep = new ErnParameters();
                string strReceiptHistory = _ep.TransFilesPath + @"Receipt_History";
                
                if (!Directory.Exists(strReceiptHistory))
                {
                    Directory.CreateDirectory(strReceiptHistory);
                }

                // The name is the date, an underscore, the time and the voucher number padded to
                // four digits, with no extension. For example, voucher "7" at 14:05:09 gives a
                // name ending in _1405090007. A second save in the same second with the same
                // voucher overwrites the first.
                string strReceiptHistoryFullPath = strReceiptHistory + @"\" + string.Format("{0}_{1}{2}",
                            System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                            System.DateTime.Now.ToString("HHmmss", CultureInfo.InvariantCulture),
                            lp.VoucherNumber.PadLeft(4, '0'));
                
                // StreamWriter(path) creates or overwrites the file and writes UTF-8, so the
                // Hebrew keys are stored as UTF-8.
                TextWriter tw = new StreamWriter(strReceiptHistoryFullPath);

                #region Section: פרטי עסקה

                // The file is an INI-style layout of section headers and key=value lines. It is
                // built from t, the result tr and lp, so it must run after those hold the finished
                // transaction.
                tw.WriteLine("[פרטי עסקה]");
                tw.WriteLine(string.Format("{0}={1}", "מספר בנק", t.BankNumber));
                tw.WriteLine(string.Format("{0}={1}", "מספר סניף", t.BranchNumber));
                tw.WriteLine(string.Format("{0}={1}", "מספר חשבון", t.AccountNumber));
                tw.WriteLine(string.Format("{0}={1}", "סוג שירות", t.ServiceId));
                tw.WriteLine(string.Format("{0}={1}", "סוג תנועה", t.TransactionType));
                tw.WriteLine(string.Format("{0}={1}", "סכום כולל", t.TotalSum));
                tw.WriteLine(string.Format("{0}={1}", "מספר תשלומים", t.NumberOfPayments));
                tw.WriteLine(string.Format("{0}={1}", "מספר קופה", lp.CashierNumber));
                tw.WriteLine(string.Format("{0}={1}", "מספר פיתקית", lp.VoucherNumber));
                // Only response code "AUTH" counts as approved; any other code is written as the
                // declined text.
                tw.WriteLine(string.Format("{0}={1}", "סטטוס עסקה", (tr.ResponseCode == "AUTH" ? "עסקה אושרה" : "עסקה נדחתה")));

                #endregion

                #region Section: פרטי צ'ק ראשון

                tw.WriteLine("[פרטי צ'קים]");
                // The first cheque's keys get the suffix 01. Dates are written as ddMMyyyy with
                // the invariant culture, so the format does not depend on the machine's regional
                // settings.
                tw.WriteLine(string.Format("{0}01={1}", "תאריך פרעון", t.DueDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));
                tw.WriteLine(string.Format("{0}01={1}", "מספר צ'ק", t.CheckNumber));
                tw.WriteLine(string.Format("{0}01={1}", "סכום צ'ק", t.CheckSum));
                tw.WriteLine(string.Format("{0}01={1}", "מספר אישור", tr.AuthorizationNumber));

                #endregion

                #region Section: פרטי צ'קים הבאים

                if (t.Payments.Count > 0)
                {
                    foreach (Payment pay in t.Payments)
                    {
                        // Following cheques use their PaymentNumber padded to two digits, so
                        // payment 2 becomes 02 and the keys continue the numbering from 01.
                        string PaymentNumberPaded = pay.PaymentNumber.ToString().PadLeft(2, '0');
                        tw.WriteLine(string.Format("{0}{1}={2}", "תאריך פרעון", PaymentNumberPaded, pay.DueDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));
                        tw.WriteLine(string.Format("{0}{1}={2}", "מספר צ'ק", PaymentNumberPaded, pay.CheckNumber));
                        tw.WriteLine(string.Format("{0}{1}={2}", "סכום צ'ק", PaymentNumberPaded, pay.CheckSum));
                        // Every cheque line carries the same authorisation number from tr, because
                        // a single authorisation covers the whole transaction.
                        tw.WriteLine(string.Format("{0}{1}={2}", "מספר אישור", PaymentNumberPaded, tr.AuthorizationNumber));
                    }
                }

                #endregion

                tw.Close();
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, string.Empty);
            }
        }

        #endregion

        #region Bind Payments

        /// <summary>
        /// Binds the payments.
        /// </summary>
        private void BindPayments()
        {
            try
            {
                // Rebuilds the payment schedule from the current inputs and shows it in
                // GridPayments. With no transaction there is nothing to bind.
                if (t == null)
                    return;

                // An empty purchase sum clears both the schedule and the grid.
                if (txtPurchaseSum.Text == string.Empty)
                {
                    t.Payments = null;
                    GridPayments.DataSource = t.Payments;
                }
                else
                {
                    // Convert.ToInt16 throws if the payment count is empty or not a number; the
                    // catch only logs it and leaves the grid as it was.
                    t.NumberOfPayments = Convert.ToInt16(txtNumberOfPayments.EditValue.ToString());

                    // The loops below run over a copied array, so they work on a fixed snapshot
                    // while RemoveControlError changes the provider's state.
                    Control[] invalidControls = new Control[dxValidationProvider1.GetInvalidControls().Count];
                    dxValidationProvider1.GetInvalidControls().CopyTo(invalidControls, 0);

                    // if last payment sum is empty
                    if (txtLastPaymentSum.Text == string.Empty)
                    {
                        txtLastPaymentSum.BackColor = Color.Empty;
                        foreach (Control c in invalidControls)
                        {
                            if (c == txtLastPaymentSum)
                            {
                                dxValidationProvider1.RemoveControlError(c);
                            }
                        }

                        // Without a last payment sum the split is even. The first cheque is
                        // recalculated unless the user has typed a value of their own, which is
                        // kept.
                        if (txtCheckSum.Text == string.Empty || (!blnIsUserChangedFirstCheckSum))
                        {
                            txtCheckSum.BackColor = Color.Empty;
                            foreach (Control c in invalidControls)
                            {
                                if (c == txtCheckSum)
                                {
                                    dxValidationProvider1.RemoveControlError(c);
                                }
                            }

                            // GetFirstPayment puts the fractional part and the remainder of the
                            // division on the first cheque. The flag is reset because this value
                            // was not typed by the user.
                            txtCheckSum.Text = GetFirstPayment().ToString("F2");
                            blnIsUserChangedFirstCheckSum = false;

                        }

                        // GetRestPayments reads t.CheckSum and t.CheckSumAgurot; both must already
                        // reflect the first cheque, or it returns null when the cheque sum is 0.
                        t.Payments = GetRestPayments();
                    }
                    else
                    {
                        // A typed last payment switches to the uneven split. An empty first cheque
                        // is only cleared of errors here; the uneven method recalculates it.
                        if (txtCheckSum.Text == string.Empty)
                        {
                            txtCheckSum.BackColor = Color.Empty;
                            foreach (Control c in invalidControls)
                            {
                                if (c == txtCheckSum)
                                {
                                    dxValidationProvider1.RemoveControlError(c);
                                }
                            }

                            blnIsUserChangedFirstCheckSum = false;
                        }

                        t.Payments = GetUnevenPartsPurchaseRestPayments();
                    }

                    GridPayments.DataSource = t.Payments;

                    // For Hok and HokClearing purchases the cheque numbers are generated and
                    // cannot be edited in the grid.
                    if ((PurchaseType == "Hok") || (PurchaseType == "HokClearing"))
                        gridView1.Columns["CheckNumber"].OptionsColumn.AllowEdit = false;
                    else
                        gridView1.Columns["CheckNumber"].OptionsColumn.AllowEdit = true;
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, string.Empty);
            }
        }

        /// <summary>
        /// Gets payments of uneven purchase
        /// </summary>
        private List<Payment> GetUnevenPartsPurchaseRestPayments()
        {
            try
            {
                List<Payment> payments = new List<Payment>();
                if (t == null) return null;

                // Only an unset due date is taken from the date box. dd/MM/yyyy is tried first,
                // then the current culture; if both fail, dt stays DateTime.MinValue and the guard
                // below returns null.
                if (t.DueDate == DateTime.MinValue)
                {
                    DateTime dt;

                    if (!DateTime.TryParseExact(txtDate.EditValue.ToString(), "dd/MM/yyyy",
                                                CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    {
                        DateTime.TryParse(txtDate.EditValue.ToString(), out dt);
                    }

                    txtDate.BackColor = Color.Empty;
                    t.DueDate = dt;
                }

                //Add 1 to check number - default check number
                if (t.PurchaseType != "Check" && t.CheckNumber == 0)
                    t.CheckNumber = 1;

                // A null result means the inputs are incomplete; BindPayments then binds an empty
                // grid.
                if (t.TotalSum == 0 || t.DueDate == DateTime.MinValue || t.CheckNumber == 0 ||
                    t.NumberOfPayments == 0)
                    return null;

                // The first cheque is recalculated unless the user has set a non-zero amount of
                // their own.
                if (t.CheckSum == 0 || txtCheckSum.Text == string.Empty || !blnIsUserChangedFirstCheckSum)
                {
                    // Convert.ToDecimal throws on a non-numeric last payment; the catch then
                    // returns null.
                    decimal RestOfSum = t.TotalSum - System.Convert.ToDecimal(txtLastPaymentSum.Text);

                    if(t.NumberOfPayments == 2)
                    {
                        t.CheckSum = RestOfSum;
                    }
                    else
                    {
                        // With N payments, the N-1 parts before the last one are split in whole
                        // units. With N = 1 this divides by zero, and the catch returns null.
                        t.CheckSum = Math.Floor(RestOfSum / (t.NumberOfPayments - 1));
                    }
                    
                    // The first cheque takes the fractional remainder. For a total of 1000.50, a
                    // last payment of 100 and N = 4: the rest is 900.50, floor(900.50 / 3) = 300,
                    // remainder 0.50, so the first cheque is 300.50.
                    decimal remainder = RestOfSum - (t.CheckSum * (t.NumberOfPayments - 1));

                    t.CheckSum = t.CheckSum + remainder;
                    txtCheckSum.Text = t.CheckSum.ToString();
                }

                // CheckSumAgurot is the first cheque amount times 100, the same unit as
                // TotalSumAgurot.
                t.CheckSumAgurot = (t.CheckSum)*100;

                // This is what is left for the middle payments after the first and last cheques.
                // With a total of 100000, a first cheque of 30000 and a last payment of 10000, it
                // is 60000.
                decimal TotalAgurotSum = t.TotalSumAgurot - t.CheckSumAgurot - System.Convert.ToDecimal(txtLastPaymentSum.Text) *100;
                // Two of the N payments are the first and last cheques, so N - 2 middle payments
                // remain. With N = 2 there are none.
                int RestPayments = t.NumberOfPayments - 2;
                decimal EachPerOne = decimal.Zero;
                
                // Each middle payment is rounded down to a whole unit: 60000 / 2 gives 30000. Any
                // leftover is corrected in the redistribution below.
                if (RestPayments > 0)
                    EachPerOne = Math.Floor((TotalAgurotSum / RestPayments) / 100) * 100;
                
                // Following cheques are numbered one after another from the first cheque's number.
                int checkNumber = t.CheckNumber;
                DateTime dueDate = t.DueDate;

                // Create payments.
                for (int i = 0; i < RestPayments; i++)
                {
                    Payment pay = new Payment();
                    pay.CheckNumber = ++checkNumber;

                    pay.CheckSumAgurot = EachPerOne;
                    pay.CheckSum = pay.CheckSumAgurot / 100;
                    
                    pay.PaymentNumber = i + 2;
                    // Each payment is due a whole month after the previous one. AddMonths moves to
                    // the last day of a shorter month.
                    pay.DueDate = dueDate.AddMonths(i + 1);
                    
                    payments.Add(pay);
                }

                // The last payment is exactly the typed amount and always comes after all middle
                // payments.
                Payment payFinal = new Payment();
                payFinal.CheckNumber = ++checkNumber;

                payFinal.CheckSumAgurot = Convert.ToDecimal(txtLastPaymentSum.Text) *100;
                payFinal.CheckSum = Convert.ToDecimal(txtLastPaymentSum.Text);

                // Its payment number and month come after the middle payments: with N = 4 it is
                // payment 4, due three months after the first cheque.
                payFinal.PaymentNumber = RestPayments + 2;
                payFinal.DueDate = dueDate.AddMonths(RestPayments + 1);


                payments.Add(payFinal);

                // Index 0 is the first middle payment and the last item is the final payment; only
                // the entries between them are reset to the even part.
                if (payments.Count > 1)
                {
                    decimal overAllPayments = t.TotalSumAgurot - t.CheckSumAgurot - System.Convert.ToDecimal(txtLastPaymentSum.Text) *100;
                    decimal overAll = 0;
                    
                    // Evenly distribute the rest of the sum.
                    for (int i = 1; i < payments.Count - 1; i++)
                    {
                        // Continuing the example: the single middle entry at index 1 gets
                        // floor(60000 / 2 / 100) * 100 = 30000.
                        payments[i].CheckSumAgurot = Math.Floor(Math.Floor(TotalAgurotSum / (payments.Count - 1)) / 100) * 100;
                        payments[i].CheckSum = payments[i].CheckSumAgurot / 100;
                        overAll += payments[i].CheckSumAgurot;
                    }
                    // The first middle payment takes what is left, 60000 - 30000 = 30000, so the
                    // middle parts add up exactly to the amount left after the first and last
                    // cheques. When N = 2, payments[0] is the final payment and this block is
                    // skipped.
                    payments[0].CheckSumAgurot = overAllPayments - overAll;
                    payments[0].CheckSum = payments[0].CheckSumAgurot / 100;
                    
                }
                return payments;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, string.Empty);
                return null;
            }
        }

        /// <summary>
        /// Gets the rest payment.
        /// </summary>
        private List<Payment> GetRestPayments()
        {
            try
            {
                List<Payment> payments = new List<Payment>();
                if (t == null) return null;

                // The date is handled as in the uneven split: an unparsable date leaves
                // DateTime.MinValue and the guard returns null.
                if (t.DueDate == DateTime.MinValue)
                {
                    DateTime dt;

                    if (!DateTime.TryParseExact(txtDate.EditValue.ToString(), "dd/MM/yyyy",
                                                CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    {
                        DateTime.TryParse(txtDate.EditValue.ToString(), out dt);
                    }

                    txtDate.BackColor = Color.Empty;
                    t.DueDate = dt;
                }

                //Add 1 to check number - default check number
                if (t.PurchaseType != "Check" && t.CheckNumber == 0)
                    t.CheckNumber = 1;

                // Unlike the uneven split, this method does not compute the first cheque; it needs
                // t.CheckSum to be set already, as BindPayments does through GetFirstPayment.
                if (t.TotalSum == 0 || t.CheckSum == 0 || t.DueDate == DateTime.MinValue || t.CheckNumber == 0 ||
                    t.NumberOfPayments == 0)
                    return null;

                // The amount left after the first cheque, in the same units as the *Agurot fields.
                // For 100050 with a first cheque of 33450, this is 66600.
                decimal TotalAgurotSum = t.TotalSumAgurot - t.CheckSumAgurot;
                // Every payment after the first cheque: N = 3 gives two.
                int RestPayments = t.NumberOfPayments - 1;
                decimal EachPerOne = 0;
                decimal RemainderOne = 0;

                if (RestPayments > 0)
                {
                    // 66600 / 2 = 33300, rounded down to a multiple of 100, so EachPerOne = 33300
                    // and RemainderOne = 66600 - 33300 = 33300.
                    EachPerOne = Math.Floor((TotalAgurotSum / RestPayments) / 100) * 100;
                    // The first of these cheques absorbs the remainder of the split, so EachPerOne
                    // * (RestPayments - 1) + RemainderOne equals TotalAgurotSum.
                    RemainderOne = TotalAgurotSum - EachPerOne * (RestPayments - 1);
                }

                int checkNumber = t.CheckNumber;
                DateTime dueDate = t.DueDate;

                // Create payments.
                for (int i = 0; i < RestPayments; i++)
                {
                    Payment pay = new Payment();
                    pay.CheckNumber = ++checkNumber;
                    // Payment number 2 takes the remainder share and later payments the even
                    // share. Numbering starts at 2 because the first cheque is payment 1.
                    pay.CheckSumAgurot = (i==0) ? RemainderOne : EachPerOne;
                    pay.CheckSum = pay.CheckSumAgurot / 100;
                    pay.PaymentNumber = i + 2;
                    pay.DueDate = dueDate.AddMonths(i + 1);
                    payments.Add(pay);
                }

                if (payments.Count > 1)
                {
                    decimal overAllPayments = t.TotalSumAgurot - t.CheckSumAgurot;
                    decimal overAll = 0;
                    // Evenly distribute the rest of the sum.
                    for (int i = 1; i < payments.Count; i++)
                    {
                        // All entries after the first get the rounded-down share of the remaining
                        // amount, floor(66600 / 2 / 100) * 100 = 33300 in the example.
                        payments[i].CheckSumAgurot = Math.Floor(Math.Floor(TotalAgurotSum / (payments.Count)) / 100) * 100;
                        payments[i].CheckSum = payments[i].CheckSumAgurot / 100;
                        overAll += payments[i].CheckSumAgurot;
                    }
                    // The first following cheque takes whatever is left, 66600 - 33300 = 33300, so
                    // the list always adds up to the total minus the first cheque.
                    payments[0].CheckSumAgurot = overAllPayments - overAll;
                    payments[0].CheckSum = payments[0].CheckSumAgurot / 100;
                }
                return payments;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, string.Empty);
                return null;
            }
        }

        /// <summary>
        /// Gets the first payment.
        /// </summary>
        private decimal GetFirstPayment()
        {
            try
            {
                // Returns 0 when there is no transaction, total or payment count, so BindPayments
                // writes 0.00 into the first cheque box.
                if (t == null) return 0;
                if (t.TotalSum == 0 || t.NumberOfPayments == 0) return 0;

                // The cast to int drops the fraction before dividing, and the integer division
                // rounds down. Total 1000.50 with N = 3: 1000 / 3 = 333, times 2 = 666.
                int otherPaymentsSum = ((int)(t.TotalSum) / t.NumberOfPayments) * (t.NumberOfPayments - 1);
                // The first cheque gets the rest, 1000.50 - 666 = 334.50, so the even shares that
                // follow are whole units.
                return t.TotalSum - otherPaymentsSum;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, string.Empty);
                return 0;
            }
        }

        #endregion
    }
}
