/*
 * Holds the retailer settings that come back in a file-update reply;
 * Transaction.GetUpdateResultFromXML builds one from the first RetailerParameters element and
 * copies most values as raw element text. Numeric limits such as payment counts and deferral days
 * stay strings, so callers must parse them themselves. Flag elements go through bool.Parse and the
 * last-payment percentage goes through byte.Parse.
 */
namespace SydaTix
{
    public class RetailerParametersXml
    {
        public string RetailerId { get; set; }

        public string RetailerName { get; set; }

        public string VecServices { get; set; }

        public bool IsAllowedPaymentTransaction { get; set; }

        public bool IsAllowedDefferedTransaction { get; set; }
        
        /// <summary>
        /// The update parser does not fill this, so it keeps the language default of false.
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// The update parser does not fill this, so it stays at the 0 set in the constructor.
        /// </summary>
        public int HokRetailerId { get; set; }

        public byte RetailerActivityTypeId { get; set; }

        public string VecId { get; set; }

        public string VecPhone { get; set; }

        public string VecVehicle { get; set; }

        public string MaxPayments { get; set; }

        public string MaxDeferMonthsInDeferTransaction { get; set; }

        public string OffLineLimit { get; set; }

        public bool IsJ5Service { get; set; }

        public string MaxDeferDaysInPaymentTransaction { get; set; }

        public bool IsGuarantorIdRequiredForPurchase { get; set; }

        public bool IsAutoPaymentsComplete { get; set; }

        public string MaxDaysToCancelPurchase { get; set; }

        public string UpdatePurchaseByRetailer { get; set; }

        public bool IsRetailerHaveShadowHokTransaction { get; set; }

        public string HokMaxPayments { get; set; }

        public string HokMaxDeferMonthsInDeferTransaction { get; set; }

        public string HokMaxDeferDaysInPaymentTransaction { get; set; }

        public string HokNumberOfDaysForStartingFirstPayment { get; set; }
        /// <summary>
        /// Unlike the other Is-prefixed members this is text, not a flag, and the parser copies the
        /// element as it stands.
        /// </summary>
        public string IsVehicleLien { get; set; }

        /// <summary>
        /// Parsed with byte.Parse, so the reply value must be a whole number from 0 to 255, such as
        /// "30"; any other value makes the whole update result null.
        /// </summary>
        public byte LeasingTransactionsLastPaymentPercentage { get; set; }

        /// <summary>
        /// Sets the text members to empty strings, so an instance made directly returns no null
        /// strings; the parser's object initializer then overwrites the members it reads.
        /// </summary>
        public RetailerParametersXml()
        {
            RetailerId = string.Empty;
            RetailerName = string.Empty;
            VecServices = string.Empty;
            IsAllowedPaymentTransaction = false;
            IsAllowedDefferedTransaction = false;
            HokRetailerId = 0;
            VecId = string.Empty;
            VecPhone = string.Empty;
            VecVehicle = string.Empty;
            MaxPayments = string.Empty;
            MaxDeferMonthsInDeferTransaction = string.Empty;
            OffLineLimit = string.Empty;
            IsJ5Service = false;
            MaxDeferDaysInPaymentTransaction = string.Empty;
            IsGuarantorIdRequiredForPurchase = false;
            IsAutoPaymentsComplete = false;
            MaxDaysToCancelPurchase = string.Empty;
            UpdatePurchaseByRetailer = string.Empty;
            IsRetailerHaveShadowHokTransaction = false;
            HokMaxPayments = string.Empty;
            HokMaxDeferMonthsInDeferTransaction = string.Empty;
            HokMaxDeferDaysInPaymentTransaction = string.Empty;
            HokNumberOfDaysForStartingFirstPayment = string.Empty;
            IsVehicleLien = string.Empty;
            LeasingTransactionsLastPaymentPercentage = 0;
        }
    }
}
