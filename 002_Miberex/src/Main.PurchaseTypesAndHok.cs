/*
 * Switches the main form's purchase screen between a check purchase and two Hok modes, and runs
 * the Hok customer-signature exchange with the web service. The purchase-type checkboxes call
 * ChangeTabToCheckTab or ChangeTabToHokTab. These set PurchaseType, clear the screen and its
 * validation errors, and rebuild the Transaction held in t through initPurchaseTransaction.
 * AdjustLayoutByPurchaseType shows and moves panels to match PurchaseType and the settings in _ep.
 * For Hok, SetPaymentDateCombo lists the allowed first-debit dates,
 * SendCustomerRequestForHokSignature sends the customer details and hands the reply to
 * GetHokRequestResult through two shared fields, and CheckIfExistCustomerSignature asks whether a
 * signature already exists. Other helpers refresh the cached city and street files, filter streets
 * by city, and fetch and run a framework installer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Web;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using SydaTix;
using DevExpress.XtraReports.UI;
using System.Net;
using DevExpress.XtraSplashScreen;
using System.Diagnostics.Contracts;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraGrid.Selection;

namespace Miberex
{
    public partial class Main : XtraForm, IForm
    {

        #region Private methods
        /// <summary>
        /// Builds one of three layouts: check, Hok with clearing allowed, or plain Hok. Which Hok
        /// layout is used depends on _ep.AllowedHokClearing, the same setting ChangeTabToHokTab
        /// uses to choose between "HokClearing" and "Hok".
        /// </summary>
        void AdjustLayoutByPurchaseType()
        {
            // While the type is unchanged the layout is left as it is. lastPurchaseType is
            // recorded at the start of each branch.
            if (lastPurchaseType == PurchaseType)
                return;

            // Any other value, null included, takes the Hok branch.
            if (PurchaseType == "Check")
            {
                lastPurchaseType = PurchaseType;

                // Buying transaction (Check)
                ShowPanels(true, "pnlCheckNumber", "pnlDate");

                MovePanel(pnlDate, pnlCheckNumber,enmLocationMove.MoveToLeft);
                MovePanel(pnlDateCombo, pnlCarNumber, enmLocationMove.MoveToLeft);

                // In the check layout pnlDateCombo is hidden whether or not Hok clearing is
                // allowed. Only the extra MovePanel call depends on that setting.
                if (_ep.AllowedHokClearing)
                {
                    ShowPanels(false, "pnlDateCombo");
                    MovePanel(pnlDateCombo, pnlCarNumber, enmLocationMove.MoveToLeft);
                }
                else
                    ShowPanels(false, "pnlDateCombo");

                // The last-payment field appears only when uneven payments are allowed. The same
                // rule repeats in every layout.
                if (_ep.AllowedUnevenPurchase)
                    ShowPanels(true, "pnlLastPaymentSum");
                else
                    ShowPanels(false, "pnlLastPaymentSum");

                // Check purchases hide the company name and vehicle year but show the ordinary
                // phone field.
                ShowPanels(false, "pnlCompanyName");

                ShowPanels(true, "pnlPhoneNumber");
                ShowPanels(false, "pnlVehicleYear");

                // pnlCarNumber follows _ep.CarRequired alone: any value above zero shows it.
                ShowPanels(_ep.CarRequired > 0, "pnlCarNumber");

                // Each of the three known ERP values sets both the customer-number and
                // order-number panels. Any other ERP value leaves both panels as they were.
                switch (_ep.ERP)
                {
                    case "ללא": ShowPanels(false, "pnlCustomerNumber", "pnlOrderNumber");
                        break;
                    case "כללי": ShowPanels(false, "pnlCustomerNumber");
                        ShowPanels(true, "pnlOrderNumber");
                        break;
                    case "סיבל":
                        ShowPanels(true, "pnlCustomerNumber", "pnlOrderNumber");
                        break;
                }

                // The customer name, address and shadow-phone fields used for the signature
                // request stay hidden for checks.
                ShowPanels(false, "pnlCustomerFirstName", "pnlCustomerLastName", "pnlCities", "pnlStreets", "pnlHouseNumber", "pnlPhoneNumberShadow");
            }
            else
            {
                lastPurchaseType = PurchaseType;
                // Buying transaction (Hok)
                if (_ep.AllowedHokClearing)
                {
                    // Hok clearing replaces the free date and the check number with pnlDateCombo,
                    // whose entries come from SetPaymentDateCombo.
                    ShowPanels(false, "pnlDate");
                    ShowPanels(false, "pnlCheckNumber");
                    MovePanel(pnlDate, pnlVehicleYear,enmLocationMove.MoveToLeft);
                    ShowPanels(true, "pnlDateCombo");
                    MovePanel(pnlDateCombo, pnlCheckSum,enmLocationMove.MoveToLeft);

                    if (_ep.AllowedUnevenPurchase)
                        ShowPanels(true, "pnlLastPaymentSum");
                    else
                        ShowPanels(false, "pnlLastPaymentSum");

                    // Hok clearing shows the company name, hides the ordinary phone field, and
                    // further down shows pnlPhoneNumberShadow, which
                    // SendCustomerRequestForHokSignature reads for the phone.
                    ShowPanels(true, "pnlCompanyName");
                    ShowPanels(true, "pnlCompanyName");
                    ShowPanels(false, "pnlPhoneNumber");

                    // Only SubBranchCode 1 shows the vehicle year. The car number shown with it is
                    // decided again just below.
                    if (_ep.SubBranchCode == 1)// תחבורה
                    {
                        ShowPanels(true, "pnlVehicleYear", "pnlCarNumber");
                    }
                    else
                    {
                        ShowPanels(false, "pnlVehicleYear");
                    }

                    // This later call sets pnlCarNumber by CarRequired alone, so it overrides what
                    // the branch above set.
                    ShowPanels(_ep.CarRequired > 0, "pnlCarNumber");


                    switch (_ep.ERP)
                    {
                        case "ללא":
                            ShowPanels(false, "pnlCustomerNumber", "pnlOrderNumber");
                            break;
                        case "כללי":
                            ShowPanels(false, "pnlCustomerNumber");
                            ShowPanels(true, "pnlOrderNumber");
                            break;
                        case "סיבל":
                            ShowPanels(true, "pnlCustomerNumber", "pnlOrderNumber");
                            break;

                    }


                    ShowPanels(true, "pnlCustomerFirstName", "pnlCustomerLastName", "pnlCities", "pnlStreets", "pnlHouseNumber", "pnlPhoneNumberShadow");
                }
                else // Hok transaction
                {
                    // Plain Hok keeps the free date picker and the phone field. Panels it does not
                    // name, such as pnlDateCombo, pnlCompanyName, pnlVehicleYear and pnlCarNumber,
                    // keep the state left by the previous layout.
                    ShowPanels(false, "pnlCheckNumber");
                    ShowPanels(true, "pnlDate");

                    if (_ep.AllowedUnevenPurchase)
                        ShowPanels(true, "pnlLastPaymentSum");
                    else
                        ShowPanels(false, "pnlLastPaymentSum");

                    ShowPanels(true, "pnlPhoneNumber");

                    switch (_ep.ERP)
                    {
                        case "ללא":
                            ShowPanels(false, "pnlCustomerNumber", "pnlOrderNumber");
                            break;
                        case "כללי":
                            ShowPanels(false, "pnlCustomerNumber");
                            ShowPanels(true, "pnlOrderNumber");
                            break;
                        case "סיבל":
                            ShowPanels(true, "pnlCustomerNumber", "pnlOrderNumber");
                            break;
                    }


                    // As in the check layout, the signature-request customer fields stay hidden.
                    ShowPanels(false, "pnlCustomerFirstName", "pnlCustomerLastName", "pnlCities", "pnlStreets", "pnlHouseNumber", "pnlPhoneNumberShadow");
                }
            }

          
        }

        /// <summary>
        /// Moves to the Hok tab, choosing "HokClearing" or "Hok" from the settings. If neither Hok
        /// mode is allowed, it shows an info dialog and leaves PurchaseType untouched.
        /// </summary>
        void ChangeTabToHokTab()
        {
            string PreviousPurchaseType = PurchaseType;
            if (!_ep.AllowedHokTransaction && !_ep.AllowedHokClearing)
            {
                try
                {
                    // Setting the checkbox back to checked reverts the user's unchecking, which is
                    // how a tab is chosen.
                    ckbHokPurchaseType.Checked = true;
                    Form frm = new CommercialInfoPopUp("Hok");
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                }
                catch (Exception ex)
                {
                    // A failure while opening the dialog is only logged. The method still returns
                    // without switching.
                    _Global.logger.WriteLog(ex);
                }
                return;
            }
            // A switch from check, or the first switch when no type is set yet, clears the screen.
            // Moving between Hok states keeps the entered data.
            if (PreviousPurchaseType == "Check"  ||  PreviousPurchaseType == null)
            {
                if (_ep.AllowedHokClearing)
                {
                    PurchaseType = "HokClearing";
                }
                else
                {
                    PurchaseType = "Hok";
                }
                ClearScreen();
                // The invalid controls are copied into an array first, so errors are removed while
                // walking a fixed snapshot.
                Control[] invalidControls = new Control[dxValidationProvider1.GetInvalidControls().Count];
                dxValidationProvider1.GetInvalidControls().CopyTo(invalidControls, 0);
                foreach (Control invalidControl in invalidControls)
                    dxValidationProvider1.RemoveControlError(invalidControl);
            }

            // "01" makes initPurchaseTransaction set CheckNumber to 1, so Hok transactions always
            // carry check number 1.
            txtCheckNumber.Text = "01";

            //Change purchase type from "Check" to "Hok/Hok Clearing" or from "Hok/Hok Clearing" to "Check"
            initPurchaseTransaction();

            // Validation is reset after the transaction is rebuilt. The check number is set again
            // after initPurchaseTransaction because that call replaces t.
            SetValidationProvider();

            //Setting the check number if needed
            t.CheckNumber = 1;
        }

        /// <summary>
        /// Switches to check mode. Clearing happens only when the type actually changes, but the
        /// transaction and validation are rebuilt on every call.
        /// </summary>
        void ChangeTabToCheckTab()
        {
            if (PurchaseType != "Check")
            {
                PurchaseType = "Check";

                ClearScreen();

                Control[] invalidControls = new Control[dxValidationProvider1.GetInvalidControls().Count];
                dxValidationProvider1.GetInvalidControls().CopyTo(invalidControls, 0);
                foreach (Control invalidControl in invalidControls)
                    dxValidationProvider1.RemoveControlError(invalidControl);

                // An empty check number keeps initPurchaseTransaction from setting CheckNumber, so
                // the user must type it in anew.
                txtCheckNumber.Text = "";
            }

            //Change purchase type from "Hok Clearing" to "Check"
            initPurchaseTransaction();

            SetValidationProvider();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Replaces t with a new Transaction for the current PurchaseType, so any earlier
        /// transaction state is dropped. DueDate is copied from the date picker. A non-empty check
        /// number goes through Convert.ToInt32, which throws on non-numeric text such as "A1" and
        /// leaves the exception to the caller.
        /// </summary>
        void initPurchaseTransaction()
        {
            t = new Transaction(_webServiceUrl, _Global.Environment);

            t.PurchaseType = PurchaseType;

            //Setting the paymentdate if needed
            t.DueDate = txtDate.DateTime;

            //Setting the check number if needed
            if (txtCheckNumber.Text != String.Empty)
                t.CheckNumber = Convert.ToInt32(txtCheckNumber.Text);
        }

        /// <summary>
        /// Runs the whole city and street download on the UI thread, so the form waits until it
        /// finishes.
        /// </summary>
        private void barUpdateCitiesAndStreets_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UpdateCitiesAndStreets();
        }

        #endregion

        #region IForm Members

        /// <summary>
        /// Binds the city lookup to a sorted copy without duplicate rows: ToTable(true) keeps
        /// distinct rows in DefaultView order. PopulateColumns builds the columns from the table,
        /// and the first is hidden while the second is captioned, so the table needs at least two
        /// columns.
        /// </summary>
        public void SetCityListAutoComplete(DataTable dtCityList)
        {
            dtCityList.DefaultView.Sort = "City_Name Asc";
            dtCityList = dtCityList.DefaultView.ToTable(true);

            lkpCities.Properties.DataSource = dtCityList;
            lkpCities.Properties.ForceInitialize();
            lkpCities.Properties.PopulateColumns();
            lkpCities.Properties.Columns[0].Caption = "קוד";
            lkpCities.Properties.Columns[0].Visible = false;
            lkpCities.Properties.Columns[1].Caption = "יישוב";
        }

        /// <summary>
        /// Does the same for streets. The table needs three columns, and only the second is
        /// visible.
        /// </summary>
        public void SetStreetListAutoComplete(DataTable dtStreetList)
        {
            dtStreetList.DefaultView.Sort = "Street_Name Asc";
            dtStreetList = dtStreetList.DefaultView.ToTable(true);

            lkpStreets.Properties.DataSource = dtStreetList;
            lkpStreets.Properties.ForceInitialize();
            lkpStreets.Properties.PopulateColumns();
            lkpStreets.Properties.Columns[0].Visible = false;
            lkpStreets.Properties.Columns[0].Caption = "קוד";
            lkpStreets.Properties.Columns[1].Caption = "רחוב";
            lkpStreets.Properties.Columns[2].Visible = false;
            // With no street text or an empty filtered list, the street rule is removed and the
            // color reset, so a city without streets does not block validation.
            if (lkpStreets.Text.Trim() == string.Empty || ((((DataTable)lkpStreets.Properties.DataSource).Rows.Count == 0)))
            {
                lkpStreets.BackColor = Color.White;
                dxValidationProvider1.SetValidationRule(lkpStreets, null);
            }
        }

        #endregion

        #region Handels

        /// <summary>
        /// Changing the city always clears the chosen street. It then rebinds the street lookup to
        /// the dtFullStreets rows of the new city only. If dtFullStreets is null, the street list
        /// and the city tooltip are left as they were.
        /// </summary>
        private void lkpCities_EditValueChanged(object sender, EventArgs e)
        {
            lkpStreets.EditValue = null;

            if (dtFullStreets != null)
            {
                DataView dvStreets = new DataView(dtFullStreets);
                // With no city chosen (a null value) no street matches, as for city 0.
                dvStreets.RowFilter = "City_ID=" + (lkpCities.EditValue ?? 0);
                SetStreetListAutoComplete(dvStreets.ToTable());
                lkpCities.ToolTip = lkpCities.Text;
            }
        }

        #endregion

        #region Methods

        
        /// <summary>
        /// Gathers the Hok customer details from the form and sends them through
        /// Hok_Customer_Details_Trans. The return code and message are stored in
        /// GetHokRequestRetCode and GetHokRequestMessageOutput, and Invoke then runs
        /// GetHokRequestResultInvoker on the form's UI thread. Both the success path and the
        /// failure path end with that Invoke, so the result delegate runs in either case.
        /// </summary>
        private void SendCustomerRequestForHokSignature()
        {
            try
            {

                SydaTix.WeltezoTransWS.Service AutoCompleteService = Utils.GetErnWebServiceProxy(_webServiceUrl);

                //Create customer details for distribution to Hok
                SydaTix.WeltezoTransWS.Customer_Details Hok_Customer_Details = new SydaTix.WeltezoTransWS.Customer_Details();

                int tmpInt32Res;
                long tmpInt64Res;
                decimal tmpDecRes;
                bool Converted;

                // Each failed TryParse leaves 0 in the out variable, and Converted is not checked
                // for these fields. So an empty or non-numeric entry is sent as 0 rather than
                // rejected.
                Converted = long.TryParse(txtAccount.Text, out tmpInt64Res); Hok_Customer_Details.Account_Number = tmpInt64Res ; 
                Converted = int.TryParse(txtBankNumber.Text, out tmpInt32Res); Hok_Customer_Details.Bank_Number = tmpInt32Res;
                Converted = int.TryParse(txtBranchNumber.Text, out tmpInt32Res); Hok_Customer_Details.Branch_Number = tmpInt32Res;
                Hok_Customer_Details.City_Name = lkpCities.Text;
                Hok_Customer_Details.Company_Name =   txtCompanyName.Text;
                Converted = int.TryParse(txtCustomerID.Text, out tmpInt32Res); Hok_Customer_Details.Customer_ID = tmpInt32Res;
                Hok_Customer_Details.First_Name = txtCustomerFirstName.Text.Trim();
                Converted = int.TryParse(txtGuarentyID.Text, out tmpInt32Res); Hok_Customer_Details.Guarantor_ID = tmpInt32Res;
                Converted = int.TryParse(txtHouseNumber.Text, out tmpInt32Res); Hok_Customer_Details.House_Number = tmpInt32Res;
                Hok_Customer_Details.Last_Name = txtCustomerLastName.Text.Trim();
                Converted = int.TryParse(txtPhoneNumberShadow.Text, out tmpInt32Res); Hok_Customer_Details.Phone_Number = tmpInt32Res;
                Converted = int.TryParse(_ep.RetailerID, out tmpInt32Res); Hok_Customer_Details.Retailer_ID = tmpInt32Res;
                Hok_Customer_Details.Street_Name = lkpStreets.Text;
                // Total_Sum is the amount in hundredths, as digits: "250.75" becomes 25075 and is
                // sent as "25075". A failed parse sends an empty string, and a sum of zero also
                // formats to an empty string under "#".
                Converted = decimal.TryParse(txtPurchaseSum.Text, out tmpDecRes);
                tmpDecRes = tmpDecRes * 100;
                Hok_Customer_Details.Total_Sum = Converted ? tmpDecRes.ToString("#") : "";
                // From here on, fields that fail to parse are sent as an empty string rather than
                // 0.
                Converted = int.TryParse(txtNumberOfPayments.Text, out tmpInt32Res); 
                Hok_Customer_Details.Number_Of_Payments =Converted ? tmpInt32Res.ToString() : "";
                // The first debit date is written as eight digits, year then month then day, taken
                // from txtDate, which the Hok date combo fills.
                Hok_Customer_Details.First_Debit_Date = txtDate.DateTime.ToString("yyyyMMdd");
                Converted = int.TryParse(txtCarNumber.Text, out tmpInt32Res); 
                Hok_Customer_Details.Vehicle_Number = Converted ? tmpInt32Res.ToString() : "";
                Converted = int.TryParse(cmbVehicleYear.Text, out tmpInt32Res);
                Hok_Customer_Details.Manufacture_Year = Converted ? tmpInt32Res.ToString() : "";
                // Street and city IDs come from the lookups' values and stay unset when nothing is
                // chosen.
                if (lkpStreets.EditValue != null)
                { Converted = int.TryParse(lkpStreets.EditValue.ToString(), out tmpInt32Res); Hok_Customer_Details.Street_ID = tmpInt32Res; }
                if (lkpCities.EditValue != null)
                { Converted = int.TryParse(lkpCities.EditValue.ToString(), out tmpInt32Res); Hok_Customer_Details.City_ID = tmpInt32Res; }
                // Any text in the guarantor ID marks the customer as a company (1). Empty text
                // means 0.
                if (txtGuarentyID.Text != string.Empty)
                    Hok_Customer_Details.Is_Company = 1;
                else
                    Hok_Customer_Details.Is_Company = 0;

                //Init data for output parameter
                GetHokRequestMessageOutput = string.Empty;

                //Call function in WebServices class for sendin Hok data to Web Service
                GetHokRequestRetCode = AutoCompleteService.Hok_Customer_Details_Trans(Hok_Customer_Details, ref GetHokRequestMessageOutput, "RNT;" + _shownVersion); 

                //Call the gethokRequestResult delegate
                Invoke(GetHokRequestResultInvoker);

            }
            catch (Exception ex)
            {
                // Code 999 tells GetHokRequestResult that the failure is local, so it shows
                // strUnexpectedError instead of a translated server code.
                _Global.logger.WriteLog(ex);
                //Init data for output parameter
                GetHokRequestRetCode = 999;
                GetHokRequestMessageOutput = strUnexpectedError;

                //Call the gethokRequestResult delegate
                Invoke(GetHokRequestResultInvoker);
            }
        }


        /// <summary>
        /// Runs on the UI thread with the reply stored by SendCustomerRequestForHokSignature. It
        /// first re-enables the send button and ribbon and empties panelControl1. It then treats
        /// codes 0 and 2 as success and any other code as failure.
        /// </summary>
        private void GetHokRequestResult()
        {
            btnSendTransaction.Enabled = true;
            ribbonControl1.Enabled = true;
            panelControl1.Controls.Clear();

            int RetCode = GetHokRequestRetCode;
            string strReturnMsg = GetHokRequestMessageOutput;
            string strLangRetCodeMsg;

            // For example, code 5 looks up "HokClearing_Error5". When GetString returns that key
            // unchanged, there is no translation and the server's own message is shown.
            if (((RetCode != 0) && (RetCode != 2)) || GetHokRequestRetCode == 999)
            {
                if (GetHokRequestRetCode == 999)
                {
                    strReturnMsg = GetHokRequestMessageOutput;
                }
                else
                {
                    strLangRetCodeMsg = _Global.lang.GetString("HokClearing_Error" + RetCode.ToString());

                    if (strLangRetCodeMsg != "HokClearing_Error" + RetCode.ToString())
                    {
                        strReturnMsg = strLangRetCodeMsg;
                    }
                }
                SetMessage(MessageTypes.Failed, strReturnMsg);
            }
            else
            {
                // On success the screen is locked, the send button is relabelled, and Cancel
                // appears so btnCancel_Click can undo the state.
                btnCancel.Visible = true;
                btnSendTransaction.Text = _Global.lang.GetString("PurchaseHokTransactionNow");
                LockScreen(true);

                // Code 2 still counts as success but shows its own translated text, or the server
                // text when no translation exists.
                if (RetCode == 2)
                {
                    strLangRetCodeMsg = _Global.lang.GetString("HokClearing_Error" + RetCode.ToString());

                    if (strLangRetCodeMsg != "HokClearing_Error" + RetCode.ToString())
                    {
                        strReturnMsg = strLangRetCodeMsg;
                    }

                    SetMessage(MessageTypes.Success, strReturnMsg);
                }
                else
                {
                    SetMessage(MessageTypes.Success, _Global.lang.GetString("CustomerSignatureRequestSent"));
                }

            }

        }


        /// <summary>
        /// Initialize vehicle year combo
        /// </summary>
        private void SetVehicleYearCombo()
        {
            // Lists years from the current one down to 2000, newest first. Items are appended to
            // whatever the combo already holds.
            try
            {
                int year = DateTime.Now.Year;

                while ( year >= 2000)
                {
                    cmbVehicleYear.Properties.Items.Add(year.ToString());
                    year--;
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }


        /// <summary>
        /// Fills cmbDateShadow with allowed first-debit dates on days 2, 10, 15 and 28 of each
        /// month from now through EndHokDate. It then preselects the earliest one through
        /// ClearHokDateCombo.
        /// </summary>
        private void SetPaymentDateCombo()
        {
            try
            {
                DateTime EndHokDate, CurDate;
                DateTime datMinimumFirstPayment;
                // The list is cleared before the payment count is parsed. A non-numeric count
                // therefore leaves an empty list, and the exception is logged before
                // ClearHokDateCombo is reached.
                cmbDateShadow.Properties.Items.Clear();

                // A single payment may be delayed by a number of months, several payments by a
                // number of days.
                if (Convert.ToInt32(txtNumberOfPayments.Text) == 1)
                {
                    EndHokDate = DateTime.Now.AddMonths(Convert.ToInt32(_ep.HokMaximumDelayedMonthsCount)).Date;
                }
                else
                {
                    EndHokDate = DateTime.Now.AddDays(Convert.ToInt32(_ep.HokMaximumDelayedDaysCount)).Date;
                }

                // The minimum first-payment date is midnight, MinimumDaysForFirstPayment days from
                // today.
                datMinimumFirstPayment = DateTime.Now.AddDays(_ep.MinimumDaysForFirstPayment).Date;

                cmbDateShadow.Properties.Items.Clear();

                // EndHokDate is a midnight date compared with the current time, so an end date of
                // today yields no entries.
                if (EndHokDate >= DateTime.Now)
                {

                    // The loop covers every calendar month from this one through EndHokDate's
                    // month. From November to the next February that is 1*12 + 2 - 11 = 3, so i
                    // runs from 0 to 3.
                    for (int i = 0; i <= ((EndHokDate.Year - DateTime.Now.Year) * 12 + EndHokDate.Month - DateTime.Now.Month); i++)
                    {
                        CurDate = DateTime.Now.AddMonths(i).Date;

                        DateTime PaymentDate = new DateTime(CurDate.Year, CurDate.Month, 2, 0, 0, 0);
                        if (PaymentDate <= EndHokDate)
                        {
                            // For example, on the 12th with MinimumDaysForFirstPayment 5, the
                            // minimum is the 17th, so this month offers only the 28th. Later
                            // months offer all four days up to EndHokDate. Entries are added in
                            // date order, so the first item is the earliest.
                            if (PaymentDate >= DateTime.Now.Date && PaymentDate >= datMinimumFirstPayment)
                            {
                                // The invariant "dd/MM/yyyy" text is exactly what
                                // CopyHokDateComboToCheckDateTextbox and
                                // cmbDateShadow_SelectedValueChanged parse back.
                                cmbDateShadow.Properties.Items.Add(PaymentDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                            }
                        }

                        PaymentDate = new DateTime(CurDate.Year, CurDate.Month, 10, 0, 0, 0);
                        if (PaymentDate <= EndHokDate)
                        {
                            if (PaymentDate >= DateTime.Now.Date && PaymentDate >= datMinimumFirstPayment)
                            {
                                cmbDateShadow.Properties.Items.Add(PaymentDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                            }
                        }

                        PaymentDate = new DateTime(CurDate.Year, CurDate.Month, 15, 0, 0, 0);
                        if (PaymentDate <= EndHokDate)
                        {
                            if (PaymentDate >= DateTime.Now.Date && PaymentDate >= datMinimumFirstPayment)
                            {
                                cmbDateShadow.Properties.Items.Add(PaymentDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                            }
                        }

                        PaymentDate = new DateTime(CurDate.Year, CurDate.Month, 28, 0, 0, 0);
                        if (PaymentDate <= EndHokDate)
                        {
                            if (PaymentDate >= DateTime.Now.Date && PaymentDate >= datMinimumFirstPayment)
                            {
                                cmbDateShadow.Properties.Items.Add(PaymentDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                            }
                        }
                    }
                }

                ClearHokDateCombo();
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }

        }

        /// <summary>
        /// Puts the first and earliest date into the combo, copies it into txtDate and enables the
        /// combo panel. With no items it does nothing.
        /// </summary>
        private void CopyHokDateComboToCheckDateTextbox()
        {
            if (cmbDateShadow.Properties.Items.Count > 0)
            {
                string strSelectedBeginDate = cmbDateShadow.Properties.Items[0].ToString();
                cmbDateShadow.Text = strSelectedBeginDate;
                pnlDateCombo.Enabled = true;

                if (strSelectedBeginDate != string.Empty)
                    txtDate.DateTime = DateTime.ParseExact(strSelectedBeginDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
                else
                    txtDate.Text = string.Empty;
            }
        }

        /// <summary>
        /// Defaults to the earliest date when one exists. When no date is allowed, it empties the
        /// combo and the date and disables pnlDateCombo.
        /// </summary>
        private void ClearHokDateCombo()
        {
            if (cmbDateShadow.Properties.Items.Count > 0)
            {
                CopyHokDateComboToCheckDateTextbox();
            }
            else
            {
                this.cmbDateShadow.Text = string.Empty;
                this.pnlDateCombo.Enabled = false;
                this.txtDate.Text = string.Empty;
            }
        }

        /// <summary>
        /// Asks the service whether this customer has already signed, and returns true only when it
        /// replies 1. Unlike SendCustomerRequestForHokSignature, it sends no street ID, city ID or
        /// Is_Company. Any error is logged and shown as strUnexpectedError, and false is returned,
        /// so false covers both "not signed" and "failed".
        /// </summary>
        private bool CheckIfExistCustomerSignature()
        {
            try
            {
                SydaTix.WeltezoTransWS.Service AutoCompleteService = Utils.GetErnWebServiceProxy(_webServiceUrl);

                //Create customer details for distribution to Hok
                SydaTix.WeltezoTransWS.Customer_Details Hok_Customer_Details = null;

                int tmpInt32Res;
                long tmpInt64Res;
                decimal tmpDecRes;
                bool Converted;
                string strReturnMsg = "";

                Hok_Customer_Details = new SydaTix.WeltezoTransWS.Customer_Details();

                Converted = long.TryParse(txtAccount.Text, out tmpInt64Res);
                Hok_Customer_Details.Account_Number = tmpInt64Res;
                Converted = int.TryParse(txtBankNumber.Text, out tmpInt32Res);
                Hok_Customer_Details.Bank_Number = tmpInt32Res;
                Converted = int.TryParse(txtBranchNumber.Text, out tmpInt32Res);
                Hok_Customer_Details.Branch_Number = tmpInt32Res;
                Hok_Customer_Details.City_Name = lkpCities.Text;
                Hok_Customer_Details.Company_Name = txtCompanyName.Text;
                Converted = int.TryParse(txtCustomerID.Text, out tmpInt32Res);
                Hok_Customer_Details.Customer_ID = tmpInt32Res;
                Hok_Customer_Details.First_Name = txtCustomerFirstName.Text.Trim();
                Converted = int.TryParse(txtGuarentyID.Text, out tmpInt32Res);
                Hok_Customer_Details.Guarantor_ID = tmpInt32Res;
                Converted = int.TryParse(txtHouseNumber.Text, out tmpInt32Res);
                Hok_Customer_Details.House_Number = tmpInt32Res;
                Hok_Customer_Details.Last_Name = txtCustomerLastName.Text.Trim();
                Converted = int.TryParse(txtPhoneNumberShadow.Text, out tmpInt32Res);
                Hok_Customer_Details.Phone_Number = tmpInt32Res;
                Converted = int.TryParse(_ep.RetailerID, out tmpInt32Res);
                Hok_Customer_Details.Retailer_ID = tmpInt32Res;
                Hok_Customer_Details.Street_Name = lkpStreets.Text;
                Converted = decimal.TryParse(txtPurchaseSum.Text, out tmpDecRes);
                tmpDecRes = tmpDecRes * 100;
                Hok_Customer_Details.Total_Sum = Converted ? tmpDecRes.ToString("#") : "";
                Converted = int.TryParse(txtNumberOfPayments.Text, out tmpInt32Res);
                Hok_Customer_Details.Number_Of_Payments = Converted ? tmpInt32Res.ToString() : "";
                Hok_Customer_Details.First_Debit_Date = txtDate.DateTime.ToString("yyyyMMdd");
                Converted = int.TryParse(txtCarNumber.Text, out tmpInt32Res);
                Hok_Customer_Details.Vehicle_Number = Converted ? tmpInt32Res.ToString() : "";
                Converted = int.TryParse(cmbVehicleYear.Text, out tmpInt32Res);
                Hok_Customer_Details.Manufacture_Year = Converted ? tmpInt32Res.ToString() : "";

                int ReturnValue;

                // A marquee bar stays in panelControl1 while the blocking service call runs. It is
                // removed afterwards, in the catch as well.
                MarqueeProgressBarControl marqueeProgressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
                marqueeProgressBarControl.Width = 238;
                marqueeProgressBarControl.Height = 20;
                panelControl1.Controls.Add(marqueeProgressBarControl);

                ReturnValue = AutoCompleteService.Hok_Customer_Client_Is_Signed(Hok_Customer_Details, ref strReturnMsg, "RNT;" + _shownVersion);

                panelControl1.Controls.Clear();

                if (ReturnValue == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch(Exception ex)
            {
                _Global.logger.WriteLog(ex);
                panelControl1.Controls.Clear();
                SetMessage(MessageTypes.Failed, strUnexpectedError);
                return false;
            }
        }
        #endregion

        #region Special events

        /// <summary>
        /// Clears and unlocks the form and returns to check mode. If ckbCheckPurchaseType was
        /// checked, unchecking it raises its handler, so ChangeTabToCheckTab also runs there. The
        /// explicit call then does not clear again because PurchaseType is already "Check".
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
          
            ClearScreen();
            LockScreen(false);
            ckbCheckPurchaseType.Checked = false;
            ChangeTabToCheckTab();
        }

        /// <summary>
        /// Copies the chosen date into txtDate by parsing the same invariant format the list was
        /// built with. With no selection, txtDate is emptied.
        /// </summary>
        private void cmbDateShadow_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbDateShadow.SelectedIndex >= 0)
            {
                string strSelectedBeginDate = cmbDateShadow.Properties.Items[cmbDateShadow.SelectedIndex].ToString();
                txtDate.DateTime = DateTime.ParseExact(strSelectedBeginDate,
                                        "dd/MM/yyyy",
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        System.Globalization.DateTimeStyles.None);
            }
            else
                txtDate.Text = string.Empty;
        }


        /// <summary>
        /// Downloads the city and street tables and rewrites Cities.xml and Streets.xml, with
        /// schema, in the process's current directory. It then records the update time in lp. It
        /// only writes the files; the form's lookups are not rebound here.
        /// </summary>
        private void UpdateCitiesAndStreets()
        {
            try
            {
                SydaTix.WeltezoTransWS.Service AutoCompleteService = Utils.GetErnWebServiceProxy(_webServiceUrl);

                DataSet dataset = new DataSet();

                string strReturnMsg = "";

                XmlTextReader xmlReader = new XmlTextReader(new StringReader(AutoCompleteService.Get_Cities_Streets(
                                                                                                ref strReturnMsg,
                                                                                                "RNT;" + _shownVersion,
                                                                                                "0",
                                                                                                "")));
                // With DTD processing ignored and no resolver set, reading the reply fetches no
                // external resources.
                xmlReader.DtdProcessing = DtdProcessing.Ignore;
                xmlReader.XmlResolver = null;
                dataset.ReadXml(xmlReader);
                // An answer without both tables keeps the cached files.
                if (dataset.Tables.Count < 2)
                    throw new Exception(strReturnMsg);

                // The old files are deleted before writing. The first table always becomes the
                // cities file and the second the streets file.
                if (File.Exists("Cities.xml"))
                {
                    File.Delete("Cities.xml");
                }
                if (File.Exists("Streets.xml"))
                {
                    File.Delete("Streets.xml");
                }

                dataset.Tables[0].WriteXml("Cities.xml", XmlWriteMode.WriteSchema, true);
                dataset.Tables[1].WriteXml("Streets.xml", XmlWriteMode.WriteSchema, true);

                // The update time is saved only after both files are written. Any failure goes to
                // the catch, which only logs.
                lp.CitiesUpdateDate = DateTime.Now;
                lp.SaveToFile();

            }
            catch(Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        /// <summary>
        /// Returns true only when the registry key exists and its Release value is at least 378389.
        /// A missing key, or a missing Release value read as -1, gives false, and a non-numeric
        /// value throws from Convert.ToInt32.
        /// </summary>
        private bool ExistNetFramework()
        {
            using (RegistryKey rkNetReg = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full"))
            {
                String ExecutingDirectory = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;

                if (rkNetReg != null && Convert.ToInt32(rkNetReg.GetValue("Release", -1, RegistryValueOptions.None).ToString()) >= 378389)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Fetches the installer into the executable's folder unless a file with that name is
        /// already there, with caching turned off. Any exception yields false. An existing file
        /// yields true without being checked.
        /// </summary>
        private bool DownloadNetFrameworkInstallFile()
        {
            try
            {
                String ExecutingDirectory = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;
                if (!File.Exists(ExecutingDirectory + "\\dotNetFx45_Full_x86_x64.exe"))
                {
                    WebClient wcZip = new WebClient();
                    System.Net.Cache.RequestCachePolicy cPolicy;
                    cPolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                    wcZip.CachePolicy = cPolicy;
                    wcZip.DownloadFile("https://downloads.example/Version_Update\\dotNetFx45_Full_x86_x64.zip", string.Format("{0}\\dotNetFx45_Full_x86_x64.exe", ExecutingDirectory));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool IsDotNetFrameworkInstallRunning()
        {
            // GetProcessesByName matches the name without its ".exe" extension.
            if (Process.GetProcessesByName("dotNetFx45_Full_x86_x64").Length > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts the installer from the executable's folder through cmd /C, quoting the path so
        /// folders with spaces still work. It blocks the calling thread until the process ends or
        /// the wait elapses. The result of WaitForExit is not checked, so a timed-out install is
        /// not reported.
        /// </summary>
        private void RunDotNetFrameworkInstallation()
        {
            string ExecutingDirectory = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;
            Process proc = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.WindowStyle = ProcessWindowStyle.Normal;
            startInfo.FileName = "cmd.exe";
            startInfo.Arguments = string.Format("/C \"{0}\\dotNetFx45_Full_x86_x64.exe\"", ExecutingDirectory);
            proc.StartInfo = startInfo;
            proc.Start();
            //wait up to 25 minutes
            proc.WaitForExit(1500000);
        }


        #endregion

        #region skinned controls

        private void lkpStreets_EditValueChanged(object sender, EventArgs e)
        {
            // The tooltip repeats the chosen street, so a name cut off by the box width can be
            // read in full on hover.
            lkpStreets.ToolTip = lkpStreets.Text;
        }

        private void txtCustomerLastName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only Hebrew letters (U+05D0 to U+05EA), space, apostrophe, hyphen and
            // backspace (character 8). Any other key is marked handled so it is not typed.
            if (!((e.KeyChar >= '\u05d0' && e.KeyChar <= '\u05ea') || e.KeyChar == ' '
            || e.KeyChar == ' ' || e.KeyChar == '\'' || e.KeyChar == '-'
            || e.KeyChar == (char)8))
            {
                e.Handled = true;
            }
            else
                e.Handled = false;
        }

        private void txtCustomerFirstName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same filter as the last-name box.
            if (!((e.KeyChar >= '\u05d0' && e.KeyChar <= '\u05ea') || e.KeyChar == ' '
            || e.KeyChar == ' ' || e.KeyChar == '\'' || e.KeyChar == '-'
            || e.KeyChar == (char)8))
            {
                e.Handled = true;
            }
            else
                e.Handled = false;
        }

        /// <summary>
        /// An unchecked box means check mode is chosen. Unchecking switches to check mode and runs
        /// the version-update check. Checking the box while already in check mode is undone at
        /// once, and that reset re-enters this handler as an uncheck, so the switch runs again.
        /// </summary>
        private void ckbCheckPurchaseType_CheckedChanged(object sender, EventArgs e)
        {
            if (!ckbCheckPurchaseType.Checked)
            {
                ChangeTabToCheckTab();
                CheckForVersionUpdateMessage(true, PurchaseType);
            }
            if (PurchaseType == "Check" && ckbCheckPurchaseType.Checked)
            {
                ckbCheckPurchaseType.Checked = false;
            }
        }

        /// <summary>
        /// Mirrors the check handler for Hok: unchecking asks ChangeTabToHokTab to switch, and the
        /// version check runs only when some Hok mode is allowed. Checking the box while in a Hok
        /// mode is reverted. That reverting re-enters this handler and runs ChangeTabToHokTab
        /// again, without clearing the screen.
        /// </summary>
        private void ckbHokPurchaseType_CheckedChanged(object sender, EventArgs e)
        {
            if (!ckbHokPurchaseType.Checked)
            {
                ChangeTabToHokTab();
                if (_ep.AllowedHokTransaction || _ep.AllowedHokClearing)
                {
                    CheckForVersionUpdateMessage(true, PurchaseType);
                }
            }
            if (PurchaseType != "Check" && ckbHokPurchaseType.Checked)
            {
                ckbHokPurchaseType.Checked = false;
            }
        }

       


        /// <summary>
        /// Clears the message line and reformats the purchase sum with grouping and two decimals,
        /// so 1234.5 becomes "1,234.50" in a culture with comma grouping. Payments are rebound only
        /// when a transaction exists and the last-payment value is a number or empty. Other text
        /// leaves the payments as they are.
        /// </summary>
        private void txtLastPaymentSum_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetMessage(MessageTypes.None, "");
                decimal purchaseSum;
            
                if (decimal.TryParse(txtPurchaseSum.Text, out purchaseSum))
                {
                    txtPurchaseSum.Text = purchaseSum.ToString("#,#.00");
                }

                if (t != null)
                {
                    decimal lastPaymentSum;
                    // A null EditValue throws on ToString and ends in the catch, which only logs.
                    if (decimal.TryParse(txtLastPaymentSum.EditValue.ToString(), out lastPaymentSum) || txtLastPaymentSum.EditValue.ToString() == string.Empty)
                    {
                        BindPayments();
                    }
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }
        #endregion
    }
}
