/*
 * Sends an HTML email with optional attachments by one of three routes: a SOAP 1.2 POST to a web
 * gateway, an SMTP session through MailKit configured by ExchangeConfig, or a message item handed
 * to ExchangeAPI. Each public method runs its work inside a try/catch, logs any exception and
 * turns it into a SendResult whose Result is false instead of rethrowing. The SMTP methods share
 * one sequence: build the MimeMessage, optionally open a protocol log file, connect in the mode
 * picked by the SSL and TLS flags, optionally log server capabilities, authenticate only when a
 * password is set, send, then disconnect. Result becomes true only after that last step succeeds.
 */
using System;
using System.Threading.Tasks;
using System.Xml;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Helpers.ExchangeAPI;
using Helpers.ExchangeAPI.Outlook;
using MimeKit;
using MailKit.Security;
using MailKit.Net.Smtp;
using MailKit;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using MailKit.Net.Imap;

namespace Helpers
{
    public static class Sender
    {
        /// <summary>
        /// SOAP 1.2 envelope for a body-only send. The placeholders are filled by plain string
        /// replacement; only the subject is XML-escaped, so a recipient containing '&lt;' or '&amp;'
        /// yields malformed XML. The body sits inside CDATA, so only a literal "]]&gt;" in the HTML
        /// would break it.
        /// </summary>
        private const string parametersXml_SendEmail = @"<?xml version=""1.0"" encoding=""utf-8""?><soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap=""http://www.w3.org/2003/05/soap-envelope""><soap:Body><SendMailMessage  xmlns=""https://www.miberex.co.il/""><recipients><string>{recipient}</string></recipients><subject>{subject}</subject><body><![CDATA[{body}]]></body></SendMailMessage></soap:Body></soap:Envelope>";
        /// <summary>
        /// Same envelope with two more CDATA elements, one for the attachment's file name and one
        /// for its base64 data; SendOne picks it whenever a non-blank file name is passed.
        /// </summary>
        private const string parametersXml_SendEmailWithAttachment = @"<?xml version=""1.0"" encoding=""utf-8""?><soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap=""http://www.w3.org/2003/05/soap-envelope""><soap:Body><SendMailMessageWithAttachment  xmlns=""https://www.miberex.co.il/""><recipients><string>{recipient}</string></recipients><subject>{subject}</subject><body><![CDATA[{body}]]></body><attachmentFileName><![CDATA[{filename}]]></attachmentFileName><attachmentData><![CDATA[{attachment}]]></attachmentData></SendMailMessageWithAttachment></soap:Body></soap:Envelope>";


        /// <summary>
        /// Sends through ExchangeAPI rather than SMTP: builds an HTML message for the recipients in
        /// the semicolon-delimited to string and returns the SendResult from SendAndSaveSync
        /// unchanged, so on success its flag and texts come from that call.
        /// </summary>
        public static SendResult SendAndSaveInternalSync(ExchangeConfig exchangeConfig, 
                                                        string to, 
                                                        string subject, 
                                                        string html, 
                                                        string attachmentFileName, 
                                                        string base64Attachment)
        {
            try
            {
                var exchangeApi = new ExchangeAPI.ExchangeAPI(exchangeConfig);


                var recipients = new List<ToRecipient>();
                // ToRecipientList also works when to is null and then yields an empty list;
                // entries are not trimmed, so "a; b" gives "a" and " b".
                recipients.AddRange(to.ToRecipientList().Select(r => new ToRecipient(r)));
                // An attachment is added only when both its name and its base64 data are
                // non-empty; if either is missing, the message goes with a null attachment list
                // and the other value is ignored.
                var attachments = string.IsNullOrEmpty(attachmentFileName) || string.IsNullOrEmpty(base64Attachment) ? null : new List<Attachment>() { new Attachment(attachmentFileName, base64Attachment) };
                var message = new MessageItem(new Message(subject, new Body(BodyContentType.HTML, html), recipients, attachments), true);
                
                
                return exchangeApi.SendAndSaveSync(message);
            }
            catch (Exception ex)
            {
                // The error text names the server and the user domain name before the full
                // exception text, and RawResult is left empty.
                var errormsg = "Failed to send via " + exchangeConfig.ExchangeServer + " using " + exchangeConfig.ExchangeUserDomainName + " " + ex.ToString();
                Log.LogError(errormsg);
                return new SendResult(false, "", errormsg);
            }
        }




        /// <summary>
        /// Posts one SOAP request to urlEmailGateway and reports Result true only when the text
        /// extracted from the reply is exactly "true". The recipient goes into a single element as
        /// given, without splitting on ';'. The HTTP send is waited on by blocking, while reading
        /// the reply is awaited.
        /// </summary>
        public async static Task<SendResult> SendOne(string urlEmailGateway, string  recipient, string subject, string html, string attachmentFileName = "", string base64Attachment = "")
        {
            // These defaults are returned when the request fails before any reply is read: Result
            // false and both texts empty.
            string errorInfo = string.Empty;
            string rawresult = string.Empty;
            bool sent = false;
            try
            {
                // The template depends only on the file name. A blank name sends the body-only
                // envelope and drops any base64 data, while a name with empty data still uses the
                // attachment envelope with an empty attachmentData element.
                var parametersXml = string.IsNullOrWhiteSpace(attachmentFileName) ? parametersXml_SendEmail : parametersXml_SendEmailWithAttachment;
                // Text inserted by an earlier replacement is searched by the later ones, so a
                // literal "{filename}" or "{attachment}" inside the recipient, subject or body is
                // substituted as well.
                parametersXml = parametersXml.Replace("{recipient}", recipient).Replace("{subject}", System.Security.SecurityElement.Escape(subject)).Replace("{body}", html).Replace("{body}", html).Replace("{filename}", attachmentFileName).Replace("{attachment}", base64Attachment);
                // Chosen by the same blank-name test as the template, which keeps the header in
                // step with the operation element inside the envelope.
                var soapAction = string.IsNullOrWhiteSpace(attachmentFileName) ? "https://www.miberex.co.il/SendMailMessage" : "https://www.miberex.co.il/SendMailMessageWithAttachment";
                var sentresult = string.Empty;
                // StringContent gives the request body a text/xml content type with the UTF-8
                // charset, matching the encoding the envelope declares.
                using (StringContent formdata = new StringContent(parametersXml, Encoding.UTF8, "text/xml"))
                {
                    // A new HttpClient is created and disposed on every call, so the SOAPAction
                    // default header applies to this one request only.
                    using (HttpClient httpClient = new HttpClient())
                    {
                        httpClient.DefaultRequestHeaders.Add("SOAPAction", soapAction);
                        httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "text/xml; charset=utf-8");
                        httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Content", "text/xml; charset=utf-8");               
                        // Reading Result blocks until the POST finishes. A timeout or connection
                        // failure surfaces here as an AggregateException, which the catch below
                        // records in ErrorInfo.
                        var taskresponse = httpClient.PostAsync(urlEmailGateway, formdata);
                        HttpResponseMessage response = taskresponse.Result;
                        taskresponse.Dispose();

                        // On a non-success status the body is read but sentresult stays empty, so
                        // the result is Result false with empty RawResult and ErrorInfo, and the
                        // status code is not reported.
                        if (response.IsSuccessStatusCode==true)
                        {
                            sentresult = await response.Content.ReadAsStringAsync();
                            // RawResult keeps the whole response document before the value is
                            // pulled out of it.
                            rawresult = sentresult;
                            var doc = new XmlDocument();
                            doc.LoadXml(sentresult);
                            // With an XML declaration the document has two top-level nodes, and
                            // the value is the text of the root's first child's first child. For a
                            // reply of declaration, Envelope, Body and a response element holding
                            // "true", ChildNodes[1] is the Envelope, then the Body, then the
                            // response element, whose InnerText is "true".
                            if (doc.ChildNodes.Count > 1)
                            {
                                sentresult = doc.ChildNodes[1].ChildNodes[0].ChildNodes[0].InnerText;
                            }
                            else
                            {
                                // Without a declaration the text of the whole document is used; a
                                // single root element holding just the word true gives "true".
                                sentresult = doc.ChildNodes[0].InnerText;
                            }
                           
                        }
                        else
                        {
                            string errorresult = await response.Content.ReadAsStringAsync();
                        }
                        // The match is exact and case-sensitive, so "True", " true" or "1" all
                        // count as not sent.
                        sent = sentresult == "true";
                        response.Dispose();
                    }
                }
                
            }
            catch (Exception ex)
            {
                // ErrorInfo gets the full exception text, while RawResult keeps any reply already
                // read, so a reply that LoadXml cannot parse, or one with fewer nested nodes than
                // the path above expects, is returned alongside the error.
                errorInfo = ex.ToString();
                Log.LogError(ex);
            }

            return new SendResult(sent, rawresult, errorInfo);

        }

        /// <summary>
        /// Sends over SMTP with MailKit, awaiting each step. Attachments come from a folder, or
        /// from one base64 string and its file name, as BuildMessageBody decides. RawResult is
        /// always empty on this route.
        /// </summary>
        public static async Task<SendResult> SendOneInternal(ExchangeConfig exchangeConfig, string recipients, string subject, string html, string attachmentFileName = "", string base64Attachment = "", string attachmentFolderPath = "", string fromEmail = "")
        {
            string errorInfo = string.Empty;
            string rawresult = string.Empty;
            bool sent = false;
            try
            {
                
                // This overload catches its own errors and returns null. The session then still
                // connects and authenticates, and the null message makes SendAsync throw, which
                // lands in the catch below.
                var message = BuildSMTPMessage(exchangeConfig, recipients, subject, html, attachmentFileName, base64Attachment, attachmentFolderPath,fromEmail);
                ProtocolLogger mailkitLogger = null;
                if (exchangeConfig.LogMailKitOperations==true)
                {
                    // The second argument appends to the log file instead of overwriting it, so
                    // successive sends build up in one file.
                    mailkitLogger = new ProtocolLogger(exchangeConfig.LogMailKitFileName, true);
                }
                
                // Passing the logger makes MailKit write the whole SMTP exchange to that file.
                using (var client = exchangeConfig.LogMailKitOperations == true ? new SmtpClient(mailkitLogger) : new SmtpClient())
                {
                    // Accepts the server certificate only when the platform reports no chain,
                    // name-mismatch or not-available errors.
                    client.ServerCertificateValidationCallback = (mysender, certificate, chain, sslPolicyErrors) =>
                    {
                        return sslPolicyErrors == SslPolicyErrors.None;
                    };
                    // Turns off the revocation check during the TLS handshake, so the handshake
                    // does not depend on reaching revocation servers.
                    client.CheckCertificateRevocation = false;

                    // The SSL flag overrides the TLS flag. StartTls fails the connect when the
                    // server does not offer STARTTLS, rather than going on in plain text. The bare
                    // overload lets MailKit choose from the port.
                    if (exchangeConfig.ConnectMailKitOverSSL==true)
                    {
                        await client.ConnectAsync(exchangeConfig.ExchangeServer, exchangeConfig.ExchangeServerPort, true /*useSSL*/).ConfigureAwait(false);
                    }
                    else if (exchangeConfig.ConnectMailKitOverTLS == true)
                    {
                        await client.ConnectAsync(exchangeConfig.ExchangeServer, exchangeConfig.ExchangeServerPort, SecureSocketOptions.StartTls).ConfigureAwait(false);
                    }
                    else
                    {
                        await client.ConnectAsync(exchangeConfig.ExchangeServer, exchangeConfig.ExchangeServerPort).ConfigureAwait(false);
                    }

                    // Runs after connecting because the capability and authentication-mechanism
                    // lists are filled from the server's replies on connection.
                    if (exchangeConfig.ConnectMailKitAndCheckCapabilities == true)
                    {
                        LogSMTPCapabilities(exchangeConfig, client);
                    }
                    
                    var user = exchangeConfig.ExchangeUserDomainName;
                    var pwd = exchangeConfig.ExchangeUserPassword;
                    // With no password the AUTH step is skipped and the message is offered
                    // unauthenticated; the user name alone is never sent.
                    if (!string.IsNullOrEmpty(pwd))
                    {
                        await client.AuthenticateAsync(user, pwd).ConfigureAwait(false);
                    }
                    await client.SendAsync(message).ConfigureAwait(false);
                    // Passing true sends QUIT before closing. Because sent is set only after this
                    // completes, a failure while disconnecting reports Result false even though
                    // the server already accepted the message.
                    await client.DisconnectAsync(true).ConfigureAwait(false);
                    sent = true;
                }
                if (mailkitLogger != null)
                {
                    mailkitLogger.Dispose();
                }
                ;
            }
            catch (Exception ex)
            {
                errorInfo = "Failed to send via " + exchangeConfig.ExchangeServer + " using " + exchangeConfig.ExchangeUserDomainName + " " + ex.ToString() ;
                Log.LogError(ex);
            }
            return new SendResult(sent, rawresult, errorInfo);
        }

        /// <summary>
        /// Blocking twin of SendOneInternal, with the same connect, authenticate, send and
        /// disconnect order and the same result rules.
        /// </summary>
        public static SendResult SendOneInternalSync(ExchangeConfig exchangeConfig, string recipients, string subject, string html, string attachmentFileName = "", string base64Attachment = "", string attachmentFolderPath = "", string fromEmail = "", bool storeInSentFolder = false)
        {
            string errorInfo = string.Empty;
            string rawresult = string.Empty;
            bool sent = false;
            try
            {
              
                // As in the async method, a failed build yields null, and the error shows only
                // when Send is reached.
                var message = BuildSMTPMessage(exchangeConfig, recipients, subject, html, attachmentFileName, base64Attachment, attachmentFolderPath,fromEmail);
                ProtocolLogger mailkitLogger = null;
                if (exchangeConfig.LogMailKitOperations == true)
                {
                    mailkitLogger = new ProtocolLogger(exchangeConfig.LogMailKitFileName, true);
                }
                
                using (var client = exchangeConfig.LogMailKitOperations == true ? new SmtpClient(mailkitLogger) : new SmtpClient())
                {
                    client.ServerCertificateValidationCallback = (mysender, certificate, chain, sslPolicyErrors) =>
                    {
                        return sslPolicyErrors == SslPolicyErrors.None;
                    };
                    client.CheckCertificateRevocation = false;

                    if (exchangeConfig.ConnectMailKitOverSSL == true)
                    {
                        client.Connect(exchangeConfig.ExchangeServer, exchangeConfig.ExchangeServerPort, true /*useSSL*/);
                    }
                    else if (exchangeConfig.ConnectMailKitOverTLS == true)
                    {
                        client.Connect(exchangeConfig.ExchangeServer, exchangeConfig.ExchangeServerPort, SecureSocketOptions.StartTls);
                    }
                    else
                    {
                        client.Connect(exchangeConfig.ExchangeServer, exchangeConfig.ExchangeServerPort);
                    }

                    if (exchangeConfig.ConnectMailKitAndCheckCapabilities == true)
                    {
                        LogSMTPCapabilities(exchangeConfig, client);
                    }

                    var pwd = exchangeConfig.ExchangeUserPassword;
                    if (!string.IsNullOrEmpty(pwd))
                    {
                        client.Authenticate(exchangeConfig.ExchangeUserDomainName, exchangeConfig.ExchangeUserPassword);
                    }
                    client.Send(message);
                    client.Disconnect(true);
                    sent = true;
                }
                if (mailkitLogger != null)
                {
                    mailkitLogger.Dispose();
                }
                ;
            }
            catch (Exception ex)
            {
                errorInfo = "Failed to send via " + exchangeConfig.ExchangeServer + " using " + exchangeConfig.ExchangeUserDomainName + " " + ex.ToString();
                // Logs a tagged line with the assembled error text followed by the inner
                // exception's text, which is empty when there is none.
                Log.LogError("SendOneInternalSync EXCEPTION 100: " + errorInfo + " + " + ex.InnerException?.ToString());
            }
            return new SendResult(sent, rawresult, errorInfo);
        }

        /// <summary>
        /// Overload taking attachments as AttachType entries whose keyField is the file name and
        /// valueField the raw bytes, so no base64 decoding or folder reading takes place.
        /// </summary>
        public static SendResult SendOneInternalSync(ExchangeConfig exchangeConfig, string recipients, string subject, string html, SendMailService.AttachType [] attachments, string fromEmail = "")
        {
            string errorInfo = string.Empty;
            string rawresult = string.Empty;
            bool sent = false;
            try
            {

                // This BuildSMTPMessage overload has no catch, so a bad recipient or attachment
                // throws straight into the catch below before any connection is opened.
                var message = BuildSMTPMessage(exchangeConfig, recipients, subject, html, attachments, fromEmail);
                ProtocolLogger mailkitLogger = null;
                if (exchangeConfig.LogMailKitOperations == true)
                {
                    mailkitLogger = new ProtocolLogger(exchangeConfig.LogMailKitFileName, true);
                }

                using (var client = exchangeConfig.LogMailKitOperations == true ? new SmtpClient(mailkitLogger) : new SmtpClient())
                {
                    client.ServerCertificateValidationCallback = (mysender, certificate, chain, sslPolicyErrors) =>
                    {
                        return sslPolicyErrors == SslPolicyErrors.None;
                    };
                    client.CheckCertificateRevocation = false;

                    if (exchangeConfig.ConnectMailKitOverSSL == true)
                    {
                        client.Connect(exchangeConfig.ExchangeServer, exchangeConfig.ExchangeServerPort, true /*useSSL*/);
                    }
                    else if (exchangeConfig.ConnectMailKitOverTLS == true)
                    {
                        client.Connect(exchangeConfig.ExchangeServer, exchangeConfig.ExchangeServerPort, SecureSocketOptions.StartTls);
                    }
                    else
                    {
                        client.Connect(exchangeConfig.ExchangeServer, exchangeConfig.ExchangeServerPort);
                    }

                    if (exchangeConfig.ConnectMailKitAndCheckCapabilities == true)
                    {
                        LogSMTPCapabilities(exchangeConfig, client);
                    }

                    if (!string.IsNullOrEmpty(exchangeConfig.ExchangeUserPassword))
                    {
                        client.Authenticate(exchangeConfig.ExchangeUserDomainName, exchangeConfig.ExchangeUserPassword);
                    }
                    client.Send(message);
                    client.Disconnect(true);
                    sent = true;
                }
                if (mailkitLogger != null)
                {
                    mailkitLogger.Dispose();
                }
                ;
            }
            catch (Exception ex)
            {
                errorInfo = "Failed to send via " + exchangeConfig.ExchangeServer + " using " + exchangeConfig.ExchangeUserDomainName + " " + ex.ToString();
                Log.LogError(ex);
            }
            return new SendResult(sent, rawresult, errorInfo);
        }


        /// <summary>
        /// Awaiting counterpart of the AttachType overload; ConfigureAwait(false) lets each
        /// continuation run on a pool thread instead of the caller's context.
        /// </summary>
        public static async Task<SendResult> SendOneInternalAsync(ExchangeConfig exchangeConfig, string recipients, string subject, string html, SendMailService.AttachType[] attachments, string fromEmail = "")
        {
            string errorInfo = string.Empty;
            string rawresult = string.Empty;
            bool sent = false;
            try
            {

                var message = BuildSMTPMessage(exchangeConfig, recipients, subject, html, attachments, fromEmail);
                ProtocolLogger mailkitLogger = null;
                if (exchangeConfig.LogMailKitOperations == true)
                {
                    mailkitLogger = new ProtocolLogger(exchangeConfig.LogMailKitFileName, true);
                }

                using (var client = exchangeConfig.LogMailKitOperations == true ? new SmtpClient(mailkitLogger) : new SmtpClient())
                {
                    client.ServerCertificateValidationCallback = (mysender, certificate, chain, sslPolicyErrors) =>
                    {
                        return sslPolicyErrors == SslPolicyErrors.None;
                    };
                    client.CheckCertificateRevocation = false;

                    if (exchangeConfig.ConnectMailKitOverSSL == true)
                    {
                        await client.ConnectAsync(exchangeConfig.ExchangeServer, exchangeConfig.ExchangeServerPort, true /*useSSL*/).ConfigureAwait(false);
                    }
                    else if (exchangeConfig.ConnectMailKitOverTLS == true)
                    {
                        await client.ConnectAsync(exchangeConfig.ExchangeServer, exchangeConfig.ExchangeServerPort, SecureSocketOptions.StartTls).ConfigureAwait(false);
                    }
                    else
                    {
                        await client.ConnectAsync(exchangeConfig.ExchangeServer, exchangeConfig.ExchangeServerPort).ConfigureAwait(false);
                    }

                    if (exchangeConfig.ConnectMailKitAndCheckCapabilities == true)
                    {
                        LogSMTPCapabilities(exchangeConfig, client);
                    }

                    if (!string.IsNullOrEmpty(exchangeConfig.ExchangeUserPassword))
                    {
                       await client.AuthenticateAsync(exchangeConfig.ExchangeUserDomainName, exchangeConfig.ExchangeUserPassword).ConfigureAwait(false);
                    }
                    await client.SendAsync(message).ConfigureAwait(false);
                    await client.DisconnectAsync(true).ConfigureAwait(false);
                    sent = true;
                }
                if (mailkitLogger != null)
                {
                    mailkitLogger.Dispose();
                }
                ;
            }
            catch (Exception ex)
            {
                errorInfo = "Failed to send via " + exchangeConfig.ExchangeServer + " using " + exchangeConfig.ExchangeUserDomainName + " " + ex.ToString();
                Log.LogError(ex);
            }
            return new SendResult(sent, rawresult, errorInfo);
        }


        #region Build SMTP Message

        /// <summary>
        /// Builds the MimeMessage for the AttachType overloads and lets any exception reach the
        /// caller.
        /// </summary>
        private static MimeMessage BuildSMTPMessage(ExchangeConfig exchangeConfig, string recipients, string subject, string html, SendMailService.AttachType[] attachments, string fromEmail)
        {
            var message = new MimeMessage();

            // A given fromEmail serves as both display name and address. Otherwise the sender is
            // ExchangeUserName with a fixed mail domain appended, shown under the bare user name.
            if (!string.IsNullOrEmpty(fromEmail) )
            {
                message.From.Add(new MailboxAddress(fromEmail, fromEmail));
            }
            else
            {
                message.From.Add(new MailboxAddress(exchangeConfig.ExchangeUserName, exchangeConfig.ExchangeUserName + "@mailhost.example"));
            }
            

            // Each delimited entry is trimmed and used as both name and address, so "a; b" gives
            // two mailboxes; a null recipients string leaves To empty.
            var recs = recipients.ToRecipientList();
            foreach (var recip in recs)
            {
                message.To.Add(new MailboxAddress(recip.Trim(), recip.Trim()));
            }
            message.Subject = subject;
            message.Body = BuildMessageBody(html, attachments);
            return message;
        }

        /// <summary>
        /// String-attachment variant. Unlike the AttachType overload, it catches any error, logs it
        /// and returns null.
        /// </summary>
        private static MimeMessage BuildSMTPMessage(ExchangeConfig exchangeConfig, string recipients, string subject, string html, string attachmentFileName = "", string base64Attachment = "", string attachmentFolderPath = "", string fromEmail = "")
        {
            try
            {
                var message = new MimeMessage();
                if (!string.IsNullOrEmpty(fromEmail) )
                {
                    message.From.Add(new MailboxAddress(fromEmail, fromEmail));
                }
                else
                {
                    message.From.Add(new MailboxAddress(exchangeConfig.ExchangeUserName, exchangeConfig.ExchangeUserName + "@mailhost.example"));
                }
               

                var recs = recipients.ToRecipientList();
                foreach (var recip in recs)
                {
                    message.To.Add(new MailboxAddress(recip.Trim(), recip.Trim()));
                }
                message.Subject = subject;
                message.Body = BuildMessageBody(html, attachmentFileName, base64Attachment, attachmentFolderPath);
                return message;
            }
            catch (Exception ex)
            {
                // Only the inner exception's text is logged. For an exception with no inner one,
                // such as a FormatException from bad base64 data, the line carries just the tag.
                Log.LogError("BuildSMTPMessage 40: " + ex.InnerException?.ToString());
                return null;
            }
        }
    /// <summary>
    /// Creates an HTML body and adds each AttachType under its keyField name. BodyBuilder wraps the
    /// HTML and the attachments in a multipart/mixed entity when there are any; otherwise the body
    /// is the HTML part alone.
    /// </summary>
    private static MimeEntity BuildMessageBody(string html, SendMailService.AttachType [] attachments)
        {
   
            var builder = new BodyBuilder { HtmlBody = html };

            if (attachments !=null && attachments.Any())
            {
                foreach (var kvpFileAttachment in attachments)
                {
                    var filename = kvpFileAttachment.keyField;
                    var filebytes = kvpFileAttachment.valueField;
                    builder.Attachments.Add(filename, filebytes);
                }
            }
            return builder.ToMessageBody();
        }

        /// <summary>
        /// String-attachment variant, in which a folder path takes precedence over a name and
        /// base64 pair.
        /// </summary>
        private static MimeEntity BuildMessageBody(string html, string attachmentFileName = "", string base64Attachment = "", string attachmentFolderPath = "")
        {

            var builder = new BodyBuilder { HtmlBody = html };

            // Enters when the name or the data is non-empty, or when a folder is given. For name
            // "a.pdf" with empty data, FromBase64String("") yields zero bytes and a zero-length
            // attachment is added; with a name and null data the decode throws.
            if (!(string.IsNullOrEmpty(attachmentFileName) && string.IsNullOrEmpty(base64Attachment)) || !string.IsNullOrEmpty(attachmentFolderPath))
            {
                var attachments = !string.IsNullOrEmpty(attachmentFolderPath) ? FileAttachmentList(attachmentFolderPath) : FileAttachmentList(attachmentFileName, base64Attachment);
                // An empty dictionary, such as one from an empty folder, leaves the body
                // HTML-only.
                if (attachments != null && attachments.Count > 0)
                {
                    foreach (var kvpFileAttachment in attachments)
                    {
                        var filename = kvpFileAttachment.Key;
                        var filebytes = kvpFileAttachment.Value;
                        builder.Attachments.Add(filename, filebytes);
                    }
                }
            }
            return builder.ToMessageBody();
        }

        /// <summary>
        /// Decodes the base64 text into a single name-to-bytes entry; invalid base64 throws
        /// FormatException, which propagates to BuildSMTPMessage.
        /// </summary>
        private static Dictionary<string, byte[]> FileAttachmentList(string attachmentFileName, string base64Attachment)
       {
            var bytes = Convert.FromBase64String(base64Attachment);
            var files = new Dictionary<string, byte[]>() { { attachmentFileName, bytes } };
            return files;
        }
      
        /// <summary>
        /// Reads every file directly in the folder, not in its subfolders, keyed by the path
        /// Directory.GetFiles returns; a missing folder throws DirectoryNotFoundException to the
        /// caller.
        /// </summary>
        private static Dictionary<string, byte[]> FileAttachmentList(string attachmentFolderPath)
        {
              
            var filesInAttachmentsFolder = Directory.GetFiles(attachmentFolderPath);
            if (filesInAttachmentsFolder.Count() < 1)
            {
                return new Dictionary<string, byte[]>();
            }
            var files = new Dictionary<string, byte[]>();
            foreach (var oneFile in filesInAttachmentsFolder)
            {
                // A file that cannot be read is skipped, so the message goes out with the
                // remaining files.
                try
                {
                    files.Add(oneFile, File.ReadAllBytes(oneFile));
                }
                catch
                {
                }
            }
            return files;
    }
        /// <summary>
        /// Writes one multi-line summary of the connection flags and the server's advertised
        /// extensions. It needs a connected client, because the capability values come from the
        /// connection.
        /// </summary>
        private static void LogSMTPCapabilities(ExchangeConfig exchangeConfig, ISmtpClient client)
        {
            try
            {
                var cap = "-- SMTP Capabilities: -- " + Environment.NewLine;
                if (exchangeConfig.ConnectMailKitOverSSL == true)
                {
                    cap += "MailKit set to connect over SSL" + Environment.NewLine;
                }
                if (exchangeConfig.ConnectMailKitOverTLS == true)
                {
                    cap += "MailKit set to connect over TLS" + Environment.NewLine;
                }

                // Mechanisms are listed when the AUTH flag is set or when any mechanism was
                // announced, so the list is printed even if only one of the two is present.
                if (client.Capabilities.HasFlag(SmtpCapabilities.Authentication) || client.AuthenticationMechanisms.Any())
                {
                    var authenticationmechanisms = string.Join(", ", client.AuthenticationMechanisms);
                    cap += string.Format("The SMTP server supports the following SASL mechanisms: {0}", authenticationmechanisms) + Environment.NewLine;
                }
                else
                {
                    cap += string.Format("The SMTP server doesn't show SmtpCapabilities.Authentication") + Environment.NewLine;
                }
                if (client.Capabilities.HasFlag(SmtpCapabilities.Size))
                {
                    // MaxSize is the limit the server gave with its SIZE extension.
                    cap += string.Format("The SMTP server has a size restriction on messages: {0}.", client.MaxSize) + Environment.NewLine;
                }

                if (client.Capabilities.HasFlag(SmtpCapabilities.Dsn))
                {
                    cap += string.Format("The SMTP server supports delivery-status notifications.") + Environment.NewLine;
                }

                if (client.Capabilities.HasFlag(SmtpCapabilities.EightBitMime))
                {
                    cap += string.Format("The SMTP server supports Content-Transfer-Encoding: 8bit") + Environment.NewLine;
                }

                if (client.Capabilities.HasFlag(SmtpCapabilities.BinaryMime))
                {
                    cap += string.Format("The SMTP server supports Content-Transfer-Encoding: binary") + Environment.NewLine;
                }

                if (client.Capabilities.HasFlag(SmtpCapabilities.UTF8))
                {
                    cap += string.Format("The SMTP server supports UTF-8 in message headers.") + Environment.NewLine;
                }
                // The summary is written at error level even though it reports no failure.
                Log.LogError(cap);
            }
            catch (Exception ex)
            {
				// A failure while gathering capabilities goes only to debug output, so it does not
				// stop the send that called this.
				System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        #endregion

    }
}
