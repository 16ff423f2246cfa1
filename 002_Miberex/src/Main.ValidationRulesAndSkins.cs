/*
 * Attaches DevExpress validation rules to the payment form's editors and switches the form's skin.
 * SetValidationProvider first derives t.TransactionType from the entered date and number of
 * payments. It then uses that code, PurchaseType and settings read from _ep to choose a rule for
 * each editor; each rule is Critical, with error text looked up through _Global.lang. Branches
 * that don't need an editor pass null to SetValidationRule, which removes that editor's rule, so a
 * repeated call leaves only the rules the current state calls for. The three skin methods set a
 * skin name on a given form, on the application default, or on this form's own look and feel.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using System.Windows.Forms;

using SydaTix;
using BrabeLia;
using RalnoZo;
using NorriDor;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraPrinting;

namespace Miberex
{
    public partial class Main : DevExpress.XtraEditors.XtraForm
    {
        #region SetValidationProvider
        /// <summary>
        /// Reads txtDate, txtNumberOfPayments, txtPurchaseSum, txtLastPaymentSum, PurchaseType and
        /// the Enabled state of several panels at the moment of the call, so the rules match the
        /// form only as it stood then and must be rebuilt after those change.
        /// </summary>
        public void SetValidationProvider()
        {
            // Any exception, such as Convert.ToInt32 throwing FormatException on a non-numeric
            // payment count, jumps to the catch, and every rule after the failing step keeps
            // whatever it held before the call.
            try
            {
                ValidationRule rule = null;

                this.dxValidationProvider1.SetIconAlignment(this.txtDate, ErrorIconAlignment.MiddleRight);

                // Example: date is today and one payment is entered, giving "01". A null EditValue
                // converts to 0, so an empty payment count matches none of the three tests.
                if (this.txtDate.DateTime.Date == DateTime.Now.Date && Convert.ToInt32(this.txtNumberOfPayments.EditValue) == 1)
                {
                    t.TransactionType = "01";
                }

                // Runs after the "01" test, so a date today whose time is more than a minute ahead
                // overwrites "01" with "02". Example: now 10:00, date today 10:05, one payment
                // gives "02".
                if (this.txtDate.DateTime.Subtract(DateTime.Now).TotalMinutes > 1 && Convert.ToInt32(this.txtNumberOfPayments.EditValue) == 1)
                {
                    t.TransactionType = "02";
                }

                // Any count above one gives "03" whatever the date. When no test matches, such as
                // a past date with one payment or a count of zero, TransactionType keeps its
                // earlier value, and the date and car rules below follow that value.
                if (Convert.ToInt32(this.txtNumberOfPayments.EditValue) > 1)
                {
                    t.TransactionType = "03";
                }
                
                rule = new ValidationProviderTextBoxCurrency();
                rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                rule.ErrorText = _Global.lang.GetString("errortotalsum");
                this.dxValidationProvider1.SetValidationRule(this.txtPurchaseSum, rule);

                //הגדרת בקרה לסכום התשלומים: אם לא מלא - סכום עסקה וכו'
                rule = new ValidationProviderTextBoxCheckSum();
                rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                // With no last payment entered, the check sum is compared against
                // GetFirstPayment(). Otherwise the first stored payment's CheckSum is used; if
                // t.Payments is null, Value1 is left unset on the new rule.
                if (this.txtLastPaymentSum.Text == String.Empty)
                {
                    rule.ErrorText = _Global.lang.GetString("errorchecksum");
                    ((ValidationProviderTextBoxCheckSum)rule).Value1 = GetFirstPayment();
                }
                else
                {
                    rule.ErrorText = _Global.lang.GetString("errorFirstPaymentkSumLowerThanSecond");
                    if (t.Payments != null)
                    {
                        ((ValidationProviderTextBoxCheckSum)rule).Value1 = t.Payments[0].CheckSum;
                    }
                }
                ((ValidationProviderTextBoxCheckSum)rule).Value2 = this.txtPurchaseSum.EditValue == null? "0" : this.txtPurchaseSum.EditValue.ToString();
                // Value2 carries the purchase sum as a string, or "0" when the editor holds no
                // value.
                this.dxValidationProvider1.SetValidationRule(this.txtCheckSum, rule);

                // The check number gets a rule only for "Check" purchases, using the currency rule
                // type; for every other type the null removes a rule left by an earlier call.
                if (PurchaseType == "Check")
                {
                    rule = new ValidationProviderTextBoxCurrency();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("errorchecknumber");
                    this.dxValidationProvider1.SetValidationRule(this.txtCheckNumber, rule);
                }
                else
                {
                    this.dxValidationProvider1.SetValidationRule(this.txtCheckNumber, null);
                }
              
                // The bank, branch, account and identity rules are attached on every call that
                // gets this far, whatever the purchase type.
                rule = new ValidationProviderTextBoxBank();
                rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                rule.ErrorText = _Global.lang.GetString("errorbanknumber");
                this.dxValidationProvider1.SetValidationRule(this.txtBankNumber, rule);

                rule = new ValidationProviderTextBoxBranch();
                rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                rule.ErrorText = _Global.lang.GetString("errorbranchnumber");
                this.dxValidationProvider1.SetValidationRule(this.txtBranchNumber, rule);

                rule = new ValidationProviderTextBoxAccount();
                rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                rule.ErrorText = _Global.lang.GetString("erroraccountnumber");
                this.dxValidationProvider1.SetValidationRule(this.txtAccount, rule);

                rule = new ValidationProviderTextBoxIdentity();
                rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                rule.ErrorText = _Global.lang.GetString("erroridentity");
                this.dxValidationProvider1.SetValidationRule(this.txtCustomerID, rule);

                // This reset matters further down: outside HokClearing, if TransactionType is none
                // of "01", "02" or "03", rule is not reassigned before txtDate is set, so txtDate
                // gets null and loses its rule instead of receiving the identity rule built just
                // above.
                rule = null;

                #region validation for HOK Clearing
                // HokClearing validates the shadow phone and date editors plus the name and
                // address fields. The else branch clears exactly those and validates the regular
                // date and phone editors instead, so the editors not in use lose their rules.
                if (this.PurchaseType == "HokClearing")
                {
                    rule = new ValidationProviderTextBoxCellPhoneNumber();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("CellPhoneInvalid");
                    this.dxValidationProvider1.SetValidationRule(this.txtPhoneNumberShadow, rule);

                    // The company name rule follows pnlCompanyName.Enabled, so the panel's state
                    // must be set before this method runs.
                    if (this.pnlCompanyName.Enabled == true)
                    {
                        rule = new ValidationProviderTextBoxCompanyName();
                        rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                        rule.ErrorText = _Global.lang.GetString("CompanyNameInvalid");
                        this.dxValidationProvider1.SetValidationRule(this.txtCompanyName, rule);
                    }
                    else
                    {
                        this.dxValidationProvider1.SetValidationRule(this.txtCompanyName, null);
                    }

                    rule = new ValidationProviderTextBoxFirstName();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("FirstNameInvalid");
                    this.dxValidationProvider1.SetValidationRule(this.txtCustomerFirstName, rule);

                    rule = new ValidationProviderTextBoxLastName();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("LastNameInvalid");
                    this.dxValidationProvider1.SetValidationRule(this.txtCustomerLastName, rule);

                    rule = new ValidationProviderTextBoxHouseNumber();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("HouseNumberInvalid");
                    this.dxValidationProvider1.SetValidationRule(this.txtHouseNumber, rule);

                    rule = new ValidationProviderComboBoxCity();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("CityInvalid");
                    this.dxValidationProvider1.SetValidationRule(this.lkpCities, rule);

                    rule = new ValidationProviderComboBoxStreet();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("StreetInvalid");
                    this.dxValidationProvider1.SetValidationRule(this.lkpStreets, rule);

                    rule = new ValidationProviderComboBoxDate();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("DueDateInvalid");
                    this.dxValidationProvider1.SetValidationRule(this.cmbDateShadow, rule);

                    // In HokClearing, cmbDateShadow and txtPhoneNumberShadow carry the rules, so
                    // the regular date and phone editors are cleared and only the shadow editors
                    // are validated.
                    this.dxValidationProvider1.SetValidationRule(this.txtDate, null);
                    this.dxValidationProvider1.SetValidationRule(this.txtPhoneNumber, null);
                }
                #endregion
                else
                {
                    //הגדרת גבול זמן לתשלום דחוי
                    if (t.TransactionType == "02" || t.TransactionType == "01")
                    {
                        // For "01" and "02" the limit is a month count from
                        // _ep.GetDelayedMonthsCount for this PurchaseType, converted with
                        // Convert.ToInt32 and passed with PaymentType.Deferred.
                        rule = new ValidationProviderTextBoxDate(ValidationProviderTextBoxDate.PaymentType.Deferred, Convert.ToInt32(_ep.GetDelayedMonthsCount(PurchaseType)));
                        rule.ErrorText = _Global.lang.GetString("errordeffredmonth");
                        rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    }
                    //הגדרת גבול זמן לעסקת תשלומים
                    if (t.TransactionType == "03")
                    { 
                        // For "03" the limit is a day count from _ep.GetMaximumDelayedDaysCount,
                        // passed with PaymentType.Payments. The two tests are exclusive, so at
                        // most one of them assigns rule.
                        rule = new ValidationProviderTextBoxDate(ValidationProviderTextBoxDate.PaymentType.Payments, Convert.ToInt32(_ep.GetMaximumDelayedDaysCount(PurchaseType)));
                        rule.ErrorText = _Global.lang.GetString("errorpaymentsdays");
                        rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    }
                    this.dxValidationProvider1.SetValidationRule(this.txtDate, rule);

                    rule = new ValidationProviderTextBoxPhoneNumber();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("errorPhone");
                    this.dxValidationProvider1.SetValidationRule(this.txtPhoneNumber, rule);
                    // These clears mirror the rules set in the HokClearing branch, so rules from
                    // an earlier HokClearing call don't remain.
                    this.dxValidationProvider1.SetValidationRule(this.txtPhoneNumberShadow, null);
                    this.dxValidationProvider1.SetValidationRule(this.txtCompanyName, null);
                    this.dxValidationProvider1.SetValidationRule(this.txtCustomerFirstName, null);
                    this.dxValidationProvider1.SetValidationRule(this.txtCustomerLastName, null);
                    this.dxValidationProvider1.SetValidationRule(this.txtHouseNumber, null);
                    this.dxValidationProvider1.SetValidationRule(this.cmbDateShadow, null);
                    this.dxValidationProvider1.SetValidationRule(this.lkpCities, null); 
                    this.dxValidationProvider1.SetValidationRule(this.lkpStreets, null);
                }

                #region Order Number and Customer Number
                // Order and customer rules depend on the exact ERP string: the first value
                // requires both numbers, the second only the order number with a different
                // message. Any other value changes neither editor's rule, so rules from an earlier
                // call stay in place.
                if (_ep.ERP == "סיבל")
                {
                    rule = new ValidationProviderTextBoxOrderNumber(_ep.ERP);
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("errorordernumber");
                    this.dxValidationProvider1.SetValidationRule(this.txtOrderNumber, rule);

                    rule = new ValidationProviderTextBoxCustomerNumber();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("errorcustomernumber");
                    this.dxValidationProvider1.SetValidationRule(this.txtCustomerNumber, rule);
                }
                else if (_ep.ERP == "כללי")
                {
                    rule = new ValidationProviderTextBoxOrderNumber(_ep.ERP);
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString ("PurchaseIDIsRequired");
                    this.dxValidationProvider1.SetValidationRule(this.txtOrderNumber, rule);
                }
                #endregion

                #region הגדרת שדה ת"ז של הערב
                // The guarantor identity rule follows pnlGuarentorIdentity.Enabled, in the same
                // way as the company name rule.
                if (this.pnlGuarentorIdentity.Enabled == true)
                {
                    rule = new ValidationProviderTextBoxGuarantorIdentity();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("errorguarentyidentity");
                    this.dxValidationProvider1.SetValidationRule(this.txtGuarentyID, rule);
                }
                else
                {
                    this.dxValidationProvider1.SetValidationRule(this.txtGuarentyID, null);
                }
                #endregion

                #region הגדרת מספר רכב
                // Cleared first so that a car rule from an earlier call does not remain when none
                // of the cases below matches.
                this.dxValidationProvider1.SetValidationRule(this.txtCarNumber, null);
                // CarRequired selects the transaction types that need a car number: 1 only "01", 2
                // only "02", 3 only "03", 4 "02" or "03", 5 every type. Example: CarRequired 4
                // with "01" sets no rule. Each match passes both values to the rule's constructor.
                if (_ep.CarRequired > 0)
                {
                    if (_ep.CarRequired == 1 && t.TransactionType == "01")
                    {
                        rule = new ValidationProviderTextBoxCarNumber(_ep.CarRequired, t.TransactionType);
                        rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                        rule.ErrorText = _Global.lang.GetString("errorcarnumber");
                        this.dxValidationProvider1.SetValidationRule(this.txtCarNumber, rule);
                        // This section only ever calls ShowPanels with true, so it never hides
                        // pnlCarNumber when no rule applies.
                        this.ShowPanels(true, "pnlCarNumber");
                    }

                    if (_ep.CarRequired == 2 && t.TransactionType == "02")
                    {
                        rule = new ValidationProviderTextBoxCarNumber(_ep.CarRequired, t.TransactionType);
                        rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                        rule.ErrorText = _Global.lang.GetString("errorcarnumber");
                        this.dxValidationProvider1.SetValidationRule(this.txtCarNumber, rule);
                        this.ShowPanels(true, "pnlCarNumber");
                    }

                    if (_ep.CarRequired == 3 && t.TransactionType == "03")
                    {
                        rule = new ValidationProviderTextBoxCarNumber(_ep.CarRequired, t.TransactionType);
                        rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                        rule.ErrorText = _Global.lang.GetString("errorcarnumber");
                        this.dxValidationProvider1.SetValidationRule(this.txtCarNumber, rule);
                        this.ShowPanels(true, "pnlCarNumber");
                    }

                    if (_ep.CarRequired == 4)
                    {
                        if (t.TransactionType == "02" || t.TransactionType == "03")
                        {
                            rule = new ValidationProviderTextBoxCarNumber(_ep.CarRequired, t.TransactionType);
                            rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                            rule.ErrorText = _Global.lang.GetString("errorcarnumber");
                            this.dxValidationProvider1.SetValidationRule(this.txtCarNumber, rule);
                            this.ShowPanels(true, "pnlCarNumber");
                        }
                    }

                    // Value 5 ignores the transaction type, so the rule is set even when
                    // TransactionType kept an earlier value.
                    if (_ep.CarRequired == 5 )
                    {
                        rule = new ValidationProviderTextBoxCarNumber(_ep.CarRequired, t.TransactionType);
                        rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                        rule.ErrorText = _Global.lang.GetString("errorcarnumber");
                        this.dxValidationProvider1.SetValidationRule(this.txtCarNumber, rule);
                        this.ShowPanels(true, "pnlCarNumber");
                    }
                }
                else
                {
                    this.dxValidationProvider1.SetValidationRule(this.txtCarNumber, null);
                }
                #endregion

                #region Validate Vehicle Year
                // Cleared first for the same reason as the car number rule above.
                this.dxValidationProvider1.SetValidationRule(this.cmbVehicleYear, null);
                // Runs after the car section, so for a non-Check purchase with SubBranchCode 1 a
                // car number rule is attached whatever CarRequired holds, replacing any rule
                // chosen above. Example: CarRequired 0 still gets a rule here, built with 0.
                if (PurchaseType != "Check" && _ep.SubBranchCode == 1)
                {
                    rule = new ValidationProviderComboBoxVehicleYear();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("vehicleyear");
                    this.dxValidationProvider1.SetValidationRule(this.cmbVehicleYear, rule);
                 
                    rule = new ValidationProviderTextBoxCarNumber(_ep.CarRequired, t.TransactionType);
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    rule.ErrorText = _Global.lang.GetString("errorcarnumber");
                    this.dxValidationProvider1.SetValidationRule(this.txtCarNumber, rule);
                    this.ShowPanels(true, "pnlCarNumber");

                    // Calls ShowPanels again, now naming both the vehicle year and car number
                    // panels.
                    this.ShowPanels(true, "pnlVehicleYear", "pnlCarNumber");
                }
                #endregion

                // When uneven purchases are allowed, the last payment is checked against a
                // percentage limit; otherwise its rule is removed.
                if (_ep.AllowedUnevenPurchase == true)
                {
                    rule = new ValidationProviderTextBoxLastPaymentSum();
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    // Replaces the "{percentage}" placeholder in the message with the configured
                    // value. Example: a percentage of 20 puts "20" where the placeholder stood.
                    rule.ErrorText = (Regex.Replace(_Global.lang.GetString("errorLastPaymentkSumHighThanAllowedPrecentage"), "{percentage}", _ep.UnevenPurchasePercentage.ToString()));
                    ((ValidationProviderTextBoxLastPaymentSum)rule).Value1 = this.txtPurchaseSum.Text;
                    ((ValidationProviderTextBoxLastPaymentSum)rule).Value2 = _ep.UnevenPurchasePercentage;
                    // Value1 takes the purchase sum from Text, whereas the check sum rule above
                    // reads EditValue.
                    this.dxValidationProvider1.SetValidationRule(this.txtLastPaymentSum, rule);
                }
                else
                {
                    this.dxValidationProvider1.SetValidationRule(this.txtLastPaymentSum, null);
                }
            }
            catch (Exception ex1)
            {
                // The exception is logged and not rethrown, so the caller gets no sign that some
                // rules were not updated.
                _Global.logger.WriteLog(ex1);
            }
        }
        #endregion

        #region SetLookAndFeel
        /// <summary>
        /// Uses the skin name held in lp.SkinName for the given form.
        /// </summary>
        public void SetDefaultSkin(DevExpress.XtraEditors.XtraForm form)
        {
            try
            {
                form.LookAndFeel.SkinName = lp.SkinName;
                // Also applies the same name to UserLookAndFeel.Default, which changes every
                // control that follows the default look and feel, not just this form.
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(form.LookAndFeel.SkinName);
            }
            catch (Exception e1)
            {
                _Global.logger.WriteLog(e1);
            }
        }

        /// <summary>
        /// Same two steps as SetDefaultSkin, but with a skin name supplied by the caller.
        /// </summary>
        public void SetLookAndFeel(DevExpress.XtraEditors.XtraForm form, string skin_name)
        {
            try
            {
                form.LookAndFeel.SkinName = skin_name;
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(form.LookAndFeel.SkinName);
            }
            catch (Exception e1)
            {
                _Global.logger.WriteLog(e1);
            }
        }

        /// <summary>
        /// Changes only this form's own LookAndFeel; unlike the two methods above, it leaves
        /// UserLookAndFeel.Default as it is.
        /// </summary>
        public void SetLookAndFeelSkinName(string skinName)
        {
            try
            {
                LookAndFeel.SetSkinStyle(skinName);
            }
            catch (Exception e1)
            {
                _Global.logger.WriteLog(e1);
            }
        }
        #endregion
    }
}
