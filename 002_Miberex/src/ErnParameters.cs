/*
 * Keeps the retailer settings in memory. The constructor first sets defaults and then overwrites
 * them from the file. Reading the file and a server update both go through SetValue, which maps an
 * element name to its property, so one switch serves both paths. WriteToFile is the only writer
 * and writes every stored property in a fixed order. Each new instance rereads the file, so a
 * caller sees values saved elsewhere only when it builds a new instance. The constructor also
 * makes sure the transaction folder exists.
 */
using System;
using System.IO;
using System.Xml;
using SydaTix;

namespace Miberex
{
    /// <summary>
    /// The retailer's parameters, kept in ErnParameters.xml in the working folder with one element
    /// per value (flags as 1/0). A missing file is written with default values and
    /// Program.isNewParametersFileCreated is set, so the clerk is sent to the settings. The
    /// server's parameter update sets Parameters (the same element list, as text) and
    /// RetailerParametersXml; Save applies both and writes the file.
    /// </summary>
    public class ErnParameters
    {
        public const string FileName = "ErnParameters.xml";

        /// <summary>
        /// The shared singleton supplies the logger and the localized text used when loading fails.
        /// </summary>
        GlobalObject _Global = GlobalObject.GetInstance();

        #region Properties

        public string RetailerID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// "ללא" (none), "כללי" (general) or "סיבל" (Sibel): which customer and order numbers
        /// the purchase screen asks for.
        /// </summary>
        public string ERP { get; set; }
        /// <summary>
        /// Folder of the transaction files; callers append file names, so it ends with a separator.
        /// </summary>
        public string TransFilesPath { get; set; }
        public bool AllowedCheckTransaction { get; set; }
        public bool AllowedHokTransaction { get; set; }
        public bool AllowedHokClearing { get; set; }
        public bool AllowedUnevenPurchase { get; set; }
        public int UnevenPurchasePercentage { get; set; }
        public int AllowedCheckChanges { get; set; }
        public int CarRequired { get; set; }
        public int SubBranchCode { get; set; }
        public int DaysForCancelPurchase { get; set; }
        public bool IsGuarentorIdentity { get; set; }
        public int MaximumPaymentsCount { get; set; }
        public string DelayedMonthsCount { get; set; }
        public string MaximumDelayedDaysCount { get; set; }
        public int HokMaximumPaymentsCount { get; set; }
        public string HokMaximumDelayedMonthsCount { get; set; }
        public string HokMaximumDelayedDaysCount { get; set; }
        public int MinimumDaysForFirstPayment { get; set; }
        /// <summary>
        /// The parameters message of a server update: an element list named like this file's
        /// elements. Save applies it; it is not kept in the file.
        /// </summary>
        public string Parameters { get; set; }
        public RetailerParametersXml RetailerParametersXml { get; set; }

        #endregion

        /// <summary>
        /// Defaults are set before the file is read, so any element that is absent or empty keeps
        /// its default. For example, a file without HokMaximumPaymentsCount leaves it at 1. Integer
        /// properties not set here start at 0.
        /// </summary>
        public ErnParameters()
        {
            RetailerID = "0";
            Name = string.Empty;
            Address = string.Empty;
            City = string.Empty;
            Phone = string.Empty;
            ERP = "ללא";
            // The default path is relative to the working folder and ends with the platform
            // separator, so callers can append a file name directly.
            TransFilesPath = "TransFiles" + Path.DirectorySeparatorChar;
            AllowedCheckTransaction = true;
            MaximumPaymentsCount = 1;
            DelayedMonthsCount = "0";
            MaximumDelayedDaysCount = "0";
            HokMaximumPaymentsCount = 1;
            HokMaximumDelayedMonthsCount = "0";
            HokMaximumDelayedDaysCount = "0";
            Parameters = string.Empty;

            try
            {
                if (File.Exists(FileName))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(FileName);
                    // Elements are applied in file order through SetValue. Unknown names are
                    // ignored, and flags are read with IsSet.
                    SetValues(doc.DocumentElement);
                }
                else
                {
                    // The new file holds the defaults above. The flag is set only after the write
                    // succeeds, so a failed write leaves it false and goes to the catch.
                    WriteToFile();
                    Program.isNewParametersFileCreated = true;
                }
                // This runs on both branches, after TransFilesPath may have been taken from the
                // file. CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(TransFilesPath);
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
                // Any failure is logged and rethrown as one exception carrying the localized text
                // and the original message. Examples are malformed XML, non-numeric text in an
                // integer element, or a folder that cannot be created. So no instance is ever
                // built from a file that did not load fully.
                throw new Exception(_Global.lang.GetString("ParameterFileNotUpToDate") + "\n" + ex.Message);
            }
        }

        /// <summary>
        /// The maximum number of payments: the cheque limit for "Check", else the standing-order one.
        /// </summary>
        public int GetMaximumPaymentsCount(string purchaseType)
        {
            // Any other value, including null, gets the standing-order limit. For example, "Check"
            // returns MaximumPaymentsCount and anything else returns HokMaximumPaymentsCount.
            return purchaseType == "Check" ? MaximumPaymentsCount : HokMaximumPaymentsCount;
        }

        public string GetDelayedMonthsCount(string purchaseType)
        {
            // Same choice as GetMaximumPaymentsCount. The value is returned as the stored string,
            // without parsing.
            return purchaseType == "Check" ? DelayedMonthsCount : HokMaximumDelayedMonthsCount;
        }

        public string GetMaximumDelayedDaysCount(string purchaseType)
        {
            return purchaseType == "Check" ? MaximumDelayedDaysCount : HokMaximumDelayedDaysCount;
        }

        /// <summary>
        /// Applies Parameters and RetailerParametersXml and writes the file. Returns false, leaving
        /// the file as it was, when the parameters cannot be read.
        /// </summary>
        public bool Save()
        {
            try
            {
                // Parameters is applied first and RetailerParametersXml second. A setting present
                // in both ends with the RetailerParametersXml value, unless that value is empty.
                if (!string.IsNullOrEmpty(Parameters))
                {
                    XmlDocument doc = new XmlDocument();
                    // LoadXml throws on malformed text. Settings already applied to this instance
                    // before a failure stay changed in memory, even though the file is not
                    // written.
                    doc.LoadXml(Parameters);
                    SetValues(doc.DocumentElement);
                }
                if (RetailerParametersXml != null)
                {
                    SetValues(RetailerParametersXml);
                }
                WriteToFile();
                return true;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Takes the limits the server sends in its RetailerParameters block; empty values keep the
        /// current ones.
        /// </summary>
        private void SetValues(RetailerParametersXml rp)
        {
            // Each value goes through SetValue, so a null or empty value keeps the current
            // setting, and integer settings are parsed there.
            SetValue("Name", rp.RetailerName);
            SetValue("MaximumPaymentsCount", rp.MaxPayments);
            SetValue("DelayedMonthsCount", rp.MaxDeferMonthsInDeferTransaction);
            SetValue("MaximumDelayedDaysCount", rp.MaxDeferDaysInPaymentTransaction);
            SetValue("HokMaximumPaymentsCount", rp.HokMaxPayments);
            SetValue("HokMaximumDelayedMonthsCount", rp.HokMaxDeferMonthsInDeferTransaction);
            SetValue("HokMaximumDelayedDaysCount", rp.HokMaxDeferDaysInPaymentTransaction);
            SetValue("MinimumDaysForFirstPayment", rp.HokNumberOfDaysForStartingFirstPayment);
            SetValue("DaysForCancelPurchase", rp.MaxDaysToCancelPurchase);
            SetValue("AllowedCheckChanges", rp.UpdatePurchaseByRetailer);
            // These two are assigned directly and not through SetValue. No empty-value check
            // applies, so they always replace the current values.
            IsGuarentorIdentity = rp.IsGuarantorIdRequiredForPurchase;
            UnevenPurchasePercentage = rp.LeasingTransactionsLastPaymentPercentage;
        }

        private void SetValues(XmlElement root)
        {
            // Only direct children are read, and text or comment nodes are skipped. An element's
            // whole InnerText is its value, including the text of any nested elements.
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                    SetValue(node.Name, node.InnerText);
            }
        }

        private void SetValue(string name, string value)
        {
            // A null or empty value leaves the property unchanged, so an empty element cannot
            // clear a setting. For example, <Name/> keeps the current Name.
            if (string.IsNullOrEmpty(value))
                return;
            // Names are matched case-sensitively, and unknown names fall through without error.
            // Parameters and RetailerParametersXml have no case, so neither can be set from an
            // element.
            switch (name)
            {
                case "RetailerID": RetailerID = value; break;
                case "Name": Name = value; break;
                case "Address": Address = value; break;
                case "City": City = value; break;
                case "Phone": Phone = value; break;
                case "ERP": ERP = value; break;
                case "TransFilesPath": TransFilesPath = value; break;
                case "AllowedCheckTransaction": AllowedCheckTransaction = IsSet(value); break;
                case "AllowedHokTransaction": AllowedHokTransaction = IsSet(value); break;
                case "AllowedHokClearing": AllowedHokClearing = IsSet(value); break;
                case "AllowedUnevenPurchase": AllowedUnevenPurchase = IsSet(value); break;
                // Convert.ToInt32 throws on non-numeric text or on a value outside the int range.
                // The constructor's catch and Save's catch handle that exception.
                case "UnevenPurchasePercentage": UnevenPurchasePercentage = Convert.ToInt32(value); break;
                case "AllowedCheckChanges": AllowedCheckChanges = Convert.ToInt32(value); break;
                case "CarRequired": CarRequired = Convert.ToInt32(value); break;
                case "SubBranchCode": SubBranchCode = Convert.ToInt32(value); break;
                case "DaysForCancelPurchase": DaysForCancelPurchase = Convert.ToInt32(value); break;
                case "IsGuarentorIdentity": IsGuarentorIdentity = IsSet(value); break;
                case "MaximumPaymentsCount": MaximumPaymentsCount = Convert.ToInt32(value); break;
                case "DelayedMonthsCount": DelayedMonthsCount = value; break;
                case "MaximumDelayedDaysCount": MaximumDelayedDaysCount = value; break;
                case "HokMaximumPaymentsCount": HokMaximumPaymentsCount = Convert.ToInt32(value); break;
                case "HokMaximumDelayedMonthsCount": HokMaximumDelayedMonthsCount = value; break;
                case "HokMaximumDelayedDaysCount": HokMaximumDelayedDaysCount = value; break;
                case "MinimumDaysForFirstPayment": MinimumDaysForFirstPayment = Convert.ToInt32(value); break;
            }
        }

        /// <summary>
        /// Flags are written as 1/0; the server's message sends true/false.
        /// </summary>
        private static bool IsSet(string value)
        {
            // Any other text is false, including "0", "yes" or " true" with a space. Case is
            // ignored only for "true", so "TRUE" is true.
            return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }

        private void WriteToFile()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("ErnParameters");
            doc.AppendChild(root);
            // Each row pairs an element name with its value. The names must match the SetValue
            // cases, or the value will not be read back. A property left out of this table is lost
            // on the next write. Flags are written as 1/0 so IsSet reads them back.
            string[,] values = {
                { "RetailerID", RetailerID },
                { "Name", Name },
                { "Address", Address },
                { "City", City },
                { "Phone", Phone },
                { "ERP", ERP },
                { "TransFilesPath", TransFilesPath },
                { "AllowedCheckTransaction", AllowedCheckTransaction ? "1" : "0" },
                { "AllowedHokTransaction", AllowedHokTransaction ? "1" : "0" },
                { "AllowedHokClearing", AllowedHokClearing ? "1" : "0" },
                { "AllowedUnevenPurchase", AllowedUnevenPurchase ? "1" : "0" },
                { "UnevenPurchasePercentage", UnevenPurchasePercentage.ToString() },
                { "AllowedCheckChanges", AllowedCheckChanges.ToString() },
                { "CarRequired", CarRequired.ToString() },
                { "SubBranchCode", SubBranchCode.ToString() },
                { "DaysForCancelPurchase", DaysForCancelPurchase.ToString() },
                { "IsGuarentorIdentity", IsGuarentorIdentity ? "1" : "0" },
                { "MaximumPaymentsCount", MaximumPaymentsCount.ToString() },
                { "DelayedMonthsCount", DelayedMonthsCount },
                { "MaximumDelayedDaysCount", MaximumDelayedDaysCount },
                { "HokMaximumPaymentsCount", HokMaximumPaymentsCount.ToString() },
                { "HokMaximumDelayedMonthsCount", HokMaximumDelayedMonthsCount },
                { "HokMaximumDelayedDaysCount", HokMaximumDelayedDaysCount },
                { "MinimumDaysForFirstPayment", MinimumDaysForFirstPayment.ToString() }
            };
            for (int i = 0; i < values.GetLength(0); i++)
            {
                // AppendChild returns the appended node, so InnerText is set on the new element.
                // XmlDocument escapes characters such as < and & in the values.
                root.AppendChild(doc.CreateElement(values[i, 0])).InnerText = values[i, 1];
            }
            // The whole file is replaced by the current values.
            doc.Save(FileName);
        }
    }
}
