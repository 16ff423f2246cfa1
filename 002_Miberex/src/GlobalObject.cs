/*
 * Holds process-wide settings and the files the program keeps on disk. GlobalObject is one shared
 * instance that carries the environment flag, from which the two service addresses are picked,
 * plus a logger, a validator and the current Language, which looks up localized strings in the
 * Miberex.Messages resources. LocalParams reads LocalParams.xml when constructed, rewrites it with
 * defaults when it cannot be loaded, and sets GlobalObject's environment from it; SaveToFile
 * writes its fields back. LastTransaction keeps the last transaction and end-of-day reports as
 * DataSet XML files with embedded schema under the TransFilesPath of ErnParameters.
 */
using BrabeLia;
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Xml;

namespace Miberex
{
  /// <summary>
  /// Reached only through GetInstance; LocalParams writes its Environment and lang, while
  /// LocalParams and MailSender use its logger.
  /// </summary>
  public class GlobalObject

  {
    /// <summary>
    /// Starts as "TEST" until LocalParams sets it; any other value makes both proxy getters return
    /// the production addresses.
    /// </summary>
    private string _Environment = "TEST";
    private string _TCPIP_PROXY = "http://203.0.113.28:7968/service.asmx";
    private string _WEBSERVICE_PROXY = "http://localhost:24476/Service.asmx";
    private string _currentURL;
    public BrabeLia.Validation validation = new BrabeLia.Validation();
    /// <summary>
    /// Named after the executing assembly and built together with the shared instance, so it exists
    /// before LocalParams or MailSender log through it.
    /// </summary>
    public RalnoZo.Logger logger = new RalnoZo.Logger(Assembly.GetExecutingAssembly().GetName().Name, @"C:\ERN_ISRAEL\ERN_LOG", true);
    /// <summary>
    /// Starts in he-IL; SetLanguage and the error path of LocalParams replace it with a new
    /// Language object.
    /// </summary>
    public Language lang = new Language("he-IL");

    public string Environment
    {
      get { return this._Environment; }
      set { this._Environment = value; }
    }

    public string TCPIP_PROXY
    {
      get
      {
        // Picks one of two fixed addresses from _Environment alone: exactly "TEST" gives the
        // first, anything else, including "PROD", gives the second.
        return (this._Environment == "TEST") ? "http://203.0.113.28:7968/service.asmx" : "http://203.0.113.24:7968/service.asmx";
      }

      set { this._TCPIP_PROXY = value; }
    }

    public string WEBSERVICE_PROXY
    {
      get
      {
        // Same rule as TCPIP_PROXY: exactly "TEST" selects the test service, any other value the
        // production one.
        return (this._Environment == "TEST") ? "https://test.checkservice.example/ErnTransWSXML_TEST/service.asmx" : "https://www.checkservice.example/ErnTransWSXML/service.asmx";
      }

      set { this._WEBSERVICE_PROXY = value; }
    }

    public string CurrentURL
    {
      get { return this._currentURL; }
      set { this._currentURL = value; }
    }

    public static GlobalObject GetInstance()
    {
      return _instance;
    }

    /// <summary>
    /// Created once by the static initializer before GetInstance can first run, so every caller
    /// gets this same object.
    /// </summary>
    private static GlobalObject _instance = new GlobalObject();

    /// <summary>
    /// Replaces lang with a new Language instead of changing the existing one, so a reference taken
    /// earlier keeps the old culture.
    /// </summary>
    public void SetLanguage(string language)
    {
      lang = new Language(language);
    }
  }

  /// <summary>
  /// Keeps a culture name and a ResourceManager over the Miberex.Messages resources in the assembly
  /// that contains Main; the culture is applied on each lookup.
  /// </summary>
  public class Language
  {
    private string _language;
    private ResourceManager _rm;

    public Language(string language)
    {
      _language = language;
      // The resource base name does not depend on the language; only _language chooses the culture
      // later in GetString.
      _rm = new ResourceManager("Miberex.Messages", typeof(Main).Assembly);
    }

    public void SetLanguage(string language)
    {
      _language = language;
      _rm = new ResourceManager("Miberex.Messages", typeof(Main).Assembly);
    }

    /// <summary>
    /// Builds a CultureInfo from _language on every call. An unknown culture name or missing
    /// resources throw, and the catch returns the key itself, so GetString("X") gives "X"; a key
    /// absent from resources that do load gives null.
    /// </summary>
    public string GetString(string key)
    {
      try
      {
        if (_rm != null)
          return _rm.GetString(key, new System.Globalization.CultureInfo(_language));
        else
          return string.Empty;
      }
      catch (Exception)
      {
        return key;
      }
    }

    public string GetLanguage()
    {
      return _language;
    }
  }

  /// <summary>
  /// Each instance is bound at construction to one last-transaction file; the end-of-day path is
  /// set separately, per call, by the end-day methods.
  /// </summary>
  public class LastTransaction : IParameters
  {
    private ErnParameters _ep;
    private string _filePath = string.Empty;

    public string FilePath
    {
      get { return _filePath; }
      set { _filePath = value; }
    }

    private string _fileName;
    public string FileName
    {
      get { return _fileName; }
    }

    private string _endDayFileName = string.Empty;
    private string _endDayFilePath = string.Empty;


    /// <summary>
    /// The parameterless form uses the shared file name LastTransaction.xml.
    /// </summary>
    public LastTransaction() : this(false)
    {
    }

    public LastTransaction(bool isLastTransaction)
    {
      SetFilePath(isLastTransaction);
    }

    private void SetFilePath(bool isLastTransaction)
    {
      //we want to save the last transaction exacly only by the user that created the transaction
      // We create a transaction file per user even if it is the first transaction or not
      if (isLastTransaction)
      {
        // Backslashes are removed so the result stays one file name; a user name "A\b" gives
        // "LastTransaction_Ab.xml".
        string user = System.Environment.UserName.Replace(@"\", string.Empty);
        _fileName = string.Format("LastTransaction_{0}.xml", user);
      }
      else
      {
        _fileName = "LastTransaction.xml";
      }
      _ep = new ErnParameters();
      // TransFilesPath is joined to the name with no separator, so it must already end with one.
      _filePath = _ep.TransFilesPath + _fileName;
      // if base file is not exists copy it from the generic name (if exists)
      if (File.Exists(_ep.TransFilesPath + "LastTransaction.xml") && !File.Exists(_filePath))
      {
        // A new per-user file starts as a copy of the shared file. When isLastTransaction is false
        // both paths are the same file, so the condition is false and nothing is copied.
        File.Copy(_ep.TransFilesPath + "LastTransaction.xml", _filePath);
      }
    }

    /// <summary>
    /// Writes an empty DataSet whose schema defines the LastTransaction and Checks tables. Returns
    /// true also when the file exists and Override is false, leaving the file untouched; any write
    /// error gives false.
    /// </summary>
    public bool CreateBaseFile(bool Override)
    {
      try
      {
        if (!File.Exists(_filePath) || Override)
        {
          DataSet ds = new DataSet("LastTransactionDS");
          DataTable dt1 = new DataTable("LastTransaction");
          dt1.Columns.Add(new DataColumn("BankNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("BranchNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("AccountNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("ServiceType", typeof(string)));
          dt1.Columns.Add(new DataColumn("TransactionType", typeof(string)));
          dt1.Columns.Add(new DataColumn("TotalAmount", typeof(double)));
          dt1.Columns.Add(new DataColumn("FirstCheckAmount", typeof(double)));
          dt1.Columns.Add(new DataColumn("NumberOfPayments", typeof(string)));
          dt1.Columns.Add(new DataColumn("RetailerID", typeof(string)));
          dt1.Columns.Add(new DataColumn("CashierNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("ReceiptNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("TransResult", typeof(string)));
          dt1.Columns.Add(new DataColumn("AuthorizationNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("TransactionDate", typeof(string)));
          dt1.Columns.Add(new DataColumn("IsAUTHTypedManually", typeof(bool)));
          dt1.Columns.Add(new DataColumn("IsCanceled", typeof(bool)));
          dt1.Columns.Add(new DataColumn("IdentityNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("PurchaseType", typeof(string)));
          dt1.Columns.Add(new DataColumn("GurantorIdentityNumber", typeof(string)));
          ds.Tables.Add(dt1);
          DataTable dt2 = new DataTable("Checks");
          dt2.Columns.Add(new DataColumn("PaymentNumber", typeof(string)));
          dt2.Columns.Add(new DataColumn("DueDate", typeof(DateTime)));
          dt2.Columns.Add(new DataColumn("CheckNumber", typeof(string)));
          dt2.Columns.Add(new DataColumn("CheckAmount", typeof(double)));
          dt2.Columns.Add(new DataColumn("AuthCode", typeof(string)));
          ds.Tables.Add(dt2);
          // WriteSchema embeds column types, so double, bool and DateTime columns come back typed
          // when read with ReadSchema.
          ds.WriteXml(_filePath, XmlWriteMode.WriteSchema);
        }
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// Same pattern for the end-of-day report, with fewer columns than the last transaction.
    /// _endDayFilePath is set only by LoadEndDayReportFile and SaveDataToEndDayReportFile; called
    /// before either, the path is empty, the write throws and false is returned.
    /// </summary>
    public bool CreateEndDayReportBaseFile(bool Override)
    {
      try
      {
        if (!File.Exists(_endDayFilePath) || Override)
        {
          DataSet ds = new DataSet("EndDayReportDS");
          DataTable dt1 = new DataTable("EndDayReport");
          dt1.Columns.Add(new DataColumn("BankNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("BranchNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("AccountNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("ServiceType", typeof(string)));
          dt1.Columns.Add(new DataColumn("TransactionType", typeof(string)));
          dt1.Columns.Add(new DataColumn("TotalAmount", typeof(double)));
          dt1.Columns.Add(new DataColumn("NumberOfPayments", typeof(string)));
          dt1.Columns.Add(new DataColumn("RetailerID", typeof(string)));
          dt1.Columns.Add(new DataColumn("CashierNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("ReceiptNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("TransResult", typeof(string)));
          dt1.Columns.Add(new DataColumn("AuthorizationNumber", typeof(string)));
          dt1.Columns.Add(new DataColumn("TransactionDate", typeof(string)));
          ds.Tables.Add(dt1);
          DataTable dt2 = new DataTable("Checks");
          dt2.Columns.Add(new DataColumn("PaymentNumber", typeof(string)));
          dt2.Columns.Add(new DataColumn("DueDate", typeof(DateTime)));
          dt2.Columns.Add(new DataColumn("CheckNumber", typeof(string)));
          dt2.Columns.Add(new DataColumn("CheckAmount", typeof(double)));
          dt2.Columns.Add(new DataColumn("AuthCode", typeof(string)));
          ds.Tables.Add(dt2);
          ds.WriteXml(_endDayFilePath, XmlWriteMode.WriteSchema);
        }
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// Returns the file's DataSet, or null on any error. The result of CreateBaseFile is not
    /// checked: if it could not write, ReadXml throws and null is returned.
    /// </summary>
    public DataSet LoadFile()
    {
      try
      {
        // if you don't have a proper base file, create it
        if (!File.Exists(_filePath))
        {
          CreateBaseFile(true);
        }

        DataSet ds = new DataSet("LastTransactionDS");
        ds.ReadXml(_filePath, XmlReadMode.ReadSchema);
        return ds;
      }
      catch (Exception)
      {
        return null;
      }
    }

    /// <summary>
    /// Overwrites the whole file with ds and its schema; returns false on any error.
    /// </summary>
    public bool SaveDataToFile(DataSet ds)
    {
      try
      {
        ds.WriteXml(_filePath, XmlWriteMode.WriteSchema);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// fileName is taken relative to TransFilesPath itself, not the EndDayReports folder, and an
    /// existing file of that name is overwritten.
    /// </summary>
    public bool SaveDataToTransactionsHistory(DataSet ds, string fileName)
    {
      try
      {
        _ep = new ErnParameters();
        ds.WriteXml(_ep.TransFilesPath + fileName, XmlWriteMode.WriteSchema);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// Creates the EndDayReports folder and an empty report file when missing, then reads it. It
    /// also records the path that CreateEndDayReportBaseFile depends on. Returns null on any error.
    /// </summary>
    public DataSet LoadEndDayReportFile(string fileName)
    {
      try
      {
        _ep = new ErnParameters();
        // if the End day report folder does not exist, create it
        if (!Directory.Exists(_ep.TransFilesPath + "EndDayReports"))
        {
          Directory.CreateDirectory(_ep.TransFilesPath + "EndDayReports");
        }
        _endDayFileName = fileName;
        // Example: TransFilesPath "C:\Trans\" and fileName "r.xml" give
        // "C:\Trans\EndDayReports\r.xml". The separator is the system's, so that File.Exists
        // below finds the file under Mono as well.
        _endDayFilePath = Path.Combine(_ep.TransFilesPath + "EndDayReports", _endDayFileName);
        // if you don't have a proper base file, create it
        if (!File.Exists(_endDayFilePath))
        {
          CreateEndDayReportBaseFile(true);
        }

        DataSet ds = new DataSet("EndDayReportDS");
        ds.ReadXml(_endDayFilePath, XmlReadMode.ReadSchema);
        return ds;
      }
      catch (Exception)
      {
        return null;
      }
    }

    /// <summary>
    /// Unlike LoadEndDayReportFile it does not create the EndDayReports folder; if the folder is
    /// missing, WriteXml throws and false is returned.
    /// </summary>
    public bool SaveDataToEndDayReportFile(DataSet ds, string fileName)
    {
      try
      {
        _ep = new ErnParameters();
        _endDayFileName = fileName;
        _endDayFilePath = Path.Combine(_ep.TransFilesPath + "EndDayReports", _endDayFileName);
        ds.WriteXml(_endDayFilePath, XmlWriteMode.WriteSchema);
        return true;
      }
      catch (Exception)
      {
        return false;
      }

    }
  }

  /// <summary>
  /// Mirrors LocalParams.xml, loaded from the current working directory, in fields; property
  /// changes reach the file only through SaveToFile.
  /// </summary>
  public class LocalParams
  {
    private XmlDocument doc;
    private string _webServiceUrl;
    private string _voucherNumber;
    private string _cashierNumber;
    private string _touchScreen;
    private string _skinName;
    private string _checkReader;
    private string _checkReaderType;
    private string _environment;
    private string _protocol;
    private string _language;
    private bool _autoCompletePayments;
    private bool _saveReciptInFile;
    private bool _narrowPrint;
    private DateTime _CitiesUpdateDate;
    private string _updateServerUrl;
    /// <summary>
    /// The shared GlobalObject; the constructor writes its Environment and, on failure, its lang.
    /// </summary>
    GlobalObject _Global = GlobalObject.GetInstance();

    #region Properties

    public string SkinName
    {
      get
      {
        return _skinName;
      }
      set
      {
        _skinName = value;
      }
    }

    public string WebServiceUrl
    {
      get
      {
        return _webServiceUrl;
      }
      set
      {
        _webServiceUrl = value;
      }
    }

    public string VoucherNumber
    {
      get
      {
        return _voucherNumber;
      }
      set
      {
        _voucherNumber = value;
      }
    }

    public string CashierNumber
    {
      get
      {
        return _cashierNumber;
      }
      set
      {
        _cashierNumber = value;
      }
    }

    public string TouchScreen
    {
      get
      {
        return _touchScreen;
      }
      set
      {
        _touchScreen = value;
      }
    }

    public string CheckReader
    {
      get
      {
        return _checkReader;
      }
      set
      {
        _checkReader = value;
      }
    }

    public string CheckReaderType
    {
      get
      {
        return _checkReaderType;
      }
      set
      {
        _checkReaderType = value;
      }
    }

    public string Environment
    {
      get
      {
        return _environment;
      }
      set
      {
        _environment = value;
      }
    }

    public string Protocol
    {
      get
      {
        return _protocol;
      }
      set
      {
        _protocol = value;
      }
    }

    public string Language
    {
      get
      {
        return _language;
      }
      set
      {
        _language = value;
      }
    }

    public bool AutoCompletePayments
    {
      get
      {
        return _autoCompletePayments;
      }
      set
      {
        _autoCompletePayments = value;
      }
    }

    public bool SaveReciptInFile
    {
      get
      {
        return _saveReciptInFile;
      }
      set
      {
        _saveReciptInFile = value;
      }
    }

    public bool NarrowPrint
    {
      get
      {
        return _narrowPrint;
      }
      set
      {
        _narrowPrint = value;
      }
    }

    public DateTime CitiesUpdateDate
    {
      get
      {
        return _CitiesUpdateDate;
      }
      set
      {
        _CitiesUpdateDate = value;
      }
    }

    /// <summary>
    /// Read-only: set once in the constructor from the file or a built-in default, and SaveToFile
    /// never writes it back.
    /// </summary>
    public string UpdateServerUrl
    {
      get
      {
        return _updateServerUrl;
      }
    }
    #endregion


    public LocalParams()
    {
      #region Try

      try
      {
        doc = new XmlDocument();
        try
        {
          // A missing or malformed file makes Load throw; WriteToXML then saves defaults and loads
          // them into doc, so reading continues with the default values.
          doc.Load(@"LocalParams.xml");
        }
        catch
        {
          WriteToXML();
        }
        // The URL is read from the file. When it is empty, Main uses the GlobalObject address.
        _webServiceUrl = doc.GetElementsByTagName("WebServiceUrl").Item(0).InnerText;
        // Each required element is read via Item(0). A missing one gives a null node and a
        // NullReferenceException, which the catch below reports as an outdated parameter file.
        // Only CheckReaderType, Cities_Update_Date and UpdateServerUrl are optional.
        _checkReader = doc.GetElementsByTagName("CheckReader").Item(0).InnerText;
        // Falls back to "Verifone" when the element is absent, unlike the required elements around
        // it.
        _checkReaderType = GetCheckReaderType();

        _environment = doc.GetElementsByTagName("Environment").Item(0).InnerText;
        _protocol = doc.GetElementsByTagName("Protocol").Item(0).InnerText;
        _autoCompletePayments = (doc.GetElementsByTagName("AutoCompletePayments").Item(0).InnerText == "1");
        _saveReciptInFile = (doc.GetElementsByTagName("SaveReciptInFile").Item(0).InnerText == "1");
        _narrowPrint = (doc.GetElementsByTagName("NarrowPrint").Item(0).InnerText == "1");
        _voucherNumber = doc.GetElementsByTagName("VoucherNumber").Item(0).InnerText;
        _cashierNumber = doc.GetElementsByTagName("CashierNumber").Item(0).InnerText;
        _touchScreen = doc.GetElementsByTagName("TouchScreen").Item(0).InnerText;
        // The skin is fixed: any SkinName in the file is ignored on load and overwritten by
        // SaveToFile.
        _skinName = "FenveRo";
        // Set through the property so the catch below can use the value when the failure comes
        // after this line.
        Language = doc.GetElementsByTagName("Language").Item(0).InnerText;
        // When the element is absent CitiesUpdateDate stays DateTime.MinValue; SaveToFile later
        // replaces that with the default date.
        if (doc.GetElementsByTagName("Cities_Update_Date").Item(0) != null)
        {
          DateTime tempDateTime = new DateTime();
          var format = "dd/MM/yyyy HH:mm:ss";
          // Parsing is exact under the invariant culture: two-digit day and month, four-digit year
          // and a time with seconds are required, and a value missing the seconds falls to the
          // fixed default below.
          if (DateTime.TryParseExact(doc.GetElementsByTagName("Cities_Update_Date").Item(0).InnerText, format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tempDateTime))
          {
            CitiesUpdateDate = tempDateTime;
          }
          else
          {

            CitiesUpdateDate = new DateTime(2018, 1, 1, 0, 0, 0);
          }
        }
        // The update server is the production host unless the optional UpdateServerUrl element names another.
        _updateServerUrl = doc.GetElementsByTagName("UpdateServerUrl").Item(0) != null ? doc.GetElementsByTagName("UpdateServerUrl").Item(0).InnerText : "https://updates.example";


        // Only a trimmed value of "24" selects PROD, so " 24 " gives PROD and "28" gives TEST;
        // this decides which addresses the proxy getters of GlobalObject return.
        _Global.Environment = _environment.Trim() == "24" ? "PROD" : "TEST";

      }
      catch (Exception ex)
      {
        // Logs the failure, sets the shared Language from the file's Language if it was read and
        // from he-IL otherwise, then rethrows with the localized message followed by the original
        // one.
        GlobalObject.GetInstance().logger.WriteLog(ex);
        if (!string.IsNullOrEmpty(Language))
        {
          _Global.lang = new Language(Language);
        }
        else
        {
          _Global.lang = new Language("he-IL");
        }
        throw new Exception(_Global.lang.GetString("ParameterFileNotUpToDate") + "\n" + ex.Message);
      }
      #endregion

    }

    /// <summary>
    /// Every case without a usable element, and any exception, returns "Verifone".
    /// </summary>
    private string GetCheckReaderType()
    {
      try
      {
        if (doc.GetElementsByTagName("CheckReaderType") != null
      && doc.GetElementsByTagName("CheckReaderType").Count > 0
      && doc.GetElementsByTagName("CheckReaderType").Item(0) != null
      && doc.GetElementsByTagName("CheckReaderType").Item(0).InnerText != null)
          return doc.GetElementsByTagName("CheckReaderType").Item(0).InnerText;
        else
          return "Verifone";
      }
      catch (Exception)
      {
        return "Verifone";
      }
    }
    /// <summary>
    /// Writes every field into doc and saves it over LocalParams.xml; all exceptions are rethrown
    /// to the caller.
    /// </summary>
    public void SaveToFile()
    {
      try
      {
        if (doc == null)
          throw new Exception(@"קובץ פרמטרים לוקלי לא נמצא");
        // The voucher number wraps: "9999" or more becomes "0001", while "0042" is kept. A
        // non-numeric value makes Convert.ToInt32 throw FormatException.
        if (Convert.ToInt32(_voucherNumber) >= 9999)
          _voucherNumber = "0001";

        if (doc.GetElementsByTagName("CheckReaderType") == null ||
        doc.GetElementsByTagName("CheckReaderType").Count <= 0 ||
        doc.GetElementsByTagName("CheckReaderType").Item(0) == null ||
        doc.GetElementsByTagName("CheckReaderType").Item(0).InnerText == null)
          //The Parameters file is outdated. Recreate the file.
          WriteToXML();
        // After WriteToXML, doc holds the default layout and these assignments put the current
        // field values over it. Each element is reached by Item(0), so one missing from doc throws
        // NullReferenceException here.
        doc.GetElementsByTagName("WebServiceUrl").Item(0).InnerText = _webServiceUrl;
        doc.GetElementsByTagName("CheckReader").Item(0).InnerText = _checkReader;
        doc.GetElementsByTagName("CheckReaderType").Item(0).InnerText = _checkReaderType;
        doc.GetElementsByTagName("Environment").Item(0).InnerText = _environment;
        doc.GetElementsByTagName("Protocol").Item(0).InnerText = _protocol;
        doc.GetElementsByTagName("AutoCompletePayments").Item(0).InnerText = _autoCompletePayments ? "1" : "0";
        doc.GetElementsByTagName("SaveReciptInFile").Item(0).InnerText = _saveReciptInFile ? "1" : "0";
        doc.GetElementsByTagName("NarrowPrint").Item(0).InnerText = _narrowPrint ? "1" : "0";
        doc.GetElementsByTagName("VoucherNumber").Item(0).InnerText = _voucherNumber;
        doc.GetElementsByTagName("CashierNumber").Item(0).InnerText = _cashierNumber;
        doc.GetElementsByTagName("TouchScreen").Item(0).InnerText = _touchScreen;
        doc.GetElementsByTagName("SkinName").Item(0).InnerText = _skinName;
        doc.GetElementsByTagName("Language").Item(0).InnerText = _language;

        if (doc.GetElementsByTagName("Cities_Update_Date").Item(0) == null)
        {
          // The element goes under the same parent as Language, the root. A date never set takes
          // the default; one set before the first save of an older file is kept.
          doc.GetElementsByTagName("Language").Item(0).ParentNode.AppendChild(doc.CreateElement("Cities_Update_Date"));
          if (_CitiesUpdateDate == DateTime.MinValue) _CitiesUpdateDate = new DateTime(2018, 1, 1, 0, 0, 0);
        }
        doc.GetElementsByTagName("Cities_Update_Date").Item(0).InnerText = _CitiesUpdateDate.ToString("dd/MM/yyyy HH:mm:ss");

        // Saved relative to the current working directory, the same place the constructor loaded
        // from.
        doc.Save("LocalParams.xml");
      }
      catch (Exception Ex)
      {

        throw Ex;
      }
    }

    /// <summary>
    /// Overwrites LocalParams.xml with a default layout and loads it into doc, which must already
    /// be created. The branches differ only in the Environment code: "24" when
    /// MiberexUpgrade.isProd is true, "28" otherwise, which the constructor maps to PROD and TEST.
    /// </summary>
    public void WriteToXML()
    {
      #region Try

      try
      {
        var xml = new System.Text.StringBuilder();

        if (MiberexUpgrade.isProd)
        {
          xml.Append("<LocalParams>");
          xml.Append("<WebServiceUrl></WebServiceUrl>");
          xml.Append("<CheckReader>0</CheckReader>");
          xml.Append("<CheckReaderType>Verifone</CheckReaderType>");
          xml.Append("<Environment>24</Environment>");
          xml.Append("<Protocol>WEBSERVICE</Protocol>");
          xml.Append("<AutoCompletePayments>0</AutoCompletePayments>");
          xml.Append("<SaveReciptInFile>0</SaveReciptInFile>");
          xml.Append("<NarrowPrint>0</NarrowPrint>");
          xml.Append("<VoucherNumber>0001</VoucherNumber>");
          xml.Append("<CashierNumber>01</CashierNumber>");
          xml.Append("<TouchScreen>0</TouchScreen>");
          xml.Append("<SkinName>FenveRo</SkinName>");
          xml.Append("<Language>he-IL</Language>");
          xml.Append("</LocalParams>");
          // doc is reloaded in place, so its earlier content, including elements added before, is
          // replaced.
          doc.LoadXml(xml.ToString());
          doc.Save(@"LocalParams.xml");
        }
        else
        {
          xml.Append("<LocalParams>");
          xml.Append("<WebServiceUrl></WebServiceUrl>");
          xml.Append("<CheckReader>0</CheckReader>");
          xml.Append("<CheckReaderType>Verifone</CheckReaderType>");
          xml.Append("<Environment>28</Environment>");
          xml.Append("<Protocol>WEBSERVICE</Protocol>");
          xml.Append("<AutoCompletePayments>0</AutoCompletePayments>");
          xml.Append("<SaveReciptInFile>0</SaveReciptInFile>");
          xml.Append("<NarrowPrint>0</NarrowPrint>");
          xml.Append("<VoucherNumber>0001</VoucherNumber>");
          xml.Append("<CashierNumber>01</CashierNumber>");
          xml.Append("<TouchScreen>0</TouchScreen>");
          xml.Append("<SkinName>FenveRo</SkinName>");
          xml.Append("<Language>he-IL</Language>");
          xml.Append("</LocalParams>");
          doc.LoadXml(xml.ToString());
          doc.Save(@"LocalParams.xml");
        }
      }
      catch (Exception e)
      {
        // Logs, then rethrows with the message looked up through the shared Language.
        GlobalObject.GetInstance().logger.WriteLog(e);
        new Language("he-IL");
        throw new Exception(_Global.lang.GetString("ParameterFileNotUpToDate") + "\n" + e.Message);
      }
      #endregion

    }
  }

}
