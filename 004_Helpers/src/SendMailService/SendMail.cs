/*
 * Provides static entry points for sending mail along two routes. The Send overloads read a
 * gateway URL from Settings and call Sender.SendOne once for each recipient parsed from the to
 * string, folding the replies into one result. The internal-mail and multi-attachment methods
 * build a new ExchangeConfig on each call, which reads the Exchange settings and throws
 * ArgumentOutOfRangeException when the server is empty or the port is below 25, and hand that
 * config to Sender with the message. The async methods return tasks, while the others return their
 * result directly.
 */
using System;
using System.Threading.Tasks;
using Helpers;

namespace SendMailService
{
    // define attachment class
    public class AttachType
    {
        /// <summary>
        /// Attachment entry passed in arrays to the multi-attachment methods: a string key paired
        /// with raw bytes.
        /// </summary>
        public string keyField { get; set; }
        public Byte[] valueField { get; set; }
    }

    public sealed class SendMail
    {
        // get configuration for email gateway
        public static string EmailGateway()
        {
            // The URL is read from Settings on every call; nothing is cached here.
            return Settings.URLEmailGateway();
        }

        public static async Task<SendResult> Send(string to, string subject, string html)
        {
            string urlEmailGateway = EmailGateway();
            SendResult results = null;
            // Recipients are sent in sequence; a result replaces the kept one only while every
            // earlier recipient succeeded, so the first failure is the one returned.
            foreach (var recipient in SenderExtensions.ToRecipientList(to))
            {
                SendResult one = await Sender.SendOne(urlEmailGateway, recipient.Trim(), subject, html);
                // With recipients a, b and c where only b fails: results becomes a's success, then
                // b's failure, and then stays b even though c succeeds.
                if (results == null || results.Result) results = one;
            }

            // When the recipient list yields nothing, the loop never runs and a failed result with
            // empty fields is returned instead of null.
            return results ?? new SendResult(false, String.Empty, String.Empty);
        }

        public static async Task<SendResult> Send(string to, string subject, string html, string attachmentFileName, string base64Attachment)
        {
            string urlEmailGateway = EmailGateway();
            SendResult results = null;
            foreach (var recipient in SenderExtensions.ToRecipientList(to))
            {
                SendResult one = await Sender.SendOne(urlEmailGateway, recipient.Trim(), subject, html, attachmentFileName, base64Attachment);
                // The same first-failure rule as the three-argument Send applies here.
                if (results == null || results.Result) results = one;
            }

            return results ?? new SendResult(false, String.Empty, String.Empty);
        }

        public static async Task<SendResult> SendInternalMail(string to, string subject, string html)
        {
            ExchangeConfig config = new ExchangeConfig();
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            return await Sender.SendOneInternal(config, to, subject, html).ConfigureAwait(false);
        }

        public static async Task<SendResult> SendInternalMail(string to, string subject, string html, string attachmentFolderPath)
        {
            ExchangeConfig config = new ExchangeConfig();
            return await Sender.SendOneInternal(config, to, subject, html, "", "", attachmentFolderPath).ConfigureAwait(false);
        }

        public static async Task<SendResult> SendInternalMail(string to, string subject, string html, string attachmentFileName, string base64Attachment)
        {
            // Forwards to the seven-argument overload with an empty folder path and an empty
            // sender address.
            return await SendInternalMail(to, subject, html, attachmentFileName, base64Attachment, "", "");
        }

        public static async Task<SendResult> SendInternalMail(string to, string subject, string html, string attachmentFileName, string base64Attachment, string attachmentFolderPath, string fromEmail)
        {
            ExchangeConfig config = new ExchangeConfig();
            return await Sender.SendOneInternal(config, to, subject, html, attachmentFileName, base64Attachment, attachmentFolderPath, fromEmail).ConfigureAwait(false);
        }

        public static SendResult SendInternalMailSync(string to, string subject, string html, bool storeInSentFolder=false)
        {
            ExchangeConfig config = new ExchangeConfig();
            // Empty strings fill the attachment, folder and sender slots, and storeInSentFolder is
            // forwarded as given.
            return Sender.SendOneInternalSync(config, to, subject, html, String.Empty, String.Empty, String.Empty, String.Empty, storeInSentFolder);
        }

        public static SendResult SendInternalMailSync(string to, string subject, string html, string attachmentFolderPath)
        {
            ExchangeConfig config = new ExchangeConfig();
            return Sender.SendOneInternalSync(config, to, subject, html, "", "", attachmentFolderPath, String.Empty, false);
        }

        public static SendResult SendInternalMailSync(string to, string subject, string html, string attachmentFileName, string base64Attachment, bool storeInSentFolder=false)
        {
            // When true, the send goes through SendAndSaveInternalSync. Otherwise the call goes to
            // the string overload below, where the default storeInSentFolder is false.
            if (storeInSentFolder)
            {
                ExchangeConfig config = new ExchangeConfig();
                return Sender.SendAndSaveInternalSync(config, to, subject, html, attachmentFileName, base64Attachment);
            } else
                return SendInternalMailSync(to, subject, html, attachmentFileName, base64Attachment, "", "");
        }

        public static SendResult SendInternalMailSync(string to, string subject, string html, string attachmentFileName, string base64Attachment, string attachmentFolderPath, string fromEmail, bool storeInSentFolder=false)
        {
            // Any exception is caught here, including ExchangeConfig's validation failure. It is
            // logged and null is returned, so callers must check for null rather than a failed
            // SendResult.
            try {
                ExchangeConfig config = new ExchangeConfig();
                return Sender.SendOneInternalSync(config, to, subject, html, attachmentFileName, base64Attachment, attachmentFolderPath, fromEmail, false);
            }
            catch(Exception ex)
            {
                Log.LogError("SendInternalMailSync 2 : " + ex.Message);
                return null;
            }
        }

        public static bool SendMailMessageWithMultipleAttachmentsAndCustomSender(string[] recipients, string subject, string html, AttachType[] attachments, string fromEmail)
        {
            ExchangeConfig config = new ExchangeConfig();
            // The array becomes one semicolon-separated string: {"a@x", "b@y"} gives "a@x;b@y". A
            // null array makes string.Join throw before anything is sent.
            string recipientslist = string.Join(";", recipients);
            // Only the Result member of Sender's return value reaches the caller, as a bool.
            return Sender.SendOneInternalSync(config, recipientslist, subject, html, attachments, fromEmail).Result;
        }

        public static async Task<SendResult> SendMailMessageWithMultipleAttachmentsAndCustomSenderAsync(string[] recipients, string subject, string html, AttachType[] attachments, string fromEmail)
        {
            ExchangeConfig config = new ExchangeConfig();
            string recipientslist = string.Join(";", recipients);
            // Unlike the bool-returning variant above, this returns the full SendResult.
            return await Sender.SendOneInternalAsync(config, recipientslist, subject, html, attachments, fromEmail);
        }

        public static string LogFile()
        {
            // Calling Log triggers its static constructor first if it has not run yet, so log4net
            // is configured from the XML file before the path is read.
            return Log.LogFile();
        }
    }
}
