/*
 * Prepares the main form: LoadDefaultParameters reads the ErnParameters and LocalParams objects,
 * chooses the service address, sets culture and language, and on first load checks for an
 * application update and refreshes the city and street files. It then shapes the screen from those
 * parameters, creates the Transaction objects and handler delegates, fills the payments combo and
 * may start a serial-port listener thread. SetLanguages fills the visible captions through
 * _Global.lang, with purchase type, cancel state and permissions choosing among alternate strings.
 * LoadDefaultParameters creates _Global.lang before it calls SetLanguages, so that order must be
 * kept.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.IO.Ports;
using System.Threading;
using SydaTix;
using RalnoZo;
using BrabeLia;
using DevExpress.Utils;
using System.Xml.Serialization;

using NorriDor;
using System.Security.Cryptography;

namespace Miberex
{
    /// <summary>
    /// Main form for Miberex application.
    /// </summary>
    public partial class Main : DevExpress.XtraEditors.XtraForm , IForm
    {
        /// <summary>
        /// Load default parameters to form.
        /// </summary>
        private void LoadDefaultParameters()
        {
            // The outer try covers the whole method: an exception outside the inner block is
            // logged, shown in a plain message box, and disables the entire form.
            try
            {
                // The inner try covers parameter loading, update checks and city data; after its
                // catch, execution goes on at the retailer label with whatever _ep and lp hold. If
                // a constructor throws, the field keeps its earlier value.
                try
                {
                    // Both parameter objects are built fresh on every load; they are built again
                    // after the configuration dialog further down, so values saved there take
                    // effect.
                    _ep = new ErnParameters();
                    lp = new LocalParams();

                    // Only the exact value "TCPIP" selects the TCP proxy; any other Protocol
                    // value, empty included, selects the web service proxy.
                    if (lp.Protocol == "TCPIP")
                    {
                        _webServiceUrl = _Global.TCPIP_PROXY;
                    }
                    else
                    {
                        _webServiceUrl = _Global.WEBSERVICE_PROXY;
                    }
                    // A WebServiceUrl set in LocalParams.xml takes the place of either address.
                    if (!string.IsNullOrEmpty(lp.WebServiceUrl))
                        _webServiceUrl = lp.WebServiceUrl;
                    // The same _webServiceUrl is later passed to both Transaction objects, so the
                    // global copy and the transactions use one address.
                    _Global.CurrentURL = _webServiceUrl;

                    SetDefaultSkin(this);

                    // _Global.lang must exist before SetLanguages runs and before any GetString
                    // call below.
                    _Global.lang = new Language(lp.Language);

                    // Thread culture is set to he-IL for this thread only; the date box then gets
                    // its own ru-RU format provider, so dates show with Russian conventions
                    // (day.month.year with dots) while the rest uses he-IL.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("he-IL");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("he-IL");
                    txtDate.Properties.DisplayFormat.Format = new System.Globalization.CultureInfo("ru-RU");

                    SetLanguages();

                    // Window title is the localized product name, a dash, then _shownVersion.
                    this.Text = string.Format("{0} - {1}", _Global.lang.GetString("MiberexCRM"), _shownVersion);

                    // The check checkbox follows AllowedCheckTransaction on every load.
                    if (_ep.AllowedCheckTransaction)
                    {
                        ckbCheckPurchaseType.Enabled = true;
                    }
                    else
                    {
                        ckbCheckPurchaseType.Enabled = false;
                    }
                    // Only on first load is the starting tab chosen: Hok allowed (transaction or
                    // clearing) with checks not allowed opens the Hok tab; all other cases open
                    // the check tab. The Hok checkbox is enabled only inside this branch and is
                    // not disabled here otherwise.
                    if (_isFirstTimeLoading)
                    {
                        if (_ep.AllowedHokTransaction || _ep.AllowedHokClearing)
                        {
                            ckbHokPurchaseType.Enabled = true;
                            if (!_ep.AllowedCheckTransaction)
                            {
                                ChangeTabToHokTab();
                            }
                            else
                            {
                                ChangeTabToCheckTab();
                            }
                        }
                        else
                        {
                            ChangeTabToCheckTab();
                        }
                    }

                    if (_isFirstTimeLoading)
                    {
                        // The update list has one package, Miberex.zip, holding Miberex.exe.
                        var files = new List<FileListObject>();
                        files.Add(new FileListObject("Miberex.zip", "Miberex.exe", true));

                        // Any environment other than "TEST" uses the Version_Update folder; TEST
                        // uses Version_Update_Test. The version string is sent with its dots
                        // removed, so "1.2.3" becomes "123".
                        if (_Global.Environment != "TEST")
                        {
                            AU = new AutoUpdate(lp.UpdateServerUrl + "/Version_Update",
                                               "ERNServerDataVersions.txt",
                                                string.Empty,
                                                files,
                                                _version.Replace(".", ""));
                        }
                        else
                        {
                            AU = new AutoUpdate(lp.UpdateServerUrl + "/Version_Update_Test",
                                              "ERNServerDataVersions.txt",
                                              string.Empty,
                                              files,
                                              _version.Replace(".", ""));

                        }
                        // `CheckForUpdateVersion` fills `patchNotes` with the server version through
                        // `out`; the dialog shows it only when it reports a newer version.
                        string patchNotes = string.Empty;

                        // The update dialog is modal, so the rest of loading waits until it is
                        // closed.
                        if (AU.CheckForUpdateVersion(out patchNotes))
                        {
                            UpdateVersionDemo updateVersion = new UpdateVersionDemo(patchNotes, _version);
                            updateVersion.ShowDialog();
                        }

                        // City and street data are fetched when either file is missing; otherwise
                        // only when the saved date is unset or older than the server's. Both sides
                        // become eight-digit yyyyMMdd integers, so a plain integer comparison
                        // orders them by day. A non-numeric _CitiesListDateUpdate makes
                        // Convert.ToInt32 throw into the inner catch.
                        if (!System.IO.File.Exists("Cities.xml") || !File.Exists("Streets.xml"))
                        {
                            UpdateCitiesAndStreets();
                        }
                        else
                        {
                            if (lp.CitiesUpdateDate == DateTime.MinValue || (Convert.ToInt32(lp.CitiesUpdateDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)) < Convert.ToInt32(AU._CitiesListDateUpdate)))
                            {
                                UpdateCitiesAndStreets();
                            }
                        }

                        CheckForVersionUpdateMessage(false, "Both");
                    }

                    // City and street tables are loaded only when Hok clearing is allowed; the
                    // city table also feeds the city autocomplete.
                    if (_ep.AllowedHokClearing && File.Exists("Cities.xml"))
                    {
                        dtCities = new DataTable();
                        dtCities.ReadXml("Cities.xml");
                        dtFullStreets = new DataTable();
                        dtFullStreets.ReadXml("Streets.xml");
                        SetCityListAutoComplete(dtCities);

                    }

                    // After Program reports a newly created parameters file, the active form is
                    // hidden, the flag is cleared so this runs once, the user is warned, the
                    // configuration handler is called directly with null sender and arguments, and
                    // both parameter objects are then rebuilt to pick up what was saved.
                    if (Program.isNewParametersFileCreated)
                    {
                        System.Windows.Forms.Form.ActiveForm.Visible = false;
                        Program.isNewParametersFileCreated = false;
                        DevExpress.XtraEditors.XtraMessageBox.Show(_Global.lang.GetString("NewParameterFileUpdateRetailerDetails"), _Global.lang.GetString("UpdateParametersFile"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        configParameters_ItemClick(null, null);
                        _ep = new ErnParameters();
                        lp = new LocalParams();
                    }
                }
                catch (Exception ex)
                {
                    _Global.logger.WriteLog(ex, string.Empty, "LoadDefaultParameters");
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, _Global.lang.GetString("UpdateLocalParametersFile"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                // From here on the code runs even when the inner block failed.
                lblRetailerID.Text = _ep.RetailerID;
                // The ERP value chooses which ERP panels show. The first case hides both and fills
                // each box with twenty zeros: the customer box pads an empty string to twenty '0',
                // and the order box is padded from that customer text, giving the same twenty
                // zeros. The second shows only the order panel under a purchase identification
                // label; the third shows both. Any other value leaves panels and text untouched.
                switch (_ep.ERP)
                {
                    case ("ללא"):
                        ShowPanels(false, new string[] { "pnlCustomerNumber", "pnlOrderNumber" });
                        txtCustomerNumber.Text = string.Empty;
                        txtCustomerNumber.Text = txtCustomerNumber.Text.PadLeft(20, '0');
                        txtOrderNumber.Text = string.Empty;
                        txtOrderNumber.Text = txtCustomerNumber.Text.PadLeft(20, '0');
                        break;
                    case ("כללי"):
                        ShowPanels(false, new string[] { "pnlCustomerNumber" });
                        ShowPanels(true, new string[] { "pnlOrderNumber" });
                        // Visibility is also set directly on the two panels after ShowPanels.
                        pnlCustomerNumber.Visible = false;
                        pnlOrderNumber.Visible = true;

                        lblOrderNumber.Text = _Global.lang.GetString("PurchaseIdentificationNumber");
                        txtOrderNumber.Size = new System.Drawing.Size(106,24);

                        txtCustomerNumber.Text = string.Empty;
                        txtOrderNumber.Text = string.Empty;
                        break;
                    case ("סיבל"):
                        ShowPanels(true, new string[] { "pnlCustomerNumber", "pnlOrderNumber" });
                        txtOrderNumber.Size = new System.Drawing.Size(106, 24);
                        txtCustomerNumber.Text = string.Empty;
                        txtOrderNumber.Text = string.Empty;
                        break;
                }

                // The car number panel shows only when CarRequired is above zero.
                ShowPanels(_ep.CarRequired > 0, new string[] { "pnlCarNumber" });

                // For SubBranchCode 1 the vehicle-year combo is filled and its panel shows for any
                // purchase type other than "Check"; any other code hides it.
                if (_ep.SubBranchCode == 1)
                {
                    SetVehicleYearCombo();
                    ShowPanels(PurchaseType != "Check", new string[] { "pnlVehicleYear" });
                }
                else
                {
                    ShowPanels(false, new string[] { "pnlVehicleYear" });
                }

                SetMessage(Main.MessageTypes.None, string.Empty);

                // Two Transaction instances are kept: t carries the current PurchaseType for
                // purchases, while cancelTransaction is a separate instance for cancellations.
                t = new Transaction(_webServiceUrl, _Global.Environment);
                t.PurchaseType = PurchaseType;
                cancelTransaction = new Transaction(_webServiceUrl, _Global.Environment);

                // The result handlers and the serial-port handler are wrapped once per load in
                // MethodInvoker fields for later calls.
                TransactionResultInvoker = new MethodInvoker(GetTransactionResult);
                GetHokRequestResultInvoker = new MethodInvoker(GetHokRequestResult);

                CancelTransactionResultInvoker = new MethodInvoker(GetCancelTransactionResult);
                UpdateParametersInvoker = new MethodInvoker(GetUpdateTransactionResult);
                SerialPortThreadInvoker = new MethodInvoker(SerialPortDataReceived);

                // set payment number combobox
                txtNumberOfPayments.Properties.Items.Clear();
                // The last-payment panel starts disabled. When the maximum is zero or less, the
                // combo stays empty and the panel stays disabled.
                pnlLastPaymentSum.Enabled = false;
                if (_ep.GetMaximumPaymentsCount(PurchaseType) > 0)
                {
                    // GetMaximumPaymentsCount is called again on each loop test; for a maximum of
                    // 4 the combo lists "1" to "4".
                    for (int i = 1; i <= _ep.GetMaximumPaymentsCount(PurchaseType); i++)
                    {
                        txtNumberOfPayments.Properties.Items.Add(i.ToString());
                    }
                    // The first item is always "1", so at load the test below always takes the
                    // else branch, disabling the last-payment panel and clearing its value.
                    txtNumberOfPayments.Text = txtNumberOfPayments.Properties.Items[0].ToString();

                    int intNumberOfPayments = Convert.ToInt32(txtNumberOfPayments.Text);
                    if (intNumberOfPayments > 3)
                    {
                        pnlLastPaymentSum.Enabled = true;
                    }
                    else
                    {
                        pnlLastPaymentSum.Enabled = false;
                        txtLastPaymentSum.EditValue = string.Empty;
                    }


                }
                // The payment date combo is filled only when Hok clearing is allowed.
                if (_ep.AllowedHokClearing)
                {
                    SetPaymentDateCombo();
                }

                // The skin list is cleared and refilled with the same six names on each load.
                barUIDesigner.Strings.Clear();
                barUIDesigner.Strings.Add("Office 2007 Black");
                barUIDesigner.Strings.Add("iMaginary");
                barUIDesigner.Strings.Add("Lilian");
                barUIDesigner.Strings.Add("McSkin");
                barUIDesigner.Strings.Add("Coffee");
                barUIDesigner.Strings.Add("FenveRo");

                // Check purchases start with today's date; other types copy the date from the Hok
                // date combo.
                if (PurchaseType == "Check")
                {
                    txtDate.DateTime = DateTime.Now;
                }
                else
                {
                    CopyHokDateComboToCheckDateTextbox();
                }

                // A cancel in progress survives a reload; any other state is reset to a purchase.
                if (_transactionType != TransactionType.CancelTransaction)
                    _transactionType = TransactionType.PurchaseTransaction;

                // CheckReader must be numeric or Convert.ToInt32 throws into the outer catch,
                // disabling the form. A value above zero starts InitSerialPort on a named
                // background thread, which does not keep the process alive at exit.
                if (System.Convert.ToInt32(lp.CheckReader) > 0)
                {
                    Thread listenThread = new Thread(new ThreadStart(InitSerialPort)) { Name = "serialPortThread", IsBackground = true };
                    listenThread.Start();
                }

                // These handlers are added with += on each run and are not removed here, so
                // running the method again attaches them again.
                txtPurchaseSum.GotFocus += new EventHandler(txtPurchaseSum_GotFocus);
                txtCheckNumber.GotFocus += new EventHandler(txtCheckNumber_GotFocus);
                txtCheckSum.GotFocus += new EventHandler(txtCheckSum_GotFocus);
                txtAccount.GotFocus += new EventHandler(txtAccount_GotFocus);
                txtBankNumber.GotFocus += new EventHandler(txtBankNumber_GotFocus);
                txtBranchNumber.GotFocus += new EventHandler(txtBranchNumber_GotFocus);
                txtCustomerID.GotFocus += new EventHandler(txtCustomerID_GotFocus);
                txtGuarentyID.GotFocus += new EventHandler(txtGuarentyID_GotFocus);
                txtCarNumber.GotFocus += new EventHandler(txtCarNumber_GotFocus);

                txtCustomerID.PreviewKeyDown += new PreviewKeyDownEventHandler(txtCustomerID_PreviewKeyDown);
                txtGuarentyID.PreviewKeyDown += new PreviewKeyDownEventHandler(txtGuarentyID_PreviewKeyDown);
                txtCarNumber.PreviewKeyDown += new PreviewKeyDownEventHandler(txtCarNumber_PreviewKeyDown);

                // The update-purchase button is enabled only for AllowedCheckChanges from 1 to 3;
                // zero, negatives and values above 3 disable it.
                if ((_ep.AllowedCheckChanges > 0) && (_ep.AllowedCheckChanges <= 3))
                {
                    btnUpdatePurchase.Enabled = true;
                }
                else
                {
                    btnUpdatePurchase.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, string.Empty, "LoadDefaultParameters");
                MessageBox.Show(ex.Message);
                // Disabling the form leaves it shown but unusable after an unexpected failure.
                this.Enabled = false;
            }
        }

        /// <summary>
        /// Set all multiple language in Miberex.
        /// </summary>
        public void SetLanguages()
        {
            // Captions come from _Global.lang.GetString by key; an exception is only logged, so
            // every caption after the failing one keeps its earlier text.
            try
            {
                //set ribbon tabs
                ribbonPageGroup1.Text = _Global.lang.GetString("options");
                barLastReport.Caption = _Global.lang.GetString("lastreport");
                barExit.Caption = _Global.lang.GetString("exit");
                barClearScreen.Caption = _Global.lang.GetString("clearscreen");
                barCancelPurchase.Caption = _Global.lang.GetString("cancelpurchase");
                barEndDayReport.Caption = _Global.lang.GetString("enddayreport");
                barConfigParameters.Caption = _Global.lang.GetString("parameterssettings");
                barAbout.Caption = _Global.lang.GetString("about");
                barUpdateParameters.Caption = _Global.lang.GetString("updateparameters");
                barRefresh.Caption = _Global.lang.GetString("refresh");
                barAutomaticUpdate.Caption = _Global.lang.GetString("updateapplication");
                barReportDialog.Caption = _Global.lang.GetString("historypurchases");

                //set ribbon page
                ribbonPage1.Text = _Global.lang.GetString("miberex");
                btnUpdatePurchase.Caption = _Global.lang.GetString("UpdatePurchaseDetails");
                barLanguage.Caption = _Global.lang.GetString("uilanguage");
                barUIDesigner.Caption = _Global.lang.GetString("skinname");

                // set info layout control
                lblRetailerDetails.Text = _Global.lang.GetString("retailerdetails");
                lblRetailerIdentity.Text = _Global.lang.GetString("retailerid");
                lblContactERN.Text = _Global.lang.GetString("ernisrael");
                lblPhone.Text = _Global.lang.GetString("phone");
                lblFax.Text = _Global.lang.GetString("fax");
                label3.Text = _Global.lang.GetString("CustomerDepartmentPhone");
                layoutControlItem16.Text = _Global.lang.GetString("systemmessages");
                // In the TEST environment the visit-site label becomes a large bold red "TEST"
                // banner instead of the localized link text.
                if (_Global.Environment != "TEST")
                {
                    lblVisitSite.Text = _Global.lang.GetString("visiternsite");
                }
                else
                {
                    lblVisitSite.Font = new System.Drawing.Font("Arial", 49F, System.Drawing.FontStyle.Bold);
                    lblVisitSite.Text = "TEST";
                    lblVisitSite.ForeColor = System.Drawing.Color.Red;
                }
                // set authorization group control
                groupAuthorization.Text = _Global.lang.GetString("purchasetrans");
                lblAuthorizationNumber.Text = _Global.lang.GetString("authorizationnumber");
                btnCancel.Text = _Global.lang.GetString("exit");
                // A cancel in progress keeps the cancel caption. The purchase-type block further
                // down sets the send button again, so the cancel caption is set once more after it.
                if (_transactionType == TransactionType.CancelTransaction)
                    btnSendTransaction.Text = _Global.lang.GetString("cancelpurchase");
                else
                {
                    // Outside a cancel, the send button caption follows the purchase type.
                    if (PurchaseType == "Check")
                        btnSendTransaction.Text = _Global.lang.GetString("PurchaseCheckTransactionNow");
                    else
                        btnSendTransaction.Text = _Global.lang.GetString("PurchaseHokTransactionNow");
                }

                // set purchase details group control
                groupPurchaseDetails.Text = _Global.lang.GetString("purchasedetails");
                lblPurchaseSum.Text = _Global.lang.GetString("purchasesum");
                lblNumberOfPayments.Text = _Global.lang.GetString("paymentsnumber");
                lblCheckNumber.Text = _Global.lang.GetString("checknumber");
                lblBankNumber.Text = _Global.lang.GetString("bank");
                lblBranchNumber.Text = _Global.lang.GetString("branch");
                lblAccount.Text = _Global.lang.GetString("account");
                lblIdentity.Text = _Global.lang.GetString("identity");
                lblGuarentorIdentity.Text = _Global.lang.GetString("guarentoridentity");
                lblCarNumber.Text = _Global.lang.GetString("carnumber");
                lblVehicleYear.Text = _Global.lang.GetString("vehicleyear");
                // This lblDate choice holds only for Hok with clearing; the purchase-type block
                // below sets it again for checks and for Hok without clearing.
                if (_ep.AllowedUnevenPurchase)
                {
                    lblDate.Text = _Global.lang.GetString("FirstPaymentDate");
                }
                else
                {
                    lblDate.Text = _Global.lang.GetString("date");
                }

                // Whatever this block puts in lblCheckSum, the purchase-type block below always
                // sets it again, in a cancel as well.
                if (_transactionType != TransactionType.CancelTransaction)
                {
                    if (PurchaseType == "Check")
                    {
                        if (_ep.AllowedUnevenPurchase)
                        {
                            lblCheckSum.Text = _Global.lang.GetString("FirstPaymentCheckSum");
                        }
                        else
                        {
                            lblCheckSum.Text = _Global.lang.GetString("checksum");
                        }
                    }
                    else
                    {
                        if (_ep.AllowedUnevenPurchase)
                        {
                            lblCheckSum.Text = _Global.lang.GetString("FirstPaymentSum");
                        }
                        else
                        {
                            lblCheckSum.Text = _Global.lang.GetString("PaymentSum");
                        }
                    }
                }

                // These grid captions are overwritten below by purchase type; column 3's caption
                // is set only here.
                gridView1.Columns[0].Caption = _Global.lang.GetString("date");
                gridView1.Columns[1].Caption = _Global.lang.GetString("checksum");
                gridView1.Columns[2].Caption = _Global.lang.GetString("checknumber");
                gridView1.Columns[3].Caption = _Global.lang.GetString("payment");

                lblOrderNumber.Text = _Global.lang.GetString("ordernumber");
                lblCustomerNumber.Text = _Global.lang.GetString("CustomerNumber");
                lblPhoneNumber.Text = _Global.lang.GetString("PhoneNumber");
                lblDateCombo.Text = _Global.lang.GetString("FirstPaymentDate");
                lblCompanyName.Text = _Global.lang.GetString("CompanyName");
                // With the company panel enabled, the name labels become guarantor name labels.
                if (pnlCompanyName.Enabled == false)
                {
                    lblCustomerFirstName.Text = _Global.lang.GetString("FirstName");
                    lblCustomerLastName.Text = _Global.lang.GetString("LastName");
                }
                else
                {
                    lblCustomerFirstName.Text = _Global.lang.GetString("GurantorFirstName");
                    lblCustomerLastName.Text = _Global.lang.GetString("GurantorLastName");
                }
                // Arabic (ar-EG) with the company panel uses 7-point Tahoma for the longer
                // guarantor labels; all other cases use 8-point. New Font objects are created on
                // every call.
                if (_Global.lang.GetLanguage() == "ar-EG" && pnlCompanyName.Enabled)
                {
                    lblCustomerFirstName.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
                    lblCustomerLastName.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    lblCustomerFirstName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
                    lblCustomerLastName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
                }
                lblCities.Text = _Global.lang.GetString("CityName");
                lblStreets.Text = _Global.lang.GetString("StreetName");
                lblHouseNumber.Text = _Global.lang.GetString("HouseNumber");
                lblPhoneNumberShadow.Text = _Global.lang.GetString("CellPhoneNumber");
                lblLastPaymentSum.Text = _Global.lang.GetString("LastPaymentSum");
                ckbCheckPurchaseType.Text = _Global.lang.GetString("PurchaseTypeCheck");
                ckbHokPurchaseType.Text = _Global.lang.GetString("PurchaseTypeHok");
                if (this.PurchaseType == "Check")
                {
                    // Check purchases use check-specific captions for the group, sum, date, send
                    // button and the first three grid columns.
                    groupPurchaseDetails.Text = _Global.lang.GetString("CheckPurchaseDetails");
                    if (_ep.AllowedUnevenPurchase)
                    {
                        lblCheckSum.Text = _Global.lang.GetString("FirstPaymentCheckSum");
                    }
                    else
                    {
                        lblCheckSum.Text = _Global.lang.GetString("checksum");
                    }
                    lblDate.Text = _Global.lang.GetString("date");
                    btnSendTransaction.Text = _Global.lang.GetString("PurchaseCheckTransactionNow");
                    gridView1.Columns[2].Caption = _Global.lang.GetString("checknumber");
                    gridView1.Columns[1].Caption = _Global.lang.GetString("checksum");
                    gridView1.Columns[0].Caption = _Global.lang.GetString("date");
                }
                else
                {
                    // Hok purchases rename the grid columns to payment number, payment sum and
                    // payment date.
                    groupPurchaseDetails.Text = _Global.lang.GetString("HokPurchaseDetails");
                    if (_ep.AllowedUnevenPurchase)
                    {
                        lblCheckSum.Text = _Global.lang.GetString("FirstPaymentSum");
                    }
                    else
                    {
                        lblCheckSum.Text = _Global.lang.GetString("PaymentSum");
                    }
                    gridView1.Columns[2].Caption = _Global.lang.GetString("paymentnumber");
                    gridView1.Columns[1].Caption = _Global.lang.GetString("PaymentSum");
                    gridView1.Columns[0].Caption = _Global.lang.GetString("PaymentDate");
                    // With Hok clearing the send button asks for the customer's signature request
                    // and the date combo gets the first-payment label; without it lblDate takes
                    // that label instead.
                    if (_ep.AllowedHokClearing)
                    {
                        btnSendTransaction.Text = _Global.lang.GetString("CustomerRequestForHokSignature");
                        lblDateCombo.Text = _Global.lang.GetString("FirstPaymentDate");
                    }
                    else
                    {
                        lblDate.Text = _Global.lang.GetString("FirstPaymentDate");
                        btnSendTransaction.Text = _Global.lang.GetString("PurchaseHokTransactionNow");
                    }

                }
                // The cancel caption is set again here because the purchase-type block above
                // overwrote the send button.
                if (_transactionType == TransactionType.CancelTransaction)
                    btnSendTransaction.Text = _Global.lang.GetString("cancelpurchase");

                // The localized unexpected-error text is kept in strUnexpectedError for later
                // messages.
                strUnexpectedError = _Global.lang.GetString("unexpectederror");


            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, string.Empty, "SetLanguages");
            }
        }
    }
}
