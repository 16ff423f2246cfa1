using System;
using System.IO;

namespace Helpers
{
    /// <summary>
    /// Settings for reaching Exchange, read once per instance; the constructor throws when the
    /// server name is empty or the port is below 25.
    /// </summary>
    public sealed class ExchangeConfig
    {    /// <summary>
         /// Exchange server DNS name or IP address
         /// </summary>
        public string ExchangeServer { get; private set; }
        /// <summary>
        /// Port number for the Exchange server
        /// </summary>
        public int ExchangeServerPort { get; private set; }
        /// <summary>
        /// Exchange user name
        /// </summary>
        public string ExchangeUserName { get; private set; }
        /// <summary>
        /// The account name is always prefixed with the fixed domain, so a configured user name
        /// must not already carry a domain.
        /// </summary>
        public string ExchangeUserDomainName => @"CORPDOMAIN\" + this.ExchangeUserName;
        /// <summary>
        /// Exchange user password
        /// </summary>
        public string ExchangeUserPassword { get; private set; }

        /// <summary>
        /// Indicates if the connection to Exchange should use SSL
        /// </summary>
        public bool ConnectMailKitOverSSL { get; private set; }
        /// <summary>
        /// Indicates if the connection to Exchange should use TLS
        /// </summary>
        public bool ConnectMailKitOverTLS { get; private set; }

        /// <summary>
        /// Indicates if connection capabilities should be reviewed
        /// </summary>
        public bool ConnectMailKitAndCheckCapabilities { get; private set; }

        /// <summary>
        /// Indicates if MailKit operations should be logged
        /// </summary>
        public bool LogMailKitOperations { get; private set; }

        /// <summary>
        /// Indicates the file where MailKit debugging is stored
        /// </summary>
        public string LogMailKitFileName { get; private set; }
        /// <summary>
        /// Exchange IMAP Port
        /// </summary>
        public int ExchangeIMAPPort { get; private set; }
        /// <summary>
        /// Each call re-reads every setting, so a new instance picks up current configuration
        /// values.
        /// </summary>
        public ExchangeConfig()
        {
            // setup general debug logging
            Settings.SetLogOperations(true);

          

                // setup exchange smtp configuration
            string port;
            // Only the server name and SMTP port are validated; the other settings are accepted as
            // returned.
            this.ExchangeServer = Settings.ExchangeGateway();
            port = Settings.ExchangeGatewayPort();
            int portNumber = 0;
            // A missing or non-numeric port leaves zero, which the range check below rejects.
            int.TryParse(port, out portNumber);
            this.ExchangeServerPort = portNumber;
            
            // credentials
            this.ExchangeUserName = Settings.ExchangeGatewayUserName();
            this.ExchangeUserPassword = Settings.ExchangeGatewayUserPassword();

            // validate before continuing
            if (string.IsNullOrEmpty(this.ExchangeServer) || this.ExchangeServerPort<25)
            {
                // Thrown before any log folder work, so an invalid setup never touches the file
                // system.
                throw new ArgumentOutOfRangeException("ExchangeConfig", "Exchange configuration is invalid");

            }

            this.LogMailKitOperations = Settings.LogMailKitOperations();

            // log to the SendMailService.Net folder; the folder is auto-generated if it doesn't exist.
            this.LogMailKitFileName = Path.Combine(@"C:\AppLogs\SendMailService.Net", "MailKit" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm") + ".log");
            if (this.LogMailKitOperations)
            {
                // If the folder cannot be created, MailKit logging is switched off instead of
                // failing the send.
                try
                {
                    Directory.CreateDirectory(@"C:\AppLogs\SendMailService.Net");
                }
                catch
                {
                    // log folder cannot be auto-created. no permissions?
                    this.LogMailKitOperations = false;
                }
            }
            
            this.ConnectMailKitOverSSL = Settings.ConnectMailKitOverSSL();
            this.ConnectMailKitOverTLS = Settings.ConnectMailKitOverTLS();
            this.ConnectMailKitAndCheckCapabilities = Settings.ConnectMailKitAndCheckCapabilities();

            // imap port
            port = Settings.ExchangeIMAPPort();
            
            portNumber = 0;
            // Unlike the SMTP port, an unparsable IMAP port stays zero and is not rejected here.
            int.TryParse(port, out portNumber);
            this.ExchangeIMAPPort = portNumber;
        }
    }
}
