/*
 * Static helpers shared by the application's forms. They cover: detecting a second running copy;
 * deleting history folders and end-of-day report files whose names begin with a ddMMyyyy date
 * older than a given number of days; probing a directory for write access and, if that fails,
 * granting the current Windows user full control; focusing editors inside a DevExpress layout;
 * reading the HTML open command from the registry; building the transaction web service proxy; and
 * showing right-to-left message boxes. The cleanup and security helpers catch exceptions, write
 * them to the shared GlobalObject logger and return false instead of throwing.
 */
using System;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using Microsoft.Win32;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;

using SydaTix;
using BrabeLia;

namespace Miberex
{
	public class Utils
	{
        /// <summary>
        /// Process-wide singleton; only its logger is used here, to record exceptions caught by the
        /// cleanup and security helpers.
        /// </summary>
        private static GlobalObject _Global = GlobalObject.GetInstance();
        /// <summary>
        /// Static and shared: each cleanup call replaces it with a freshly loaded ErnParameters, so
        /// it holds whatever the last call read.
        /// </summary>
        private static ErnParameters _ep = null;
        
        public static bool IsApplicationAlreadyRunning()
        {
            // The current process is in this list too, so a lone instance yields one entry and a
            // second copy of the program yields two.
            Process[] localByName = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            if (localByName.Length > 1)
                return true;
            return false;
        }

        /// <summary>
        /// Returns false when the history folder is missing or when any exception occurs; an
        /// exception is logged and stops the loop, so folders not yet visited are left in place.
        /// </summary>
        public static bool RemoveOldTransactionFiles(int oldDays)
        {
            try
            {
                _ep = new ErnParameters();
                // Today at midnight, so the subtraction below counts whole days between two
                // midnights.
                DateTime oldDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                // Plain concatenation with no separator, so TransFilesPath must already end with a
                // backslash.
                string oldTransactionFilesDirectory = _ep.TransFilesPath + @"Transactions_History";

                string[] dirs;

                if (Directory.Exists(oldTransactionFilesDirectory))
                {
                    dirs = Directory.GetDirectories(oldTransactionFilesDirectory);
                }
                else
                {
                    return false;
                }

                string sDirName = String.Empty;

                foreach (string dir in dirs)
                {
                    sDirName = new DirectoryInfo(dir).Name;
                    // Each subfolder name must start with eight digits read as day (2), month (2)
                    // and year (4); a shorter or non-numeric name throws and ends the whole run.
                    int day = Convert.ToInt32(sDirName.Substring(0, 2));
                    int month = Convert.ToInt32(sDirName.Substring(2, 2));
                    int year = Convert.ToInt32(sDirName.Substring(4, 4));
                    DateTime dirDate = new DateTime(year, month, day, 0, 0, 0);
                    // The difference is negative for past folders. With oldDays 30, a folder 31
                    // days old gives -31 < -30 and is deleted; one 30 days old gives -30 and is
                    // kept.
                    if ((int)dirDate.Subtract(oldDateTime).TotalDays < oldDays * -1)
                    {
                        // Recursive delete removes the folder together with everything inside it.
                        Directory.Delete(oldTransactionFilesDirectory + "\\" + sDirName, true);
                    }
                }

                return true;
            }
            catch (Exception exc)
            {
                _Global.logger.WriteLog(exc);
                return false;
            }
        }

        /// <summary>
        /// Same age rule as RemoveOldTransactionFiles, but it deletes individual files in
        /// EndDayReports; only the first eight characters of each file name are read as the date,
        /// so any suffix or extension is ignored.
        /// </summary>
        public static bool RemoveOldEndOfDayTransactionFiles(int oldDays)
        {
            try
            {
                _ep = new ErnParameters();
                DateTime today = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                string endDayReportsDirectory = _ep.TransFilesPath + @"EndDayReports";

                if (!Directory.Exists(endDayReportsDirectory))
                {
                    return false;
                }

                string sFileName = String.Empty;

                foreach (string file in Directory.GetFiles(endDayReportsDirectory))
                {
                    sFileName = new FileInfo(file).Name;
                    int day = Convert.ToInt32(sFileName.Substring(0, 2));
                    int month = Convert.ToInt32(sFileName.Substring(2, 2));
                    int year = Convert.ToInt32(sFileName.Substring(4, 4));
                    DateTime fileDate = new DateTime(year, month, day, 0, 0, 0);
                    // Example: with oldDays 7, a report dated 8 days ago gives -8 < -7 and is
                    // removed.
                    if ((int)fileDate.Subtract(today).TotalDays < oldDays * -1)
                    {
                        File.Delete(endDayReportsDirectory + "\\" + sFileName);
                    }
                }

                return true;
            }
            catch (Exception exc)
            {
                _Global.logger.WriteLog(exc);
                return false;
            }
        }

        /// <summary>
        /// Change project security setting.
        /// he only way to create a directory with full permissions in all creation is to 
        /// give read permissions first, and then after create a directory - add permissions.
        /// </summary>
        /// <param name="ProjectDirectory">Project directory</param>
        /// <returns>True - set success, False - set fail.</returns>
        public static bool SetFullControlSecurityForDirectory(string ProjectDirectory)
        {
            // Stays false until the probe file can be created, or until the access rule below is
            // applied.
            Boolean retVal = false;  //directory have no permissions

            try
            {
                //Main syntax to set directory - permissions.
                //check if have full control security in directory.
                //set security if needed.
                try
                {
                    // Write probe: the file name is appended directly, so ProjectDirectory must
                    // end with a separator; any failure here only marks the directory as not
                    // writable.
                    FileStream fs = File.Create(ProjectDirectory + "TEST.txt");
                    retVal = true;
                    fs.Close();
                    fs.Dispose();
                    File.Delete(ProjectDirectory + "TEST.txt");
                }
                catch (UnauthorizedAccessException)
                {
                    retVal = false;
                }
                catch (Exception)
                {
                    retVal = false;
                }

                // The access rule is added only when the probe failed, so a directory that is
                // already writable keeps its ACL unchanged.
                if (!retVal)
                {
                    // ContainerInherit without InheritOnly makes the rule apply to the directory
                    // itself and to subfolders created later.
                    retVal = Utils.SetDirectorySecurity(ProjectDirectory, Environment.UserName, System.Security.AccessControl.FileSystemRights.FullControl,
                                                              System.Security.AccessControl.InheritanceFlags.ContainerInherit,
                                                              System.Security.AccessControl.PropagationFlags.None,
                                                              System.Security.AccessControl.AccessControlType.Allow);
                }
            }
            catch (Exception exc)
            {
                _Global.logger.WriteLog(exc);
                retVal = false;
            }
            // True if the probe succeeded or the rule was written; false if the rule could not be
            // applied or an unexpected exception was logged.
            return retVal;
        }

        /// <summary>
        /// set directory permissions.
        /// </summary>
        /// <param name="dir">directory path.</param>
        /// <param name="user">user for the permissions (env)</param>
        /// <param name="rights">permission</param>
        /// <param name="inheritance">inheritance flag</param>
        /// <param name="propagation">propagation flag</param>
        /// <param name="control">control type</param>
        /// <returns>result True - set success, False - set fail</returns>
        public static Boolean SetDirectorySecurity(String dir, String user, System.Security.AccessControl.FileSystemRights rights,
                                                    System.Security.AccessControl.InheritanceFlags inheritance, System.Security.AccessControl.PropagationFlags propagation, 
                                                    System.Security.AccessControl.AccessControlType control)
        {
            try
            {
                // Reads the directory's current ACL, appends one rule for the given account and
                // writes the ACL back; any failure, such as a missing directory or denied access,
                // is logged and returns false.
                DirectoryInfo dInfo = new DirectoryInfo(dir);
                System.Security.AccessControl.DirectorySecurity dSecurity = dInfo.GetAccessControl();
                dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(user, rights,
                                                                                               inheritance,
                                                                                               propagation, control));
                dInfo.SetAccessControl(dSecurity);
                return true;
            }
            catch (Exception exc)
            {
                _Global.logger.WriteLog(exc);
                return false;
            }
        }

        public static void SetFocus(LayoutControl layout, TextEdit control)
        {
            // Auto tab order is turned off and the layout is selected before the editor receives
            // focus, so focus lands on the requested control.
            layout.OptionsFocus.EnableAutoTabOrder = false;
            layout.Select();
            control.Focus();
        }

        /// <summary>
        /// Same focus sequence as the TextEdit overload, for a button.
        /// </summary>
        public static void SetFocus(LayoutControl layout, SimpleButton control)
        {
            layout.OptionsFocus.EnableAutoTabOrder = false;
            layout.Select();
            control.Focus();
        }

        public static string GetDefaultBrowserPath()
        {
            // The default value of this HKEY_CLASSES_ROOT key is expected to look like "path"
            // followed by arguments; splitting on the double quote puts the quoted path at index
            // 1.
            String keyName = @"htmlfile\shell\open\command";
            // A missing key gives a null key, and a value with no quotes leaves only one element
            // after the split; both throw to the caller, since nothing is caught here.
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyName, false))
                return ((String)key.GetValue(null, null)).Split(new char[] { '"' })[1]; //Remove quotes
        }

        public static SydaTix.WeltezoTransWS.Service GetErnWebServiceProxy(string strWebServiceUrl)
		{
            SydaTix.WeltezoTransWS.Service clWebService = new SydaTix.WeltezoTransWS.Service();
            clWebService.Url = strWebServiceUrl;
            // This setting is process-wide and limits every later ServicePointManager connection
            // to TLS 1.2, not only this proxy.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
			return clWebService;
		}

        public static DialogResult ShowMessageBox(string message, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton messageBoxDefaultButton)
        {
            // No icon is shown; RightAlign and RtlReading lay the text out right to left.
            return MessageBox.Show(message, caption, buttons, MessageBoxIcon.None, messageBoxDefaultButton, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
	}
}
