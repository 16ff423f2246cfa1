/*
 * Writes error, message and transaction records as rows of an XML-serialized DataTable under "<log
 * directory>\<application name>". It uses one file per day in daily mode, or a single file named
 * after the application otherwise. Each write reads the whole file, adds any missing columns,
 * appends one row and rewrites the file with its schema. The writes run under a lock shared by
 * every Logger in the process. All three writers can share one file, so it holds the union of
 * their columns, and a row leaves the other writers' columns empty. No method throws: failures are
 * swallowed, and the readers return null.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;

namespace RalviRo
{
    /// <summary>
    /// Keeps only names and a mode. The file path is rebuilt on every call, so in daily mode writes
    /// move to a new file at midnight.
    /// </summary>
    public class Logger
    {
        private string _applicationName;
        private string _logDirectory;
        private bool _UseDailyLog;
        /// <summary>
        /// Static, so all Logger instances in the process serialize their read-append-write cycles.
        /// Without it, two threads could each read the file and the second write would drop the
        /// first row. It does not coordinate separate processes.
        /// </summary>
        private static readonly object _logLock = new object();

        /// <summary>
        /// Stores the values without checking them. A bad directory shows up only later, as writes
        /// that silently do nothing.
        /// </summary>
        public Logger(string ApplicationName, string LogDirectory, bool UseDailyLog)
        {
            _applicationName = ApplicationName;
            _logDirectory = LogDirectory;
            _UseDailyLog = UseDailyLog;
        }

        /// <summary>
        /// Records the exception's message, source, target site, stack trace and inner exception,
        /// together with the current user and time, and functionName as context. Any failure,
        /// including a null exception, is caught and dropped without a trace.
        /// </summary>
        public void WriteLog(Exception ex, string functionName)
        {
            try
            {
                DataTable dataTableLog = new DataTable();
                dataTableLog.TableName = "Log";

                String path = String.Empty;

                // CreateDirectory also creates missing parent folders.
                if (!Directory.Exists(Path.Combine(_logDirectory, _applicationName)))
                {
                    Directory.CreateDirectory(Path.Combine(_logDirectory, _applicationName));
                }

                // Example: with the daily mode, the directory "C:\Logs" and the application "App",
                // a write on 5 March 2024 goes to "C:\Logs\App\20240305.xml".
                if (_UseDailyLog)
                {
                    path = Path.Combine(_logDirectory, _applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                }
                else
                {
                    path = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";
                }
                lock (_logLock)
                {
                    // Reading the file brings back the columns saved in its schema. Columns added
                    // by a different writer come back as String. For a new file, the Date column
                    // is created as DateTime.
                    if (File.Exists(path))
                    {
                        dataTableLog.ReadXml(path);

                        if (!dataTableLog.Columns.Contains("Date"))
                        {
                            dataTableLog.Columns.Add(new DataColumn("Date", typeof(String)));
                        }
                        if (!dataTableLog.Columns.Contains("User"))
                        {
                            dataTableLog.Columns.Add(new DataColumn("User", typeof(String)));
                        }
                        if (!dataTableLog.Columns.Contains("Function"))
                        {
                            dataTableLog.Columns.Add(new DataColumn("Function", typeof(String)));
                        }
                        if (!dataTableLog.Columns.Contains("Message"))
                        {
                            dataTableLog.Columns.Add(new DataColumn("Message", typeof(String)));
                        }
                        if (!dataTableLog.Columns.Contains("Source"))
                        {
                            dataTableLog.Columns.Add(new DataColumn("Source", typeof(String)));
                        }
                        if (!dataTableLog.Columns.Contains("TargetSite"))
                        {
                            dataTableLog.Columns.Add(new DataColumn("TargetSite", typeof(String)));
                        }
                        if (!dataTableLog.Columns.Contains("StackTrace"))
                        {
                            dataTableLog.Columns.Add(new DataColumn("StackTrace", typeof(String)));
                        }
                        if (!dataTableLog.Columns.Contains("InnerException"))
                        {
                            dataTableLog.Columns.Add(new DataColumn("InnerException", typeof(String)));
                        }
                    }
                    else
                    {
                        dataTableLog.Columns.Add(new DataColumn("Date", typeof(DateTime)));
                        dataTableLog.Columns.Add(new DataColumn("User", typeof(String)));
                        dataTableLog.Columns.Add(new DataColumn("Function", typeof(String)));
                        dataTableLog.Columns.Add(new DataColumn("Message", typeof(String)));
                        dataTableLog.Columns.Add(new DataColumn("Source", typeof(String)));
                        dataTableLog.Columns.Add(new DataColumn("TargetSite", typeof(String)));
                        dataTableLog.Columns.Add(new DataColumn("StackTrace", typeof(String)));
                        dataTableLog.Columns.Add(new DataColumn("InnerException", typeof(String)));
                    }

                    DataRow dataRow = dataTableLog.NewRow();
                    dataRow["Date"] = DateTime.Now;
                    dataRow["User"] = Environment.UserName;
                    dataRow["Function"] = functionName;
                    dataRow["Message"] = ex.Message;
                    dataRow["Source"] = ex.Source;
                    dataRow["TargetSite"] = ex.TargetSite;
                    dataRow["StackTrace"] = ex.StackTrace;
                    dataRow["InnerException"] = ex.InnerException;

                    dataTableLog.Rows.Add(dataRow);
                    // WriteSchema stores column names and types with the data, so the next ReadXml
                    // rebuilds the same table before a row is appended. The whole file is
                    // rewritten each time, so the cost grows with the file size.
                    dataTableLog.WriteXml(path, XmlWriteMode.WriteSchema);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Todas las Aplicaciones WELTEZO deben grabar todos los errores en un archivo LOG, con esta funcion se graba cada error.
        /// </summary>
        /// <param name="ex">Error que debe quedar guardado en el log</param>
        public void WriteLog(Exception ex)
        {
            // An empty function name leaves the Function column blank.
            WriteLog(ex, String.Empty);
        }

        #region Exposed methods
        /// <summary>
        /// Deletes every file in the application's log folder, all days included. The first file
        /// that cannot be deleted stops the loop, and the files after it stay.
        /// </summary>
        public void DeleteAllLog()
        {
            try
            {
                foreach (String item in Directory.GetFiles(Path.Combine(_logDirectory, _applicationName)))
                {
                    File.Delete(item);
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Reads today's file in daily mode, or the single file otherwise. It does not take the
        /// write lock. Returns null when the file is missing or cannot be read.
        /// </summary>
        public DataTable GetLog()
        {
            try
            {
                DataTable dataTableLog = new DataTable();

                string path = string.Empty;

                if (_UseDailyLog)
                {
                    path = Path.Combine(_logDirectory, _applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                }
                else
                {
                    path = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";
                }
                if (File.Exists(path))
                {
                    dataTableLog.ReadXml(path);
                    return dataTableLog;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The date string is used only in daily mode, placed directly in the file name. In
        /// single-file mode it is ignored and the whole file is returned.
        /// </summary>
        public DataTable GetLog(string yyyyMMdd)
        {
            try
            {
                DataTable dataTableLog = new DataTable();

                string path = string.Empty;

                if (_UseDailyLog)
                {
                    path = Path.Combine(_logDirectory, _applicationName) + "\\" + yyyyMMdd + ".xml";
                }
                else
                {
                    path = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";
                }
                if (File.Exists(path))
                {
                    dataTableLog.ReadXml(path);
                    return dataTableLog;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }



        /// <summary>
        /// Always writes: a shorthand for the overload with writeToLog true.
        /// </summary>
        public void WriteLine(string LogMessage)
        {
            WriteLine(LogMessage, true);
        }

        public void WriteLine(string LogMessage, bool writeToLog)
        {
            try
            {
                // False turns the call into a no-op, so callers can toggle message logging without
                // changing call sites.
                if (writeToLog)
                {
                    DataTable dataTableLog = new DataTable();
                    dataTableLog.TableName = "Log";
                    String path = String.Empty;

                    if (!Directory.Exists(Path.Combine(_logDirectory, _applicationName)))
                    {
                        Directory.CreateDirectory(Path.Combine(_logDirectory, _applicationName));
                    }

                    if (_UseDailyLog)
                    {
                        path = Path.Combine(_logDirectory, _applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                    }
                    else
                    {
                        path = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";
                    }

                    lock (_logLock)
                    {
                        if (File.Exists(path))
                        {
                            // Only the Date and Message columns are added if missing. Columns that
                            // other writers have put in the file are kept, and stay empty for this
                            // row.
                            dataTableLog.ReadXml(path);
                            if (!dataTableLog.Columns.Contains("Date"))
                            {
                                dataTableLog.Columns.Add(new DataColumn("Date", typeof(String)));
                            }
                            if (!dataTableLog.Columns.Contains("Message"))
                            {
                                dataTableLog.Columns.Add(new DataColumn("Message", typeof(String)));
                            }
                        }
                        else
                        {
                            // For a new file, Date is typed as DateTime. In a file started by
                            // another writer without a Date column, it is added as String.
                            dataTableLog.Columns.Add(new DataColumn("Date", typeof(DateTime)));
                            dataTableLog.Columns.Add(new DataColumn("Message", typeof(String)));
                        }

                        DataRow dataRow = dataTableLog.NewRow();
                        dataRow["Date"] = DateTime.Now;
                        dataRow["Message"] = LogMessage;

                        dataTableLog.Rows.Add(dataRow);
                        dataTableLog.WriteXml(path, XmlWriteMode.WriteSchema);
                    }
                }
            }
            catch
            {
            }
        }




        /// <summary>
        /// Pensado exclusivamente para el grabado de TransacionString y ResponseString
        /// </summary>
        /// <param name="TransactionString">El Transacion String es el mensaje saliente</param>
        /// <param name="ResponseString">El ResposeString es la respuesta a la transacion</param>
        public void WriteTransactionLog(string TransactionString, string ResponseString)
        {
            // Writes both strings into the same file as errors and messages. A shared file
            // therefore holds rows with different sets of filled columns.
            try
            {
                DataTable dataTableLog = new DataTable();
                dataTableLog.TableName = "Log";

                String path = String.Empty;

                if (!Directory.Exists(Path.Combine(_logDirectory, _applicationName)))
                {
                    Directory.CreateDirectory(Path.Combine(_logDirectory, _applicationName));
                }

                if (_UseDailyLog)
                {
                    path = Path.Combine(_logDirectory, _applicationName) + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                }
                else
                {
                    path = Path.Combine(_logDirectory, _applicationName) + "\\" + _applicationName + ".xml";
                }

                // The same process-wide lock as the other writers, so transaction rows cannot
                // overwrite a concurrent error or message row.
                lock (_logLock)
                {

                    if (File.Exists(path))
                    {
                        dataTableLog.ReadXml(path);
                        if (!dataTableLog.Columns.Contains("Date"))
                        {
                            dataTableLog.Columns.Add(new DataColumn("Date", typeof(String)));
                        }
                        if (!dataTableLog.Columns.Contains("TransactionString"))
                        {
                            dataTableLog.Columns.Add(new DataColumn("TransactionString", typeof(String)));
                        }
                        if (!dataTableLog.Columns.Contains("ResponseString"))
                        {
                            dataTableLog.Columns.Add(new DataColumn("ResponseString", typeof(String)));
                        }

                    }
                    else
                    {
                        dataTableLog.Columns.Add(new DataColumn("Date", typeof(DateTime)));
                        dataTableLog.Columns.Add(new DataColumn("TransactionString", typeof(String)));
                        dataTableLog.Columns.Add(new DataColumn("ResponseString", typeof(String)));
                    }

                    DataRow dataRow = dataTableLog.NewRow();
                    dataRow["Date"] = DateTime.Now;
                    dataRow["TransactionString"] = TransactionString;
                    dataRow["ResponseString"] = ResponseString;

                    dataTableLog.Rows.Add(dataRow);
                    // Rewrites the whole file with its schema. An exception anywhere in the method
                    // is swallowed and the row is lost.
                    dataTableLog.WriteXml(path, XmlWriteMode.WriteSchema);
                }
            }
            catch
            {
            }
        }
        #endregion
    }

}
