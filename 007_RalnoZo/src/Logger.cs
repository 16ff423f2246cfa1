/*
 * Records exceptions, messages and request/response pairs either through log4net or, by default,
 * as rows in an XML file, and can also read, delete or mail that file. The mode is fixed at
 * construction: the three-argument constructor always writes XML, while the four-argument one
 * switches to log4net only when the given or located configuration has a log4net section. In XML
 * mode every writer builds the same path, LogDirectory\ApplicationName\ followed by either the
 * day's yyyyMMdd.xml or ApplicationName.xml. Each writer loads the whole file into a DataTable
 * under one static lock, appends a row and rewrites the file with its schema. The file and log4net
 * calls sit inside try blocks whose catch discards the error, so a failed log call does not reach
 * the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Data;
using RalnoZo;

namespace RalnoZo
{
    public class Logger
    {
        /// <summary>
        /// Names both the subfolder under _logDirectory and, when daily logs are off, the single
        /// XML file inside it.
        /// </summary>
        private string _applicationName;
        /// <summary>
        /// Root folder for the logs; the per-application folder beneath it is created on the first
        /// XML write if it is missing.
        /// </summary>
        private string _logDirectory;
        /// <summary>
        /// True gives one file per local calendar day, named yyyyMMdd.xml from DateTime.Now, so a
        /// write after midnight starts a new file; false keeps every row in ApplicationName.xml.
        /// </summary>
        private bool _UseDailyLog;
        /// <summary>
        /// Assigned only when InitLog4Net finds a log4net section, and read only on branches
        /// guarded by _useLog4Net, so it stays null in XML mode.
        /// </summary>
        private log4net.ILog _Log4NetLogger;
        /// <summary>
        /// Readonly and set only by the four-argument constructor from InitLog4Net's result; the
        /// three-argument constructor leaves it false.
        /// </summary>
        private readonly bool _useLog4Net = false;
        /// <summary>
        /// Serializes the read-modify-write of the XML log files across all instances.
        /// </summary>
        private static readonly object _fileLock = new object();

        /// <summary>
        /// Leaves _useLog4Net false, so every log call on this instance goes to the XML file.
        /// </summary>
        public Logger(string ApplicationName, string LogDirectory, bool UseDailyLog)
        {
            _applicationName = ApplicationName;
            _logDirectory = LogDirectory;
            _UseDailyLog = UseDailyLog;
        }

       

        /// <summary>
        /// Logs one exception. In log4net mode it logs at Error level with the caller's member name
        /// as the message and the exception attached. In XML mode the row holds functionName, the
        /// current user and the exception's Message, Source, TargetSite, StackTrace and
        /// InnerException.
        /// </summary>
        public void WriteLog(Exception ex, string functionName = "", [CallerMemberName] string callingMethodName = "",
                                        [CallerFilePath] string sourceFilePath = "",
                                        [CallerLineNumber] int sourceLineNumber = 0)
        {
            // บันทึกผ่าน Log4Net
            if (_useLog4Net)
            {
                try
                {
                    // CallerMemberName fills this unless a caller passes an empty string
                    // explicitly; then the stack frame one above WriteLog supplies the name.
                    if (string.IsNullOrEmpty(callingMethodName))
                    {
                        callingMethodName = new StackFrame(1, true).GetMethod().Name;
                    }

                    // Log Error to File
                    _Log4NetLogger.Error(callingMethodName, ex);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // WriteXml of a DataTable needs a table name, and "Log" also becomes the
                    // element name of each row in the file.
                    DataTable dataTable = new DataTable();
                    dataTable.TableName = "Log";

                    string oldPath = string.Empty;
                    // Creating the folder outside the lock does no harm when another call gets
                    // there first, because CreateDirectory does nothing for an existing folder.
                    if (!Directory.Exists(Path.Combine(_logDirectory, _applicationName)))
                        Directory.CreateDirectory(Path.Combine(_logDirectory, _applicationName));

                    // With daily logs on, the file is LogDirectory\ApplicationName\ followed by
                    // today's date as yyyyMMdd.xml; otherwise it is
                    // LogDirectory\ApplicationName\ApplicationName.xml. WriteLine,
                    // WriteTransactionLog, GetLog and the mail methods build the same path, so
                    // they all share one file.
                    if (_UseDailyLog)
                        oldPath = Path.Combine(_logDirectory, _applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                    else
                        oldPath = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";

                    // The lock spans load, append and rewrite; without it two calls could each
                    // load the same rows, and the later WriteXml would drop the other call's new
                    // row.
                    lock (_fileLock)
                    {
                        // An existing file was written with its schema, so ReadXml restores its
                        // columns and types. Because WriteLine and WriteTransactionLog append to
                        // the same file with their own column sets, any column this row needs but
                        // the file lacks is added as string, and rows from the other writers keep
                        // empty cells in it.
                        if (File.Exists(oldPath))
                        {
                            dataTable.ReadXml(oldPath);
                            if (!dataTable.Columns.Contains("Date"))
                                dataTable.Columns.Add(new DataColumn("Date", typeof(string)));
                            if (!dataTable.Columns.Contains("User"))
                                dataTable.Columns.Add(new DataColumn("User", typeof(string)));
                            if (!dataTable.Columns.Contains("Function"))
                                dataTable.Columns.Add(new DataColumn("Function", typeof(string)));
                            if (!dataTable.Columns.Contains("Message"))
                                dataTable.Columns.Add(new DataColumn("Message", typeof(string)));
                            if (!dataTable.Columns.Contains("Source"))
                                dataTable.Columns.Add(new DataColumn("Source", typeof(string)));
                            if (!dataTable.Columns.Contains("TargetSite"))
                                dataTable.Columns.Add(new DataColumn("TargetSite", typeof(string)));
                            if (!dataTable.Columns.Contains("StackTrace"))
                                dataTable.Columns.Add(new DataColumn("StackTrace", typeof(string)));
                            if (!dataTable.Columns.Contains("InnerException"))
                                dataTable.Columns.Add(new DataColumn("InnerException", typeof(string)));
                        }
                        else
                        {
                            // A new file starts with exactly the eight columns this method fills.
                            dataTable.Columns.Add(new DataColumn("Date", typeof(DateTime)));
                            dataTable.Columns.Add(new DataColumn("User", typeof(string)));
                            dataTable.Columns.Add(new DataColumn("Function", typeof(string)));
                            dataTable.Columns.Add(new DataColumn("Message", typeof(string)));
                            dataTable.Columns.Add(new DataColumn("Source", typeof(string)));
                            dataTable.Columns.Add(new DataColumn("TargetSite", typeof(string)));
                            dataTable.Columns.Add(new DataColumn("StackTrace", typeof(string)));
                            dataTable.Columns.Add(new DataColumn("InnerException", typeof(string)));
                        }

                        /* Create new row */
                        DataRow dataRow = dataTable.NewRow();
                        // Only the time of day, in the current culture's long time format, is
                        // stored; in daily mode the file name supplies the date.
                        dataRow["Date"] = DateTime.Now.ToLongTimeString();
                        dataRow["User"] = System.Environment.UserName;
                        dataRow["Function"] = functionName;
                        // A null ex throws here; the catch below discards it before the row is
                        // added, so the file is left as it was.
                        dataRow["Message"] = ex.Message;
                        dataRow["Source"] = ex.Source;
                        dataRow["TargetSite"] = ex.TargetSite;
                        dataRow["StackTrace"] = ex.StackTrace;
                        dataRow["InnerException"] = ex.InnerException;

                        /* Add to Table */
                        dataTable.Rows.Add(dataRow);
                        // The whole table, earlier rows included, is written back with its schema,
                        // so each call rewrites the complete file and the next ReadXml gets the
                        // same columns and types.
                        dataTable.WriteXml(oldPath, XmlWriteMode.WriteSchema);
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Deletes the log files in LogDirectory\ApplicationName, where they are written. Errors
        /// are swallowed, so deletion stops silently at the first file that fails.
        /// </summary>
        public void DeleteAllLog()
        {
            try
            {
                DataTable dataTable = new DataTable();
                dataTable.TableName = "Log";

                string oldPath = string.Empty;

                #region ====== Delete all log ======
                // GetFiles lists only files directly in the application folder, not in subfolders;
                // if that folder does not exist it throws and the catch discards the error.
                string[] filePaths = Directory.GetFiles(Path.Combine(_logDirectory, _applicationName));
                foreach (string filePath in filePaths)
                {
                    File.Delete(filePath);
                }
                #endregion
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the file that writes currently go to: today's file in daily mode, the single file
        /// otherwise. Returns null when that file does not exist or cannot be read, so callers must
        /// check for null rather than for an empty table.
        /// </summary>
        public DataTable GetLog()
        {
            try
            {
                DataTable dataTable = new DataTable();

                string oldPath = string.Empty;

                if (_UseDailyLog)
                    oldPath = Path.Combine(_logDirectory, _applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                else
                    oldPath = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";

                if (File.Exists(oldPath))
                {
                    // Rows from all three writers come back together, with the columns each of
                    // them added.
                    dataTable.ReadXml(oldPath);
                    return dataTable;
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The argument goes into the file name as given, with no check of its format, and only in
        /// daily mode; with daily logs off it is ignored and ApplicationName.xml is read. Null is
        /// returned in the same cases as the other overload.
        /// </summary>
        public DataTable GetLog(string yyyyMMdd)
        {
            try
            {
                DataTable dataTable = new DataTable();

                string oldPath = string.Empty;

                if (_UseDailyLog)
                    oldPath = Path.Combine(_logDirectory, _applicationName) + "\\" + yyyyMMdd + ".xml";
                else
                    oldPath = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";

                if (File.Exists(oldPath))
                {
                    dataTable.ReadXml(oldPath);
                    return dataTable;
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Write log message to text file
        /// </summary>
        /// <param name="LogMessage">Log message</param>
        /// <param name="callingMethodName">Calling method name</param>
        public void WriteLine(string LogMessage,
                              [CallerMemberName] string callingMethodName = "",
                              [CallerFilePath] string sourceFilePath = "",
                              [CallerLineNumber] int sourceLineNumber = 0)
        {
            // บันทึกผ่าน Log4Net
            if (_useLog4Net)
            {
                // Log4net errors are discarded here; in XML mode the message goes instead to the
                // bool overload with writeToLog true, which stores it as a Date and Message row.
                try
                {
                    if (string.IsNullOrEmpty(callingMethodName))
                    {
                        callingMethodName = new StackFrame(1, true).GetMethod().Name;
                    }

                    // Log Message to File
                    _Log4NetLogger.InfoFormat("{0} {1}", callingMethodName, LogMessage);
                }
                catch
                {
                }
            }
            else
                //Default
                this.WriteLine(LogMessage, true);
        }

        /// <summary>
        /// Write log message to text file
        /// </summary>
        /// <param name="details">Log details (object)</param>
        /// <param name="ex">Exception (Object)</param>
        /// <param name="callingMethodName">Calling method name</param>
        public void WriteLine(object details, string LogMessage, Exception ex,
                              [CallerMemberName] string callingMethodName = "")
        {
            // Both values are serialized before the mode check, so log4net and XML receive the
            // same text. A null details or ex becomes the text "null"; a reference loop in details
            // is left out rather than thrown.
            string DetailJson = JsonConvert.SerializeObject(details, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
            string ExceptionJson = JsonConvert.SerializeObject(ex, Newtonsoft.Json.Formatting.Indented);

            // Layout is "MethodName => name", then "Message => text", then "Details => json",
            // then "Exception => json", each on its own line.
            StringBuilder messageBuilder = new StringBuilder();
            messageBuilder.Append("MethodName => ");
            messageBuilder.AppendLine(callingMethodName);
            messageBuilder.Append("Message => ");
            messageBuilder.AppendLine(LogMessage);
            messageBuilder.Append("Details => ");
            messageBuilder.AppendLine(DetailJson);
            messageBuilder.Append("Exception => ");
            messageBuilder.AppendLine(ExceptionJson);

            // บันทึกผ่าน Log4Net
            if (_useLog4Net)
            {
                // Log4net mode writes the whole multi-line text as one Info entry; XML mode stores
                // it in a single Message cell through the bool overload.
                try
                {
                    // บันทึก Log ลงไฟล์
                    _Log4NetLogger.Info(messageBuilder.ToString());

                }
                catch
                {
                }
            }
            else
                //Default
                this.WriteLine(messageBuilder.ToString(), true);
        }

        /// <summary>
        /// Write log message to text file
        /// </summary>
        /// <param name="LogMessage"></param>
        public void WriteLine(string LogMessage, bool writeToLog,
            [CallerMemberName] string callingMethodName = "",
                                        [CallerFilePath] string sourceFilePath = "",
                                        [CallerLineNumber] int sourceLineNumber = 0)
        {
            // บันทึกผ่าน Log4Net
            if (_useLog4Net)
            {
                // writeToLog is not checked in log4net mode; the message is logged whatever its
                // value.
                try
                {
                    if (string.IsNullOrEmpty(callingMethodName))
                    {
                        callingMethodName = new StackFrame(1, true).GetMethod().Name;
                    }
                    // Log Message to File
                    _Log4NetLogger.InfoFormat("{0} {1}", callingMethodName, LogMessage);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // In XML mode false makes the call do nothing at all, not even create the
                    // folder.
                    if (writeToLog)
                    {
                        DataTable dataTable = new DataTable();
                        dataTable.TableName = "Log";

                        string oldPath = string.Empty;
                        if (!Directory.Exists(Path.Combine(this._logDirectory, this._applicationName)))
                            Directory.CreateDirectory(Path.Combine(this._logDirectory, this._applicationName));

                        if (this._UseDailyLog)
                            oldPath = Path.Combine(this._logDirectory, this._applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                        else
                            oldPath = Path.Combine(this._logDirectory, this._applicationName) + "\\" + this._applicationName + ".xml";

                        lock (_fileLock)
                        {
                            // Only Date and Message are needed here; a file already holding
                            // WriteLog or transaction rows keeps those columns, and the new row
                            // leaves them empty.
                            if (File.Exists(oldPath))
                            {
                                dataTable.ReadXml(oldPath);
                                if (!dataTable.Columns.Contains("Date"))
                                    dataTable.Columns.Add(new DataColumn("Date", typeof(string)));
                                if (!dataTable.Columns.Contains("Message"))
                                    dataTable.Columns.Add(new DataColumn("Message", typeof(string)));
                            }
                            else
                            {
                                // A file started by this method has only these two columns; later
                                // WriteLog or WriteTransactionLog calls add their own.
                                dataTable.Columns.Add(new DataColumn("Date", typeof(DateTime)));
                                dataTable.Columns.Add(new DataColumn("Message", typeof(string)));
                            }

                            /* Create new row */
                            DataRow dataRow = dataTable.NewRow();
                            dataRow["Date"] = DateTime.Now.ToLongTimeString();
                            dataRow["Message"] = LogMessage;

                            /* Add to Table */
                            dataTable.Rows.Add(dataRow);
                            // Same full rewrite as WriteLog, so the file grows by one row per call
                            // until DeleteAllLog removes it.
                            dataTable.WriteXml(oldPath, XmlWriteMode.WriteSchema);
                        }
                    }
                }
                catch
                {
                    /* Ignore Error */
                }
            }
        }

        /// <summary>
        /// Write transaction log message to text file
        /// </summary>
        /// <param name="TransactionString"></param>
        /// <param name="ResponseString"></param>
        public void WriteTransactionLog(string TransactionString, string ResponseString)
        {
            // Has no log4net branch: even when log4net is configured, transaction pairs always go
            // to the XML file.
            try
            {
                DataTable dataTable = new DataTable();
                dataTable.TableName = "Log";

                string oldPath = string.Empty;
                if (!Directory.Exists(Path.Combine(this._logDirectory, this._applicationName)))
                    Directory.CreateDirectory(Path.Combine(this._logDirectory, this._applicationName));

                if (this._UseDailyLog)
                    oldPath = Path.Combine(this._logDirectory, this._applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                else
                    oldPath = Path.Combine(this._logDirectory, this._applicationName) + "\\" + this._applicationName + ".xml";

                lock (_fileLock)
                {
                    // Adds the two transaction columns when another writer started the file.
                    if (File.Exists(oldPath))
                    {
                        dataTable.ReadXml(oldPath);
                        if (!dataTable.Columns.Contains("Date"))
                            dataTable.Columns.Add(new DataColumn("Date", typeof(string)));
                        if (!dataTable.Columns.Contains("TransactionString"))
                            dataTable.Columns.Add(new DataColumn("TransactionString", typeof(string)));
                        if (!dataTable.Columns.Contains("ResponseString"))
                            dataTable.Columns.Add(new DataColumn("ResponseString", typeof(string)));
                    }
                    else
                    {
                        dataTable.Columns.Add(new DataColumn("Date", typeof(DateTime)));
                        dataTable.Columns.Add(new DataColumn("TransactionString", typeof(string)));
                        dataTable.Columns.Add(new DataColumn("ResponseString", typeof(string)));
                    }

                    /* Create new row */
                    DataRow dataRow = dataTable.NewRow();
                    // Time of day only, as in the other writers.
                    dataRow["Date"] = DateTime.Now.ToLongTimeString();
                    dataRow["TransactionString"] = TransactionString;
                    dataRow["ResponseString"] = ResponseString;

                    /* Add to DataTable */
                    dataTable.Rows.Add(dataRow);
                    /* Write to xml */
                    dataTable.WriteXml(oldPath, XmlWriteMode.WriteSchema);
                }
            }
            catch
            {
                /* Ignore Error */
            }
        }

        /// <summary>
        /// Sends the current log file as the attachment. Any exception, including one rethrown by
        /// SendMailAsync, becomes false.
        /// </summary>
        public async Task<bool> SendErrorToMailAsync(string From, string[] To, string Subject, string BodyHTML, string SmtpIP, string SmtpUsername, string SmtpPassword)
        {
            try
            {
                string path = string.Empty;

                // The attachment is the file that writes currently go to, today's in daily mode;
                // if it does not exist, reading it in SendMailAsync throws and this method returns
                // false.
                if (_UseDailyLog)
                    path = Path.Combine(_logDirectory, _applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                else
                    path = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";

                SendExceptionByMail sem = new SendExceptionByMail(From, To, Subject, BodyHTML, SmtpIP, SmtpUsername, SmtpPassword, new string[] { path });
                // SendMailAsync logs any failure through this Logger before rethrowing, so that
                // entry lands in the same log file it was attaching.
                return await sem.SendMailAsync(this);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Synchronous counterpart of SendErrorToMailAsync: SendMail logs and rethrows on failure,
        /// and the catch here turns that into false.
        /// </summary>
        public bool SendErrorToMail(string From, string[] To, string Subject, string BodyHTML, string SmtpIP, string SmtpUsername, string SmtpPassword)
        {
            try
            {
                string path = string.Empty;

                if (_UseDailyLog)
                    path = Path.Combine(_logDirectory, _applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                else
                    path = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";

                SendExceptionByMail sem = new SendExceptionByMail(From, To, Subject, BodyHTML, SmtpIP, SmtpUsername, SmtpPassword, new string[] { path });
                return sem.SendMail(this);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// No try is needed here: SendExceptionByMail.SendMailMessage catches its own errors and
        /// returns false, and it does not read From, so the empty sender passed here is never
        /// parsed.
        /// </summary>
        public bool SendMailMessage(string[] To, string Subject, string BodyHTML)
        {
            SendExceptionByMail sem = new SendExceptionByMail(string.Empty, To, Subject, BodyHTML);
            return sem.SendMailMessage(this);
        }

        #region ---------[ Log4Net Region START]----------
        /// <summary>
        /// บันทึก Log ด้วย Log4Net ในกรณีที่ต้องการใช้ฟังก์ชัน const ที่รับ parameter อื่น ๆ
        /// </summary>
        /// <param name="ApplicationName"></param>
        /// <param name="LogDirectory"></param>
        /// <param name="UseDailyLog"></param>
        /// <param name="appConfig"></param>
        public Logger(string ApplicationName, string LogDirectory, bool UseDailyLog, Configuration appConfig)
        {
            _applicationName = ApplicationName;
            _logDirectory = LogDirectory;
            _UseDailyLog = UseDailyLog;

            // Frame 1 is the method that called this constructor; its declaring type names the
            // log4net logger, so entries are grouped under the caller's class rather than under
            // Logger.
            Type callingType = (new StackFrame(1, true).GetMethod().DeclaringType);

            // False when no configuration or no log4net section is found or setup throws; the
            // instance then behaves like one built with the three-argument constructor.
            _useLog4Net = InitLog4Net(appConfig, callingType);
        }

        /// <summary>
        /// Returns true only after log4net has been configured from the configuration file and
        /// _Log4NetLogger assigned; every other outcome, including an exception, returns false and
        /// leaves the logger unset.
        /// </summary>
        private bool InitLog4Net(Configuration appConfig = null, Type callingType = null)
        {
            try
            {
                if (appConfig == null)
                {
                    #region ==== สร้าง appConfig ใหม่ เมื่อไม่ได้ส่ง appConfig มา
                    // With no configuration given, the .config file of the assembly containing
                    // Logger is located and then opened through a file map.
                    string filePath = ConfigurationManager.OpenExeConfiguration(System.Reflection.Assembly.GetExecutingAssembly().Location).FilePath;

                    ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = filePath };
                    appConfig = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                    #endregion
                }

                // ถ้าหา appConig ไมเจอให้หยุดการทำงานของ InitLog4Net (ใช้ฟังก์ชัน const แบบเก่า)
                if (appConfig == null)
                {
                    return false;
                }

                // ถ้าพบ Setting ของ log4net 
                if (appConfig.GetSection("log4net") != null)
                {
                    // Config Log4Net ด้วย XmlConfigurator
                    log4net.Config.XmlConfigurator.Configure(new FileInfo(appConfig.FilePath));

                    // อ่าน settingของ Log4Net จาก Config ไฟล์และสร้าง ILod interface จาก Class ที่ส่งมา
                    if (callingType != null)
                    {
                        // XmlConfigurator above configures log4net's default repository from the
                        // whole configuration file, so it affects other log4net loggers in the
                        // process, not only this one.
                        _Log4NetLogger = log4net.LogManager.GetLogger(callingType);
                    }
                    else
                    {
                        // Without a calling type the logger is named after Logger, the type that
                        // declares InitLog4Net.
                        _Log4NetLogger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                    }
                    return true;
                }
            }
            catch
            {
            }
            // ถ้า Error ให้หยุดการทำงานของ InitLog4Net
            return false;
        }
        #endregion
    }
}
