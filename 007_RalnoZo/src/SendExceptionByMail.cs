/*
 * Carries one mail's sender, recipients, subject, HTML body and attachment paths, and sends it by
 * one of several routes, chosen by which send method is called. Logger builds an instance with the
 * constructor that fits and calls a send method, passing itself so that each failure is written to
 * its log. SendMailAsync, SendMail and SendMailExternal use the static SendMailService.SendMail
 * calls and rethrow after logging; SendMailMessage, SendOutMail and SendOutMailMessage return
 * false instead. SendOutMail and SendOutMailMessage use the MailGateway web service proxy and pass
 * the recipient array directly, while the others pass a single semicolon-joined recipient string.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.IO;
using System.Net.Mime;
using SendMailService;
using Helpers;
using System.Threading.Tasks;
using RalnoZo.WSMAIL;


namespace RalnoZo
{
    public class SendExceptionByMail
    {
        #region Private Variables
        private string _from;
        /// <summary>
        /// Recipient list; StrTo and the send methods join it with semicolons.
        /// </summary>
        private string[] _to;
        private string _subject;
        private string _bodyHtml;
        /// <summary>
        /// Files to attach; SendMailAsync uses only the first, SendOutMail every one that exists.
        /// </summary>
        private string[] _attachmentsPath;

        private string _SmtpIP;
        private string _SmtpUsername;
        private string _SmtpPassword;

        private string _profile;
        private string _strTo;
        private string _strAttachmentsPath;
        #endregion

        #region Public Properties
        public string From
        {
            get { return _from; }
            set { _from = value; }
        }

        public string[] To
        {
            get { return _to; }
            set { _to = value; }
        }

        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        public string BodyHtml
        {
            get { return _bodyHtml; }
            set { _bodyHtml = value; }
        }

        public string[] AttachmentsPath
        {
            get { return _attachmentsPath; }
            set { this._attachmentsPath = value; }
        }

        public string SmtpIP
        {
            get { return _SmtpIP; }
            set { _SmtpIP = value; }
        }

        public string SmtpUsername
        {
            get { return _SmtpUsername; }
            set { _SmtpUsername = value; }
        }

        public string SmtpPassword
        {
            get { return _SmtpPassword; }
            set { _SmtpPassword = value; }
        }

        public string Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }

        public string StrTo
        {
            get
            {
                // Rebuilt on every read from To joined with ";", so a value set through the setter
                // is overwritten, unless To is null or empty; then the set value, if any, is kept.
                if (_to != null && _to.Length > 0) _strTo = string.Join(";", _to);
                return _strTo;
            }
            set { _strTo = value; }
        }

        public string StrAttachmentsPath
        {
            get
            {
                // Returns only the first path and re-reads it on every access; a null or empty
                // AttachmentsPath throws here instead of returning null.
                _strAttachmentsPath = _attachmentsPath[0];
                return _strAttachmentsPath;
            }
            set { _strAttachmentsPath = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every field null; four of the six send methods build a MailAddress from From,
        /// which throws on null, so From must be set before calling them.
        /// </summary>
        public SendExceptionByMail()
        {

        }

        public SendExceptionByMail(string From, string[] To, string Subject, string BodyHTML, string SmtpIP, string SmtpUsername, string SmtpPassword, string[] AttachmentsPath)
        {
            this.From = From;
            this.To = To;
            this.BodyHtml = BodyHTML;
            this.SmtpIP = SmtpIP;
            this.SmtpUsername = SmtpUsername;
            this.SmtpPassword = SmtpPassword;
            this.AttachmentsPath = AttachmentsPath;
            this.Subject = Subject;
        }


        public SendExceptionByMail(string From, string[] To, string Subject, string BodyHTML, string[] AttachmentsPath)
        {
            this.From = From;
            this.To = To;
            this.BodyHtml = BodyHTML;
            this.SmtpIP = string.Empty;
            this.SmtpUsername = string.Empty;
            this.SmtpPassword = string.Empty;
            this.AttachmentsPath = AttachmentsPath;
            this.Subject = Subject;

        }

        /// <summary>
        /// Leaves AttachmentsPath null, which fits the send methods that do not read attachments;
        /// SendMailAsync would throw at StrAttachmentsPath.
        /// </summary>
        public SendExceptionByMail(string From, string[] To, string Subject, string BodyHTML)
        {
            this.From = From;
            this.To = To;
            this.BodyHtml = BodyHTML;
            this.SmtpIP = string.Empty;
            this.SmtpUsername = string.Empty;
            this.SmtpPassword = string.Empty;
            this.Subject = Subject;
        }
        #endregion

        #region Public Function
        public async Task<bool> SendMailAsync(Logger _logger)
        {
            // Starts as a failed result, so with no recipients nothing is sent and false is
            // returned.
            SendResult sendResult = new SendResult(false, "", "");
            try
            {
                MailMessage Msg = new MailMessage();

                // MailAddress checks From; a null or malformed sender throws before anything is
                // sent, and the catch logs and rethrows it.
                Msg.From = new MailAddress(this.From);
                Msg.Subject = this.Subject;
                Msg.IsBodyHtml = true;
                Msg.Body = this.BodyHtml;

                // ถ้าไม่เคยส่ง
                if (this.To != null && this.To.Length > 0)
                    sendResult = await SendMailService.SendMail.SendInternalMail(this.StrTo, this.Subject, this.BodyHtml, this.StrAttachmentsPath, Convert.ToBase64String(File.ReadAllBytes(this.StrAttachmentsPath)));


                // Example: To {"a","b"} with attachment path p sends one mail to "a;b" carrying p
                // and p's bytes as Base64; the service's Result flag is returned.
                return sendResult.Result;
            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex, "");
                // The error is logged through the given Logger and then rethrown.
                // Logger.SendErrorToMailAsync turns it into false.
                throw ex;
            }
        }

        public bool SendMail(Logger _logger)
        {
            SendResult sendResult = new SendResult(false, "", "");
            try
            {
                MailMessage Message = new MailMessage();

                Message.From = new MailAddress(this.From);
                Message.Subject = this.Subject;
                Message.IsBodyHtml = true;
                Message.Body = this.BodyHtml;

                // ถ้าไม่เคยส่ง
                if (this.To == null || this.To.Length == 0)
                {
                   // With To empty, the recipient string falls back to whatever StrTo was set to,
                   // which may be null.
                   sendResult = SendMailService.SendMail.SendInternalMailSync(this.StrTo, this.Subject, this.BodyHtml, false);
                }
                else
                {
                    // The same joined string StrTo would give, e.g. {"a","b"} becomes "a;b".
                    sendResult = SendMailService.SendMail.SendInternalMailSync(string.Join(";", To), this.Subject, this.BodyHtml, false);
                }

                return sendResult.Result;
            }
            catch (Exception e)
            {
                _logger.WriteLog(e, "");
                // Logged, then rethrown; Logger.SendErrorToMail converts it to false.
                throw e;
            }
        }

        /// <summary>
        /// Returns the service's SendResult; false as well when the call throws.
        /// </summary>
        public bool SendMailMessage(Logger _logger)
        {
            try
            {
                MailMessage Msg = new MailMessage();
                Msg.Subject = this.Subject;
                Msg.IsBodyHtml = true;
                Msg.Body = this.BodyHtml;

                // ถ้าไม่เคยส่ง
                if (this.To == null || this.To.Length == 0)
                    return false;

                // Blocks on the async service call; GetResult rethrows the task's own exception,
                // which the catch logs and turns into false.
                SendResult sendResult = SendMailService.SendMail.SendInternalMail(this.StrTo, this.Subject, this.BodyHtml).GetAwaiter().GetResult();

                return sendResult.Result;
            }
            catch (Exception e)
            {
                _logger.WriteLog(e, "");
                return false;
            }
        }

        public bool SendOutMail(Logger _logger)
        {
            try
            {
                MailMessage Msg = new MailMessage();
                Msg.From = new MailAddress(this.From);
                Msg.Subject = this.Subject;
                Msg.IsBodyHtml = true;
                Msg.Body = this.BodyHtml;

                // ถ้าไม่เคยส่ง
                if (this.To == null || this.To.Length == 0)
                    return false;

                // add email to mail message
                foreach (string recipient in this.To)
                {
                    Msg.To.Add(recipient);
                }

                // ถ้ามีการส่ง Attachment Path มาด้วย ให้เอาไฟล์ไปแนบใน Mail message
                if (this.AttachmentsPath != null && this.AttachmentsPath.Length > 0)
                {
                    // ไฟล์ที่ส่งจะเป็น PDF
                    ContentType myContentType = new ContentType("application/pdf");

                    // Attach Files
                    foreach (string filePath in this.AttachmentsPath)
                    {
                        // Each existing file is attached labelled application/pdf; paths that do
                        // not exist are skipped without notice.
                        if (File.Exists(filePath))
                            Msg.Attachments.Add(new Attachment(filePath, myContentType));
                    }
                }

                // The using block disposes the web service proxy even if the call throws. The
                // gateway takes one attachment per mail, so each attached file goes in its own mail.
                bool sent = true;
                using (MailGateway ws = new MailGateway())
                {
                    // Example: with no attachments one plain mail is sent and its result returned;
                    // with two, two mails go out and sent is true only if both calls return true.
                    if (Msg.Attachments.Count == 0)
                        sent = ws.SendMailMessage(To, this.Subject, BodyHtml);
                    foreach (Attachment attachment in Msg.Attachments)
                        sent &= ws.SendMailMessageWithAttachment(To, this.Subject, BodyHtml, Path.GetFileName(attachment.Name), new BinaryReader(attachment.ContentStream).ReadBytes((int)attachment.ContentStream.Length));
                };
                // Disposing the message releases the attachments' open file streams.
                Msg.Dispose();

                return sent;
            }
            catch (Exception e)
            {
                _logger.WriteLog(e, "");
                return false;
            }
        }

        public bool SendOutMailMessage(Logger _logger)
        {
            try
            {
                MailMessage Msg = new MailMessage();
                Msg.Subject = this.Subject;
                Msg.IsBodyHtml = true;
                Msg.Body = this.BodyHtml;

                // ถ้าไม่เคยส่ง
                if (this.To == null || this.To.Length == 0)
                    return false;

                // add email to mail message
                foreach (string recipient in this.To)
                {
                    Msg.To.Add(recipient);
                }

                bool sent;
                using (MailGateway ws = new MailGateway())
                {
                    // One gateway call without attachments; its bool is returned unchanged.
                    sent = ws.SendMailMessage(To, this.Subject, BodyHtml);
                };

                return sent;
            }
            catch (Exception e)
            {
                _logger.WriteLog(e, "");
                return false;
            }
        }

        // from class SendExceptionByMail_External

        /// <summary>
        /// ใช้สำหรับการส่ง Email ออกนอกไปยังคนภานนอก
        /// </summary>
        /// <returns></returns>
        public bool SendMailExternal(Logger _logger)
        {
            SendResult sendResult = new SendResult(false, "", "");
            try
            {
                MailMessage Message = new MailMessage();
                Message.From = new MailAddress(this.From);
                Message.Subject = this.Subject;
                Message.IsBodyHtml = true;
                Message.Body = this.BodyHtml;

                #region === to list ===
                // Uses the array joined by semicolons when To has entries, else StrTo's stored
                // value; e.g. To {"a","b"} gives "a;b".
                string strTo = (To == null || To.Length == 0) ? this.StrTo : string.Join(";", To);
                #endregion

                // Unlike the internal sends, this goes through SendMail.Send, and it blocks on the
                // result.
                sendResult = SendMailService.SendMail.Send(strTo, this.Subject, this.BodyHtml).GetAwaiter().GetResult();


                return sendResult.Result;
            }
            catch (Exception e)
            {
                _logger.WriteLog(e, "");
                // Logged and rethrown, so callers of this method receive the exception rather than
                // false.
                throw e;
            }
        }
        #endregion
    }
}
