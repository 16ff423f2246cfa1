/*
 * Appends log entries to XML files on disk, with one folder per application under a log directory,
 * and reads them back. Each write loads the whole current file into a DataTable, adds any columns
 * it needs, appends one row and rewrites the file with its schema, so the file is always a
 * complete DataTable document. Exceptions, plain messages and transaction pairs share the same
 * file, whose columns grow into the union of all kinds written, and each row leaves the other
 * kinds' columns empty. All writes serialize on one static lock and swallow every failure, so
 * logging never throws into the caller.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;


namespace RalnoZo
{
    public class UpdaterLogger
    {
        private string _applicationName = string.Empty;
        private string _logDirectory = string.Empty;
        /// <summary>
        /// When true, the file name is the current day as yyyyMMdd.xml; otherwise it is a single
        /// file named after the application.
        /// </summary>
        private bool _UseDailyLog;
        /// <summary>
        /// The lock is static, so every UpdaterLogger in the process shares it and two instances
        /// writing the same file cannot interleave their read-append-write cycles. It does not
        /// coordinate with other processes.
        /// </summary>
        private static readonly object _logLock = new object();
        
        /// <summary>
        /// Nothing is checked here. A null directory or name surfaces later as an exception from
        /// Path.Combine inside each method's catch, and that write is dropped.
        /// </summary>
        public UpdaterLogger(string ApplicationName, string LogDirectory, bool UseDailyLog)
        {
            _applicationName = ApplicationName;
            _logDirectory = LogDirectory;
            _UseDailyLog = UseDailyLog;
        }

        /// <summary>
        /// Records the exception's message, source, target site, stack trace and inner exception,
        /// together with the caller-supplied functionName and the current Windows user.
        /// </summary>
        public void WriteLog(Exception ex,string functionName)
        {
            try
            {
                DataTable dTable = new DataTable();
                dTable.TableName = "Log";
                string fileName = string.Empty; ;

                if (!(Directory.Exists(Path.Combine(_logDirectory , _applicationName))))
                {
                    Directory.CreateDirectory(Path.Combine(_logDirectory , _applicationName));
                }

                // For example, daily mode gives LogDirectory\ApplicationName\ followed by today's
                // digits and .xml; otherwise the path is
                // LogDirectory\ApplicationName\ApplicationName.xml.
                if (_UseDailyLog)
                    fileName = Path.Combine(_logDirectory , _applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                else
                    fileName = Path.Combine(_logDirectory , _applicationName) + "\\" + _applicationName + ".xml";


                lock (_logLock)
                {
                    // The read happens inside the lock so that the rows read and the rows
                    // rewritten come from one snapshot. Otherwise a row appended by another thread
                    // between the read and the write could be lost.
                    if (File.Exists(fileName))
                    {
                        dTable.ReadXml(fileName);

                        // Columns missing from an existing file, such as a file started by
                        // WriteLine with only Date and Message, are added as string columns so the
                        // new row can be filled. Rows already in the file get empty values for
                        // them.
                        if (!(dTable.Columns.Contains("Date")))
                        {
                            dTable.Columns.Add(new DataColumn("Date", typeof(string)));
                        }

                        if (!(dTable.Columns.Contains("User")))
                        {
                            dTable.Columns.Add(new DataColumn("User", typeof (string)));
                        }

                        if (!(dTable.Columns.Contains("Function")))
                        {
                            dTable.Columns.Add(new DataColumn("Function", typeof(string)));
                        }

                        if (!(dTable.Columns.Contains("Message")))
                        {
                            dTable.Columns.Add(new DataColumn("Message", typeof (string)));
                        }

                        if (!(dTable.Columns.Contains("Source")))
                        {
                            dTable.Columns.Add(new DataColumn("Source", typeof (string)));
                        }

                        if (!(dTable.Columns.Contains("TargetSite")))
                        {
                            dTable.Columns.Add(new DataColumn("TargetSite", typeof (string)));
                        }

                        if (!(dTable.Columns.Contains("StackTrace")))
                        {
                            dTable.Columns.Add(new DataColumn("StackTrace", typeof (string)));
                        }

                        if (!(dTable.Columns.Contains("InnerException")))
                        {
                            dTable.Columns.Add(new DataColumn("InnerException", typeof (string)));
                        }
                    }
                    else
                    {
                        // A new file gets a typed DateTime Date column. Because WriteSchema saves
                        // that type, later reads of this file keep it.
                        dTable.Columns.Add(new DataColumn("Date", typeof (DateTime)));
                        dTable.Columns.Add(new DataColumn("User", typeof (string)));
                        dTable.Columns.Add(new DataColumn("Function", typeof (string)));
                        dTable.Columns.Add(new DataColumn("Message", typeof (string)));
                        dTable.Columns.Add(new DataColumn("Source", typeof (string)));
                        dTable.Columns.Add(new DataColumn("TargetSite", typeof (string)));
                        dTable.Columns.Add(new DataColumn("StackTrace", typeof (string)));
                        dTable.Columns.Add(new DataColumn("InnerException", typeof (string)));
                    }

                    DataRow newRow = dTable.NewRow();
                    
                    newRow["Date"] = DateTime.Now;
                    newRow["User"] = Environment.UserName;
                    newRow["Function"] = functionName;
                    newRow["Message"] = ex.Message;
                    newRow["Source"] = ex.Source;
                    newRow["TargetSite"] = ex.TargetSite;
                    newRow["StackTrace"] = ex.StackTrace;
                    newRow["InnerException"] = ex.InnerException;

                    dTable.Rows.Add(newRow);
                    // The whole table, old rows included, is rewritten on every call, so the cost
                    // of each write grows with the file's size.
                    dTable.WriteXml(fileName, XmlWriteMode.WriteSchema);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Behaves like WriteLog(ex, functionName) with an empty Function value.
        /// </summary>
        public void WriteLog(Exception ex)
        {
            WriteLog(ex, string.Empty);
        }
        /// <summary>
        /// Deletes every file directly inside this application's log folder, daily or single, and
        /// leaves subfolders alone. A missing folder, or a file that cannot be deleted, ends the
        /// method silently, and files after that file in the list stay.
        /// </summary>
        public void DeleteAllLog()
        {
            try
            {
                string[] filenames = Directory.GetFiles(Path.Combine(_logDirectory, _applicationName));
                foreach (var name in filenames)
                {
                    File.Delete(name);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns today's file, or the single file, as a DataTable. It returns null if the file
        /// does not exist or cannot be read, and it reads without taking the write lock.
        /// </summary>
        public DataTable GetLog()
        {
            try
            {
                DataTable dTable = new DataTable();
                string fileName = string.Empty; ;

                if (_UseDailyLog)
                    fileName = Path.Combine(_logDirectory, _applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                else
                    fileName = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";

                if (File.Exists(fileName))
                {
                    dTable.ReadXml(fileName);
                    return dTable;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// With daily logs the argument picks the file, so a value in yyyyMMdd form selects that
        /// day's file. With a single file the argument is ignored.
        /// </summary>
        public DataTable GetLog(string yyyyMMdd)
        {
            try
            {
                DataTable dTable = new DataTable();
                string fileName = string.Empty; ;

                if (_UseDailyLog)
                    fileName = Path.Combine(_logDirectory, _applicationName) + "\\" + yyyyMMdd + ".xml";
                else
                    fileName = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";

                if (File.Exists(fileName))
                {
                    dTable.ReadXml(fileName);
                    return dTable;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Writes a message row; this is the two-argument overload with writeToLog set to true.
        /// </summary>
        public void WriteLine(string LogMessage)
        {
            WriteLine(LogMessage, true);
        }
        /// <summary>
        /// Passing writeToLog as false makes the call do nothing, so a caller can switch message
        /// output off with a flag.
        /// </summary>
        public void WriteLine(string LogMessage, bool writeToLog)
        {
            try
            {
                if(writeToLog)
                {
                    DataTable dTable = new DataTable();
                    dTable.TableName = "Log";
                    string fileName = string.Empty; ;

                    if (!(Directory.Exists(Path.Combine(_logDirectory, _applicationName))))
                    {
                        Directory.CreateDirectory(Path.Combine(_logDirectory, _applicationName));
                    }


                    if (_UseDailyLog)
                        fileName = Path.Combine(_logDirectory, _applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                    else
                        fileName = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";

                    lock (_logLock)
                    {
                        if (File.Exists(fileName))
                        {
                            dTable.ReadXml(fileName);

                            // A file first created by WriteLog already has Date and Message, so
                            // nothing is added. A file started by WriteTransactionLog gets Message
                            // added as a string column.
                            if (!(dTable.Columns.Contains("Date")))
                            {
                                dTable.Columns.Add(new DataColumn("Date", typeof(string)));
                            }

                            if (!(dTable.Columns.Contains("Message")))
                            {
                                dTable.Columns.Add(new DataColumn("Message", typeof(string)));
                            }
                        }
                        else
                        {
                            // A new file gets only the two columns this method fills; the other
                            // writers add theirs the first time they append to it.
                            dTable.Columns.Add(new DataColumn("Date", typeof(DateTime)));
                           dTable.Columns.Add(new DataColumn("Message", typeof(string)));
                        }


                        DataRow newRow = dTable.NewRow();

                        newRow["Date"] = DateTime.Now;
                        newRow["Message"] = LogMessage;
                        dTable.Rows.Add(newRow);
                        dTable.WriteXml(fileName, XmlWriteMode.WriteSchema);
                    }

                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Records a request string and its response as one row, in the same file the other write
        /// methods use.
        /// </summary>
        public void WriteTransactionLog(string TransactionString, string ResponseString)
        {
            try
            {
                DataTable dTable = new DataTable();
                dTable.TableName = "Log";
                string fileName = string.Empty; ;

                if (!(Directory.Exists(Path.Combine(_logDirectory, _applicationName))))
                {
                    Directory.CreateDirectory(Path.Combine(_logDirectory, _applicationName));
                }

                if (_UseDailyLog)
                    fileName = Path.Combine(_logDirectory, _applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                else
                    fileName = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";

                lock (_logLock)
                {
                    if (File.Exists(fileName))
                    {
                        dTable.ReadXml(fileName);

                        // Uses the same column merge as WriteLog. TransactionString and
                        // ResponseString are added to files started by the other methods, and the
                        // earlier rows leave them empty.
                        if (!(dTable.Columns.Contains("Date")))
                        {
                            dTable.Columns.Add(new DataColumn("Date", typeof(string)));
                        }

                        if (!(dTable.Columns.Contains("TransactionString")))
                        {
                            dTable.Columns.Add(new DataColumn("TransactionString", typeof(string)));
                        }

                        if (!(dTable.Columns.Contains("ResponseString")))
                        {
                            dTable.Columns.Add(new DataColumn("ResponseString", typeof(string)));
                        }
                    }
                    else
                    {
                        dTable.Columns.Add(new DataColumn("Date", typeof(DateTime)));
                        dTable.Columns.Add(new DataColumn("TransactionString", typeof(string)));
                        dTable.Columns.Add(new DataColumn("ResponseString", typeof(string)));
                    }

                    DataRow newRow = dTable.NewRow();

                    newRow["Date"] = DateTime.Now;
                    newRow["TransactionString"] = TransactionString;
                    newRow["ResponseString"] = ResponseString;

                    dTable.Rows.Add(newRow);
                    dTable.WriteXml(fileName, XmlWriteMode.WriteSchema);
                }
            }
            catch
            {
            }
        }
    }
}
