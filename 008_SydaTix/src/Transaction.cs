/*
 * Sends cheque payment, cancel, details and file-update requests to the payment web service and
 * turns its replies into TransactionResult objects. A caller constructs it with the service URL
 * and environment name, sets the request properties, and then calls one of the public methods.
 * Each method builds a request through Utils and sends it through the proxy with a password that
 * Utils derives from WeltezoMId. It then passes the reply to a private parser. The public methods
 * and the parsers catch their own exceptions, log them and return null, so a null result covers
 * empty replies, transport errors and malformed responses alike.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using RalnoZo;
using SydaTix.proxy;

namespace SydaTix
{
    /// <summary>
    /// Each instance holds the fields of one request. Property values stay set between calls, so
    /// reusing an instance sends the previous values unless the caller resets them.
    /// </summary>
    public class Transaction : ITransaction
    {
        #region Members

        /// <summary>
        /// Created only when the constructor gets a non-empty URL; while it is null, each send call
        /// throws inside its try and returns null.
        /// </summary>
        private Service _proxy;

        /// <summary>
        /// Built before the constructor's try, so the catch there has a logger to write to.
        /// </summary>
        private Logger _logger;
        #endregion

        #region Internal Values

        /// <summary>
        /// Read-only; assigned once by the constructor, which also applies it to the proxy.
        /// </summary>
        private string _webServiceURL = string.Empty;
        public string WebServiceURL
        {
            get { return _webServiceURL; }

        }
        private string _transactionString = string.Empty;
        public string TransactionString
        {
            get { return _transactionString; }
        }

        #endregion

        #region Common Values

        /// <summary>
        /// These identity fields go into every XML request, and GetResultFromString copies them
        /// into the result for a 60-character reply.
        /// </summary>
        private string _clientRequestId = string.Empty;
        public string ClientRequestId
        {
            get { return _clientRequestId; }
            set { _clientRequestId = value; }
        }

        private string _clientRequestCode = string.Empty;
        public string ClientRequestCode
        {
            get { return _clientRequestCode; }
            set { _clientRequestCode = value; }
        }

        /// <summary>
        /// Held as an int and converted with ToString for requests, passwords and the 60-character
        /// string result.
        /// </summary>
        private int _weltezoMId = 0;
        public int WeltezoMId
        {
            get { return _weltezoMId; }
            set { _weltezoMId = value; }
        }

        private string _manufacturerId = string.Empty;
        public string ManufacturerId
        {
            get { return _manufacturerId; }
            set { _manufacturerId = value; }
        }

        private string _manufacturerVersion = string.Empty;
        public string ManufacturerVersion
        {
            get { return _manufacturerVersion; }
            set { _manufacturerVersion = value; }
        }

        private string _requestUniqueId = string.Empty;
        public string RequestUniqueId
        {
            get { return _requestUniqueId; }
            set { _requestUniqueId = value; }
        }

        #endregion

        #region Valiables Values

        private int _bankNumber = 0;
        public int BankNumber
        {
            get { return _bankNumber; }
            set { _bankNumber = value; }
        }

        private int _branchNumber = 0;
        public int BranchNumber
        {
            get { return _branchNumber; }
            set { _branchNumber = value; }
        }


        private string _checkType = string.Empty;
        public string CheckType
        {
            get { return _checkType; }
            set { _checkType = value; }
        }

        private string _secureDigit = string.Empty;
        public string SecureDigit
        {
            get { return _secureDigit; }
            set { _secureDigit = value; }
        }
        /// <summary>
        /// Held as a double and sent through ToString, so a whole account number prints without
        /// decimals: 123456 gives "123456".
        /// </summary>
        private double _accountNumber = 0;
        public double AccountNumber
        {
            get { return _accountNumber; }
            set { _accountNumber = value; }
        }

        private string _serviceId = string.Empty;
        public string ServiceId
        {
            get { return _serviceId; }
            set { _serviceId = value; }
        }

        private string _transactionType = string.Empty;
        public string TransactionType
        {
            get { return _transactionType; }
            set { _transactionType = value; }
        }

        private decimal _totalSumAgurot = 0;
        public decimal TotalSumAgurot
        {
            get { return _totalSumAgurot; }
            set { _totalSumAgurot = value; }
        }

        private decimal _totalSum = 0;
        public decimal TotalSum
        {
            get { return _totalSum; }
            set { _totalSum = value; }
        }
        /// <summary>
        /// Sent only in the XML request.
        /// </summary>
        private string _voiceAuthorizationNumber = string.Empty;
        public string VoiceAuthorizationNumber
        {
            get { return _voiceAuthorizationNumber; }
            set { _voiceAuthorizationNumber = value; }
        }

        /// <summary>
        /// Fills the fixed-width request and keys the cancel and details requests; the send methods
        /// do not copy the reply's authorization number back into this property.
        /// </summary>
        private string _authorizationNumber = string.Empty;
        public string AuthorizationNumber
        {
            get { return _authorizationNumber; }
            set { _authorizationNumber = value; }
        }

        private int _numberOfPayments = 0;
        public int NumberOfPayments
        {
            get { return _numberOfPayments; }
            set { _numberOfPayments = value; }
        }

        private int _custId = 0;
        public int CustId
        {
            get { return _custId; }
            set { _custId = value; }
        }

        private int _guarantorId = 0;
        public int GuarantorId
        {
            get { return _guarantorId; }
            set { _guarantorId = value; }
        }

        private int _phoneNumber = 0;
        public int PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }

        private int _paymentNumber = 0;
        public int PaymentNumber
        {
            get { return _paymentNumber; }
            set { _paymentNumber = value; }
        }

        /// <summary>
        /// For Hok and HokClearing purchases, the XML request puts sevens in front of this number;
        /// see SendTransactionXML.
        /// </summary>
        private int _checkNumber = 0;
        public int CheckNumber
        {
            get { return _checkNumber; }
            set { _checkNumber = value; }
        }

        /// <summary>
        /// Only the XML request uses this, formatted as ddMMyyyy; if it is never set, it formats
        /// DateTime.MinValue. The fixed-width request sends the current date instead.
        /// </summary>
        private DateTime _dueDate = DateTime.MinValue;
        public DateTime DueDate
        {
            get { return _dueDate; }
            set { _dueDate = value; }
        }

        private decimal _checkSumAgurot = 0;
        public decimal CheckSumAgurot
        {
            get { return _checkSumAgurot; }
            set { _checkSumAgurot = value; }
        }

        private decimal _checkSum = 0;
        public decimal CheckSum
        {
            get { return _checkSum; }
            set { _checkSum = value; }
        }

        private string _swiped = string.Empty;
        public string Swiped
        {
            get { return _swiped; }
            set { _swiped = value; }
        }

        private string _j5Type = string.Empty;
        public string J5Type
        {
            get { return _j5Type; }
            set { _j5Type = value; }
        }

        private string _carNumber = string.Empty;
        public string CarNumber
        {
            get { return _carNumber; }
            set { _carNumber = value; }
        }
        /// <summary>
        /// CustomerNumber and ErpID are sent only in the XML request.
        /// </summary>
        private string _CustomerNumber = string.Empty;
        public string CustomerNumber
        {
            get { return _CustomerNumber; }
            set { _CustomerNumber = value; }
        }

        private string _ErpID = string.Empty;
        public string ErpID
        {
            get { return _ErpID; }
            set { _ErpID = value; }
        }

        private string _requiredUpdateFile = string.Empty;
        public string RequiredUpdateFile
        {
            get { return _requiredUpdateFile; }
            set { _requiredUpdateFile = value; }
        }

        /// <summary>
        /// Sent only in the fixed-width request.
        /// </summary>
        private string _autoCompletePayments = string.Empty;
        public string AutoCompletePayments
        {
            get { return _autoCompletePayments; }
            set { _autoCompletePayments = value; }
        }
        private bool _isAUTHNumberTypedManually;

        #endregion

        #region List Values

        /// <summary>
        /// Null until a caller assigns a list; it is passed unchanged to the XML builder.
        /// </summary>
        private System.Collections.Generic.List<Payment> _Payments;
        public System.Collections.Generic.List<Payment> Payments
        {
            get { return _Payments; }
            set { _Payments = value; }
        }

        #endregion

        #region Properties

        public bool IsAUTHNumberTypedManually
        {
            get { return _isAUTHNumberTypedManually; }
            set { _isAUTHNumberTypedManually = value; }
        }

        /// <summary>
        /// Set only by the constructor. Only the exact text "PROD" makes SendTransactionString skip
        /// the service call.
        /// </summary>
        private string _environment = string.Empty;
        public string Environment
        {
            get { return _environment; }
        }
        /// <summary>
        /// The values "Hok" and "HokClearing" change how the send methods fill ServiceId and the
        /// check number. The comparisons are exact and case-sensitive.
        /// </summary>
        private string _PurchaseType = string.Empty;
       
        public string PurchaseType
        {
            get { return _PurchaseType; }
            set { _PurchaseType = value; }
        }
        
        /// <summary>
        /// Sent as text, as it stands, and only in the XML request.
        /// </summary>
        private string _LastPaymentSum = string.Empty;
        public string LastPaymentSum
        {
            get { return _LastPaymentSum; }
            set { _LastPaymentSum = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Stores the URL and environment, creates the proxy pointed at the URL, and sets the
        /// static, application-wide ServicePointManager protocol to TLS 1.2.
        /// </summary>
        public Transaction(string WebServiceURL, string Environment)
        {
            _logger = new Logger("SydaTix", "C:\\WELTEZO_LOG", true);
            try
            {
                _webServiceURL = WebServiceURL;
                _environment = Environment;

                // An empty URL throws before the proxy is created. The catch only logs, so the
                // caller still gets an object whose proxy is null, and every later send returns
                // null.
                if (_webServiceURL == string.Empty)
                {
                    throw new Exception("Web Service URL Not Initalized!!!");
                }
                _proxy = new Service();
                _proxy.Url = _webServiceURL;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex, "Transaction Construction");
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Send Transaction String
        /// </summary>
        /// <returns>TransactionResult</returns>
        public TransactionResult SendTransactionString()
        {
            try
            {
                // For Hok purchases the fixed-width request carries service id 5. Afterwards
                // ServiceId is set to "3", so after the call the property holds 3 rather than its
                // earlier value.
                if (PurchaseType == "Hok")
                {
                    ServiceId = "5";
                }
                // Utils.CreateTransactionString takes its fields by position, so the argument
                // order is the wire layout. The literal strings are fixed values at their
                // positions, and the date is today's in ddMMyyyy.
                string sTransactionString =
                    Utils.CreateTransactionString(
                    _weltezoMId.ToString(),
                    _checkNumber.ToString(), _bankNumber.ToString(), _branchNumber.ToString(), _accountNumber.ToString(),
                    _checkType, _secureDigit, _serviceId, _transactionType, _checkSumAgurot.ToString(),
                    _totalSumAgurot.ToString(), _numberOfPayments.ToString(), _paymentNumber.ToString(),
                    DateTime.Now.ToString("ddMMyyyy"), _phoneNumber.ToString(), _custId.ToString(), "0",
                    _carNumber, "0000", "0", _authorizationNumber,
                    _swiped,
                    _j5Type, "00000", _manufacturerId, _manufacturerVersion, _requestUniqueId, "000000000000",
                    _guarantorId.ToString(),
                    _autoCompletePayments, "0000000000"
                    );

                if (PurchaseType == "Hok")
                {
                    ServiceId = "3";
                }

                string sResponseString = string.Empty;
                // In PROD no call is made and the reply stays empty, so the method returns null;
                // any other environment calls ProcessTestTransaction.
                if (_environment == "PROD")//Transaction in production environment
                {
                    sResponseString = string.Empty;
                }
                else//Test transaction
                {
                    sResponseString = _proxy.ProcessTestTransaction(sTransactionString);
                }
                if (sResponseString == string.Empty)
                {
                    return null;
                }
                // This reply is parsed as fixed-width text, not as XML.
                return GetResultFromString(sResponseString);

            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex, "SendTransactionXML");
                return null;
            }
        }

        /// <summary>
        /// Send Transaction XML
        /// </summary>
        /// <returns>TransactionResult</returns>
        public TransactionResult SendTransactionXML()
        {
            try
            {
                string sCheckNumber;

                // Hok and HokClearing build a check number from sevens followed by the real number
                // padded to at least two digits: 5 becomes "777777705" and 42 becomes "777777742".
                // Only Hok also forces ServiceId to 5. Any other purchase type sends the number
                // unchanged.
                switch (PurchaseType)
                {
                    case "Hok":
                        ServiceId = "5";
                        if (_checkNumber < 10)
                        {
                            sCheckNumber = "77777770" + _checkNumber.ToString();
                        }
                        else
                        {
                            sCheckNumber = "7777777" + _checkNumber.ToString();
                        }
                        break;
                    case "HokClearing":
                        if (_checkNumber < 10)
                        {
                            sCheckNumber = "77777770" + _checkNumber.ToString();
                        }
                        else
                        {
                            sCheckNumber = "7777777" + _checkNumber.ToString();
                        }
                        break;
                    default:
                        sCheckNumber = _checkNumber.ToString();
                        break;
                }

                // The agurot amounts are formatted with "#", which rounds to a whole number
                // (1250.6 becomes "1251") and gives an empty string for 0.
                string sTransactionString =
                    Utils.CreateTransactionXML(_clientRequestId, _clientRequestCode, _weltezoMId.ToString(),
                        _manufacturerId, _manufacturerVersion, _requestUniqueId, _bankNumber.ToString(), _branchNumber.ToString(), _checkType,
                        _secureDigit, _accountNumber.ToString(), _serviceId,
                        _transactionType, _totalSumAgurot.ToString("#"), _LastPaymentSum.ToString(), _voiceAuthorizationNumber, _numberOfPayments.ToString(),
                        _custId.ToString(), _guarantorId.ToString(), _phoneNumber.ToString(), _paymentNumber.ToString(), sCheckNumber,
                        _dueDate.ToString("ddMMyyyy"), _checkSumAgurot.ToString("#"), _swiped, _j5Type, _carNumber,
                        _Payments, _CustomerNumber,_ErpID);

                // Sets ServiceId to "3" after a Hok request, the same as SendTransactionString
                // does.
                if (PurchaseType == "Hok")
                {
                    ServiceId = "3";
                }
                string sResponseString = string.Empty;
                // The protocol setting is application-wide, so setting it here makes this call use
                // TLS 1.2 whatever was assigned after construction.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // A null reply passes the empty check. The parser then throws inside its own try
                // and returns null.
                sResponseString = _proxy.ProcessTransactionXml(Utils.GetSecurityPassword(_weltezoMId.ToString()), sTransactionString);
                if (sResponseString == string.Empty)
                {
                    return null;
                }
                return GetResultFromXML(sResponseString);

            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex, "SendTransactionXML");
                return null;
            }
        }

        /// <summary>
        /// Cancel Transaction XML
        /// </summary>
        /// <returns>Result</returns>
        public TransactionResult CancelTransactionXML()
        {
            try
            {
                // A cancel request names the original deal only through AuthorizationNumber and
                // the shared identity fields, so that property has to hold the number from the
                // earlier approval.
                string sCancelRequestXML =
                    Utils.CreateCancelTransactionXML(_clientRequestId, _clientRequestCode, _weltezoMId.ToString(),
                                              _manufacturerId, _manufacturerVersion, _requestUniqueId, _authorizationNumber
                                              );
                string sResponseString = string.Empty;
                sResponseString = _proxy.CancelTransactionXml(Utils.GetSecurityPassword(_weltezoMId.ToString()), sCancelRequestXML);
                if (sResponseString == string.Empty)
                {
                    return null;
                }
                // Cancel replies are parsed by GetResultFromXML, so they need the same ten columns
                // in the first row.
                return GetResultFromXML(sResponseString);

            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex, "CancelTransactionXML");
                return null; 
            }
        }

        /// <summary>
        /// Get Transaction Details XML
        /// </summary>
        /// <returns>Result</returns>
        public TransactionResult GetTransactionDetailsXML()
        {
            try
            {
                // Built from the same fields as a cancel request and keyed by AuthorizationNumber.
                string sCancelRequestXML =
                    Utils.CreateGetTransactionDetailsXML(_clientRequestId, _clientRequestCode, _weltezoMId.ToString(),
                                              _manufacturerId, _manufacturerVersion, _requestUniqueId, _authorizationNumber
                                              );
                string sResponseString = string.Empty;
                sResponseString = _proxy.CancelTransactionXml(Utils.GetSecurityPassword(_weltezoMId.ToString()), sCancelRequestXML);
                if (sResponseString == string.Empty)
                {
                    return null;
                }
                return GetResultFromXML(sResponseString);

            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex, "GetTransactionDetailsXML");
                return null;
            }
        }
        /// <summary>
        /// Send Update Files XML
        /// </summary>
        /// <returns>Result</returns>
        public TransactionResult UpdateFileTransactionXML()
        {
            try
            {

                // The update request carries only the client and manufacturer identity, with no
                // request id and no authorization number.
                string sUpdateFileRequest =
                    Utils.CreateUpdateFileXML(_clientRequestId, _clientRequestCode, _weltezoMId.ToString(),
                                              _manufacturerId, _manufacturerVersion
                                              );

                string sResponseString = string.Empty;
                sResponseString = _proxy.ProcessFileUpdateXml(Utils.GetSecurityPassword(_weltezoMId.ToString()), sUpdateFileRequest);
                if (sResponseString == string.Empty)
                {
                    return null;
                }
                // Update replies go through the LINQ to XML parser, which is the only parser that
                // fills RetailerParameters.
                return GetUpdateResultFromXML(sResponseString);

            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex, "UpdateFileTransactionXML");
                return null;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Parses the fixed-width reply by character positions and picks a layout from the reply's
        /// length once the "enddata" and "data" markers are removed. A reply that is too short
        /// throws in Substring, and the method returns null. An unknown length returns an empty
        /// TransactionResult, not null.
        /// </summary>
        private TransactionResult GetResultFromString(string ResponseString)
        {
            try
            {
                TransactionResult oTransactionResult = new TransactionResult();
                if ((ResponseString == null) || (ResponseString == string.Empty))
                {
                    return null;
                }
                string sAuthorizationNumber = string.Empty;
                string sChar = string.Empty;
                string sResponseString = ResponseString.Replace("enddata", "");
                // The response code is read from positions 34–37 of the original reply, before any
                // marker is removed; the 78-character layout replaces it with AUTH or CALL.
                string sResponseCode = ResponseString.Substring(34, 4);

                // sAuthorizationNumber is still empty here, so this Replace simply deletes "data".
                // For example, a 67-character reply ending in "enddata" measures 60 and takes the
                // first branch.
                switch (sResponseString.Replace("data", sAuthorizationNumber).Length)
                {
                    case 60:
                        // Reads eleven characters from index 38 and trims the padding. The
                        // identity fields come from this object's own properties, not from the
                        // reply.
                        sAuthorizationNumber = ResponseString.Substring(38, 11).Trim();
                        oTransactionResult.AuthorizationNumber = sAuthorizationNumber;
                        oTransactionResult.ClientRequestCode = ClientRequestCode;
                        oTransactionResult.ClientRequestId = ClientRequestId;
                        oTransactionResult.WeltezoMId = WeltezoMId.ToString();
                        oTransactionResult.ManufacturerId = ManufacturerId;
                        oTransactionResult.ManufacturerVersion = ManufacturerVersion;
                        oTransactionResult.Message = Utils.GetMessageByResponseCode(sResponseCode);
                        oTransactionResult.RequestUniqueId = RequestUniqueId;
                        oTransactionResult.ResponseCode = sResponseCode;
                        //determine if there are newer Miberex files to be downloaded
                        oTransactionResult.RequiredUpdateFile = ResponseString.Substring(49, 1);
                        break;
                    // A positive number in the six characters at index 4 yields AUTH and zero
                    // yields CALL, so "000123" gives AUTH. Non-numeric text makes Convert.ToInt32
                    // throw, and the method returns null.
                    case 78:
                        if (Convert.ToInt32(ResponseString.Substring(4, 6)) > 0)
                        {
                            sResponseCode = "AUTH";
                        }
                        else
                        {
                            sResponseCode = "CALL";
                        }

                        // This layout takes no authorization number or identity, so these fields
                        // stay empty strings.
                        oTransactionResult.AuthorizationNumber = sAuthorizationNumber;
                        oTransactionResult.ClientRequestCode = "";
                        oTransactionResult.ClientRequestId = "";
                        oTransactionResult.WeltezoMId = "";
                        oTransactionResult.ManufacturerId = "";
                        oTransactionResult.ManufacturerVersion = "";
                        oTransactionResult.Message = Utils.GetMessageByResponseCode(sResponseCode);
                        oTransactionResult.RequestUniqueId = "";
                        oTransactionResult.ResponseCode = sResponseCode;
                        //determine if there are newer Miberex files to be downloaded
                        oTransactionResult.RequiredUpdateFile = ResponseString.Substring(49, 1);
                        break;
                    default:
                        // Unrecognized lengths return an empty result rather than null.
                        return new TransactionResult();
                }
                return oTransactionResult;
            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex, "UpdateFileTransactionXML");
                return null;
            }
        }
        /// <summary>
        /// Loads the reply into a DataSet and copies ten columns from the first row of the first
        /// table the DataSet infers. A DTD in the reply makes the reader throw, and a missing
        /// column throws on lookup; both cases end in null.
        /// </summary>
        private TransactionResult GetResultFromXML(string xml)
        {
            try
            {
                TransactionResult oTransactionResult = new TransactionResult();

                DataSet Ds = new DataSet("xml");
                Ds.ReadXml(XmlReader.Create(new StringReader(xml), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
                // A reply with no tables, or an empty first table, returns null before any column
                // is read.
                if ((Ds.Tables == null) || (Ds.Tables.Count == 0) || (Ds.Tables[0].Rows.Count == 0))
                {
                    return null;
                }
                DataRow oResultRow = Ds.Tables[0].Rows[0];

                // DBNull values become empty strings through ToString.
                oTransactionResult.AuthorizationNumber = oResultRow["AuthorizationNumber"].ToString();
                oTransactionResult.ClientRequestCode = oResultRow["ClientRequestCode"].ToString();
                oTransactionResult.ClientRequestId = oResultRow["ClientRequestId"].ToString();
                oTransactionResult.WeltezoMId = oResultRow["WeltezoMId"].ToString();
                oTransactionResult.ManufacturerId = oResultRow["ManufacturerId"].ToString();
                oTransactionResult.ManufacturerVersion = oResultRow["ManufacturerVersion"].ToString();
                oTransactionResult.Message = oResultRow["Message"].ToString();
                oTransactionResult.RequestUniqueId = oResultRow["RequestUniqueId"].ToString();
                oTransactionResult.ResponseCode = oResultRow["ResponseCode"].ToString();
                oTransactionResult.RequiredUpdateFile = oResultRow["RequiredUpdateFile"].ToString();

                return oTransactionResult;
            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex, "UpdateFileTransactionXML");
                return null;
            }
        }

        /// <summary>
        /// Parses the same way as GetResultFromXML but fills a plain Result, so ResponseCode and
        /// Message are not read.
        /// </summary>
        private Result GetCancelResultFromXML(string xml)
        {
            try
            {
                Result oResult = new Result();
                DataSet Ds = new DataSet("xml");
                Ds.ReadXml(XmlReader.Create(new StringReader(xml), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
                if ((Ds.Tables == null) || (Ds.Tables.Count == 0) || (Ds.Tables[0].Rows.Count == 0))
                {
                    return null;
                }
                DataRow oResultRow = Ds.Tables[0].Rows[0];

                oResult.AuthorizationNumber = oResultRow["AuthorizationNumber"].ToString();
                oResult.ClientRequestCode = oResultRow["ClientRequestCode"].ToString();
                oResult.ClientRequestId = oResultRow["ClientRequestId"].ToString();
                oResult.WeltezoMId = oResultRow["WeltezoMId"].ToString();
                oResult.ManufacturerId = oResultRow["ManufacturerId"].ToString();
                oResult.ManufacturerVersion = oResultRow["ManufacturerVersion"].ToString();
                oResult.RequestUniqueId = oResultRow["RequestUniqueId"].ToString();
                oResult.RequiredUpdateFile = oResultRow["RequiredUpdateFile"].ToString();

                return oResult;
            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex, "GetCancelResultFromXML");
                return null;
            }
        }

        /// <summary>
        /// Parses the reply with LINQ to XML and maps the first ProcessCheck element found anywhere
        /// in the tree to a result; if there is no such element, the result is null. Every element
        /// that is read must exist, otherwise .Value on null throws and the method returns null.
        /// ResponseCode is the only element that may be absent, and then it stays null.
        /// </summary>
        private TransactionResult GetUpdateResultFromXML(string xml)
        {
            try
            {
                // RetailerParameters takes the first RetailerParameters descendant of that
                // ProcessCheck, or null if there is none. bool.Parse accepts only "true" or
                // "false" in any letter case, so a flag of "1" or an empty flag makes the whole
                // parse fail.
                return XDocument.Parse(xml)
                        .Descendants("ProcessCheck")
                        .Select(x => new TransactionResult
                        {
                            ClientRequestId = x.Element("ClientRequestId").Value,
                            ClientRequestCode = x.Element("ClientRequestCode").Value,
                            WeltezoMId = x.Element("WeltezoMId").Value,
                            ManufacturerId = x.Element("ManufacturerId").Value,
                            ManufacturerVersion = x.Element("ManufacturerVersion").Value,
                            RequestUniqueId = x.Element("RequestUniqueId").Value,
                            ResponseCode = x.Element("ResponseCode") != null ? x.Element("ResponseCode").Value : null,
                            Message = x.Element("Message").Value,
                            RetailerParameters = x.Descendants("RetailerParameters")
                           .Select(r =>
                               new RetailerParametersXml
                               {
                                   RetailerId = r.Element("RetailerId").Value,
                                   RetailerName = r.Element("RetailerName").Value,
                                   VecServices = r.Element("VecServices").Value,
                                   IsAllowedPaymentTransaction = bool.Parse(r.Element("IsAllowedPaymentTransaction").Value),
                                   IsAllowedDefferedTransaction = bool.Parse(r.Element("IsAllowedDefferedTransaction").Value),
                                   VecId = r.Element("VecId").Value,
                                   VecPhone = r.Element("VecPhone").Value,
                                   VecVehicle = r.Element("VecVehicle").Value,
                                   MaxPayments = r.Element("MaxPayments").Value,
                                   MaxDeferMonthsInDeferTransaction = r.Element("MaxDeferMonthsInDeferTransaction").Value,
                                   OffLineLimit = r.Element("OffLineLimit").Value,
                                   IsJ5Service = bool.Parse(r.Element("IsJ5Service").Value),
                                   MaxDeferDaysInPaymentTransaction = r.Element("MaxDeferDaysInPaymentTransaction").Value,
                                   IsGuarantorIdRequiredForPurchase = bool.Parse(r.Element("IsGuarantorIdRequiredForPurchase").Value),
                                   IsAutoPaymentsComplete = bool.Parse(r.Element("IsAutoPaymentsComplete").Value),
                                   MaxDaysToCancelPurchase = r.Element("MaxDaysToCancelPurchase").Value,
                                   UpdatePurchaseByRetailer = r.Element("UpdatePurchaseByRetailer").Value,
                                   IsRetailerHaveShadowHokTransaction = bool.Parse(r.Element("IsRetailerHaveShadowHokTransaction").Value),
                                   HokMaxPayments = r.Element("HokMaxPayments").Value,
                                   HokMaxDeferMonthsInDeferTransaction = r.Element("HokMaxDeferMonthsInDeferTransaction").Value,
                                   HokMaxDeferDaysInPaymentTransaction = r.Element("HokMaxDeferDaysInPaymentTransaction").Value,
                                   HokNumberOfDaysForStartingFirstPayment = r.Element("HokNumberOfDaysForStartingFirstPayment").Value,
                                   IsVehicleLien = r.Element("IsVehicleLien").Value,
                                   LeasingTransactionsLastPaymentPercentage = byte.Parse(r.Element("LeasingTransactionsLastPaymentPercentage").Value)
                               }
                           ).FirstOrDefault()
                        }
                        ).FirstOrDefault();
            }
            catch (Exception Ex)
            {
                _logger.WriteLog(Ex, "GetUpdateResultFromXML");
                return null;
            }
        }

        #endregion
    }

}
