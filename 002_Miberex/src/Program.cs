using System;
using System.Windows.Forms;

namespace Miberex
{
    static class Program
    {
        /// <summary>
        /// Set by ErnParameters when it had to write a new parameters file with default retailer
        /// details. LoadDefaultParameters reads and clears it and sends the clerk to the settings.
        /// </summary>
        public static bool isNewParametersFileCreated = false;

        /// <summary>
        /// The main entry point for the application. LocalParams.xml, the parameters file, and the
        /// city and street lists are opened by relative path, so the working folder is set to the
        /// program's folder first.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
