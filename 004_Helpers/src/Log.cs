/*
 * Sets up log4net in two ways and wraps its logging calls so that logging failures never reach the
 * caller. Log_ManualConfig builds its appenders in code each time it is constructed and writes
 * through a logger named after the SendMail type. Log configures log4net once, in its static
 * constructor, from an XML file beside the executing assembly; that constructor runs before any of
 * Log's static methods. Every write method catches and discards all exceptions, so a broken logger
 * or a null argument simply produces no entry.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using log4net.Layout;
using log4net;
using SendMailService;
using log4net.Config;
using System.IO;

using log4net.Repository.Hierarchy;
using log4net.Appender;
using log4net.Core;

namespace Helpers
{
    public class Log_ManualConfig
    {
        private static readonly ILog Logger =
            LogManager.GetLogger(typeof(SendMail));

        public Log_ManualConfig()
        {
            SetupLog4Net("SendMailService");
        }

        private static void SetupLog4Net(string Project_name)
        {
            // The cast expects the default repository to be log4net's Hierarchy; the appenders and
            // level set below go on its root logger, so every logger in the repository inherits
            // them.
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            PatternLayout patternLayout = new PatternLayout
            {
                ConversionPattern = string.Empty
            };
            patternLayout.ConversionPattern = "%date %-5level->> %message%newline";
            patternLayout.ActivateOptions();

            // The file name is fixed when this runs: it embeds that day as dd-MM-yyyy, inside a
            // folder named after the project.
            RollingFileAppender roller = new RollingFileAppender
            {
                RollingStyle = RollingFileAppender.RollingMode.Date,
                DatePattern = "yyyyMMdd",
                AppendToFile = true,
                File = string.Format("C:\\AppLogs\\{0}\\{0}_{1:dd-MM-yyyy}.log", Project_name, DateTime.Now),
                Layout = patternLayout,
                MaximumFileSize = "30MB",
                MaxSizeRollBackups = 10
            };
            // This replaces the Date style from the initializer, so the file rolls by size: at
            // 30MB it is moved to a numbered backup, with at most 10 backups kept, while
            // StaticLogFileName keeps writing to the same name.
            roller.RollingStyle = RollingFileAppender.RollingMode.Size;
            roller.StaticLogFileName = true;

            roller.ActivateOptions();
            hierarchy.Root.AddAppender(roller);

            FileAppender fileAppender = new FileAppender();
            fileAppender.ActivateOptions();
            hierarchy.Root.AddAppender(fileAppender);

            // Only Info and higher levels reach the appenders; Debug calls are dropped.
            hierarchy.Root.Level = Level.Info;
            hierarchy.Configured = true;
        }

        public void WriteLog(string errormessage)
        {
            try
            {
                // Frame 1 is the method that called WriteLog, so the entry names the caller rather
                // than WriteLog itself.
                var methodName = new StackFrame(1, true).GetMethod().Name;
                Logger.Info($"Method name:{methodName}, message:{errormessage}");
            }
            catch
            {

            }
        }

        public void LogError(Exception errorInfo)
        {
            try
            {
                Logger.Error(errorInfo);
            }
            catch
            {

            }
        }
    }

    public class Log
    {
        static Log()
        {
            // CodeBase is a file URI. Unescaping its path and turning slashes into backslashes
            // gives a Windows path such as C:\App\Helpers.dll, and appending .config gives
            // C:\App\Helpers.dll.config.
            var codeBase = Assembly.GetExecutingAssembly().CodeBase;

            var uri = new UriBuilder(codeBase);
            string assemblyPath = Uri.UnescapeDataString(uri.Path).Replace('/', '\\');

            var configPath = assemblyPath + ".config";

            FileInfo config = new FileInfo(configPath);
            // The folder of the config file is stored as the global property LogFileName before
            // configuration, so the XML can refer to it.
            GlobalContext.Properties["LogFileName"] = config.DirectoryName;

            // log4net re-reads the file whenever it changes, so logging settings can be edited
            // without a restart.
            XmlConfigurator.ConfigureAndWatch(config);
        }

        public static string LogFile()
        {
            var codeBase = Assembly.GetExecutingAssembly().CodeBase;

            var uri = new UriBuilder(codeBase);
            string assemblyPath = Uri.UnescapeDataString(uri.Path).Replace('/', '\\');

            // The config file name is combined with the assembly's full path and returned with the
            // LogFileName folder, joined by " -- ", as a diagnostic string.
            var configPath = System.IO.Path.Combine(assemblyPath, "SendMailService.dll.config");
            var logFolder = GlobalContext.Properties["LogFileName"];
            return configPath +" -- " + logFolder;
        }

        public static void LogError(Exception errorInfo)
        {
            try
            {
                var log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
                log.Error(errorInfo);
            }
            catch (Exception ex)
            {

            }

        }

        public static void LogErrorWithCaller(Exception errorInfo)
        {
            try
            {
                var log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

                var methodName = new StackFrame(1, true).GetMethod().Name;
                // The error is written at Info level and prefixed with the name of the caller,
                // taken from stack frame 1.
                log.Info($"Error:{methodName} {errorInfo.ToString()}");
            }
            catch (Exception ex)
            {

            }
        }

        public static void LogError(string message, [CallerMemberName] string callingMethodName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            try
            {

                var log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
                // The compiler fills callingMethodName with the caller's member name, so the
                // stack-frame lookup runs only when a caller passes an empty string explicitly.
                if (String.IsNullOrEmpty(callingMethodName))
                {
                    callingMethodName = new StackFrame(1, true).GetMethod().Name;
                }

                log.Info(callingMethodName + " " + message);

            }
            catch (Exception ex)
            {

            }
        }

        public static void LogObject(Object something, [CallerMemberName] string callingMethodName = "")
        {
            try
            {
                var log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
                var space = string.Empty;
                string className = something.GetType().Name;
                // GetProperties returns the public properties. Each one becomes an Info line such
                // as " Order.Id=42", and a null value prints nothing after the '='.
                var properties = something.GetType().GetProperties();
                foreach (PropertyInfo prop in properties)
                {
                    object propValue = prop.GetValue(something);
                    log.Info($"{space} {className}.{prop.Name}={propValue?.ToString()}");
                }
            }
            catch (Exception ex)
            {

            }
        }


    }
}
