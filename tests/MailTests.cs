/*
 * Starts the mail processes once for the Mail collection, then tests the Helpers mail and logging
 * code against them. MailStandIns points Helpers.dll.config at its own ports, makes a one-day
 * certificate for localhost and has Mono trust it, then launches aiosmtpd and the gateway script;
 * Dispose undoes each of these steps. Settings keeps the configuration it first reads, so the file
 * must be rewritten before any Helpers code runs, and the constructor checks this. Tests find
 * delivered mail by reading the maildir through Received, filtering by a subject made unique with
 * a GUID. MailCollection shares the one fixture instance between MailTests and LoggerTests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Helpers;
using Helpers.ExchangeAPI.Outlook;
using MimeKit;
using Newtonsoft.Json.Linq;
using SendMailService;
using Xunit;

namespace Miberex.Tests
{
    // The mail stand-ins for 004 and 007: Debian's aiosmtpd saving to a maildir, and stubs/Mail/gateway.py
    // (the SOAP gateway on a free port, the Exchange REST API over HTTPS on 443, as https://<ExchangeGateway>/
    // has no port). Helpers.dll.config beside Helpers.dll is pointed at their ports before 004 first reads it,
    // and the test certificate for "localhost" is put in the user's Mono trust store with cert-sync, then removed.
    public class MailStandIns : IDisposable
    {
        /// <summary>
        /// Chosen when the field is initialized, before the constructor writes it into the config
        /// and starts aiosmtpd on it.
        /// </summary>
        public readonly int SmtpPort = FreePort();
        public readonly string GatewayUrl;
        readonly string dir = Path.Combine(Path.GetTempPath(), "miberex-mail-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Helpers.dll's own config file, located from the loaded Settings assembly.
        /// </summary>
        readonly string configPath = typeof(Settings).Assembly.Location + ".config";
        /// <summary>
        /// The exact original text, which Dispose writes back.
        /// </summary>
        readonly string originalConfig;
        /// <summary>
        /// The per-user Mono folder that cert-sync --user writes into; it is listed before and
        /// after the sync to learn which files were added.
        /// </summary>
        readonly string monoStore = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono");
        /// <summary>
        /// Only the files cert-sync added, so Dispose deletes these and leaves entries that were
        /// there before alone.
        /// </summary>
        readonly List<string> trusted = new List<string>();
        /// <summary>
        /// Filled from the gateway's stderr on a background thread, hence the locks around it.
        /// </summary>
        readonly StringBuilder gatewayErrors = new StringBuilder();
        Process smtp, gateway;

        public MailStandIns()
        {
            Directory.CreateDirectory(dir);
            int httpPort = FreePort();
            // Only the SOAP port is picked freely; the HTTPS side stays on 443 for the Exchange
            // REST calls.
            GatewayUrl = "http://127.0.0.1:" + httpPort + "/MailGateway.asmx";
            originalConfig = File.ReadAllText(configPath);
            XDocument config = XDocument.Parse(originalConfig);
            // Single throws unless the key appears exactly once under appSettings, so a missing or
            // doubled setting stops setup at once.
            Func<string, XElement> key = k => config.Root.Element("appSettings").Elements("add").Single(e => (string)e.Attribute("key") == k);
            key("URLEmailGateway").SetAttributeValue("value", GatewayUrl);
            key("ExchangeGatewayPort").SetAttributeValue("value", SmtpPort);
            config.Save(configPath);
            // If Settings had already loaded the old file it would still report the old port, so
            // this comparison proves the rewrite took effect.
            if (Settings.ExchangeGatewayPort() != SmtpPort.ToString())
                throw new InvalidOperationException("Helpers settings were read before the stand-ins were set up");

            string cert = Path.Combine(dir, "cert.pem"), privateKey = Path.Combine(dir, "key.pem");
            // -nodes leaves the private key unencrypted so the gateway script can load it without
            // a passphrase, and the subjectAltName lets the TLS name check for localhost pass.
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=localhost -addext subjectAltName=DNS:localhost -keyout \"" + privateKey + "\" -out \"" + cert + "\"");
            string[] before = StoreFiles();
            Run("cert-sync", "--user --quiet \"" + cert + "\"");
            // Set difference: the files present after cert-sync that were not there before.
            trusted.AddRange(StoreFiles().Except(before));

            StartSmtp();
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "Mail", "gateway.py"));
            // The user name and password come from Helpers' own settings, so the gateway expects
            // exactly the credentials the code under test will present.
            gateway = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --http-port {1} --https-port 443 --cert \"{2}\" --key \"{3}\" --smtp 127.0.0.1:{4} --user \"CORPDOMAIN\\{5}\" --password \"{6}\"",
                script, httpPort, cert, privateKey, SmtpPort, Settings.ExchangeGatewayUserName(), Settings.ExchangeGatewayUserPassword())) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            gateway.ErrorDataReceived += (s, e) => { lock (gatewayErrors) gatewayErrors.AppendLine(e.Data); };
            // Stderr is read asynchronously, while stdout stays open for the ready line below.
            gateway.BeginErrorReadLine();
            // The script writes ready as its first stdout line; anything else, including a null
            // line when the process closes stdout, means it failed.
            if (gateway.StandardOutput.ReadLine() != "ready")
            {
                // Waits up to 5 s for the process to end and finish writing stderr before the
                // error message is built.
                gateway.WaitForExit(5000);
                lock (gatewayErrors) throw new InvalidOperationException("gateway stand-in did not start (it binds 127.0.0.1:443): " + gatewayErrors);
            }
        }

        static int FreePort()
        {
            // Port 0 makes the system pick an unused port; the listener is stopped at once so a
            // child process can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static void Run(string file, string arguments)
        {
            Process p = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Stdout is read and dropped; stderr is kept for the error message when the exit code
            // is not zero.
            p.StandardOutput.ReadToEnd();
            string errors = p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new InvalidOperationException(file + " failed: " + errors);
        }

        string[] StoreFiles()
        {
            // A missing store gives an empty list, so the first cert-sync counts every file it
            // creates as added.
            return Directory.Exists(monoStore) ? Directory.GetFiles(monoStore, "*", SearchOption.AllDirectories) : new string[0];
        }

        void StartSmtp()
        {
            // -n keeps aiosmtpd from changing its user at startup, and the Mailbox handler stores
            // each message as a file under dir/mail, which Received reads.
            smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format("-m aiosmtpd -n -l 127.0.0.1:{0} -c aiosmtpd.handlers.Mailbox \"{1}\"", SmtpPort, Path.Combine(dir, "mail"))) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Polls up to 100 times, 100 ms apart, about 10 s in all, until a TCP connection to
            // the port succeeds.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", SmtpPort).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("aiosmtpd did not start");
        }

        // Stops the SMTP stand-in until the returned object is disposed.
        public IDisposable SmtpDown()
        {
            smtp.Kill();
            // Waiting for exit makes sure the port is closed before the test's sends start.
            smtp.WaitForExit();
            // Restart.Dispose calls StartSmtp, which starts aiosmtpd again on the same SmtpPort
            // and waits until it accepts connections.
            return new Restart(StartSmtp);
        }

        class Restart : IDisposable
        {
            readonly Action start;
            public Restart(Action start) { this.start = start; }
            public void Dispose() { start(); }
        }

        // The mails with this subject that reached the SMTP stand-in, once there are at least `count`.
        public List<MimeMessage> Received(string subject, int count = 1)
        {
            string inbox = Path.Combine(dir, "mail", "new");
            List<MimeMessage> found = new List<MimeMessage>();
            // Up to 50 passes, 100 ms apart, about 5 s, re-reading the whole inbox each time; it
            // may return fewer than count, so callers assert the count themselves.
            for (int i = 0; i < 50 && found.Count < count; i++)
            {
                if (i > 0) Thread.Sleep(100);
                // A missing inbox folder, when no mail has arrived yet, counts as empty.
                found = (Directory.Exists(inbox) ? Directory.GetFiles(inbox) : new string[0]).Select(f => MimeMessage.Load(f)).Where(m => m.Subject == subject).ToList();
            }
            return found;
        }

        public void Dispose()
        {
            foreach (Process p in new[] { gateway, smtp })
            {
                // The null check skips a process that was never started, and HasExited skips one
                // that has already ended.
                if (p != null && !p.HasExited) p.Kill();
            }
            // Removes from Mono's store only the certificate files this fixture added.
            foreach (string f in trusted) File.Delete(f);
            File.WriteAllText(configPath, originalConfig);
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// Links the collection name used by both test classes to one shared MailStandIns, created
    /// before their first test and disposed after their last.
    /// </summary>
    [CollectionDefinition("Mail")]
    public class MailCollection : ICollectionFixture<MailStandIns>
    {
    }

    // 004 Helpers: SMTP through MailKit, the SOAP e-mail gateway, the Exchange REST API, log4net and its settings.
    [Collection("Mail")]
    public class MailTests
    {
        readonly MailStandIns mail;

        public MailTests(MailStandIns mail)
        {
            this.mail = mail;
        }

        static string Unique(string what)
        {
            return what + " " + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Undoes the attachment's transfer encoding and reads the bytes as UTF-8 text.
        /// </summary>
        static string Text(MimeEntity attachment)
        {
            using (MemoryStream data = new MemoryStream())
            {
                ((MimePart)attachment).Content.DecodeTo(data);
                return Encoding.UTF8.GetString(data.ToArray());
            }
        }

        /// <summary>
        /// Attachments are passed to SendMail as base64 strings, so tests encode their plain text
        /// here.
        /// </summary>
        static string Base64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        // SMTP, async, no attachment: every recipient of the ";" list gets the HTML mail from the configured user.
        [Fact]
        public async Task SendInternalMailDeliversToEveryRecipient()
        {
            string subject = Unique("Internal");
            // A ";"-separated list, with a space after the separator, is split into separate
            // recipients.
            SendResult result = await SendMail.SendInternalMail("first@example.test; second@example.test", subject, "<p>Hello <b>there</b></p>");

            Assert.True(result.Result, result.ErrorInfo);
            MimeMessage received = mail.Received(subject).Single();
            // The SMTP envelope recipients; both in one header means one message went to both.
            Assert.Equal("first@example.test, second@example.test", received.Headers["X-RcptTo"]);
            // No sender is passed, so From comes from the configured mail user.
            Assert.Equal("mailer@mailhost.example", received.From.Mailboxes.Single().Address);
            Assert.Contains("<b>there</b>", received.HtmlBody);
        }

        // SMTP, sync, with a base64 attachment.
        [Fact]
        public void SendInternalMailSyncCarriesTheAttachment()
        {
            string subject = Unique("Sync");
            // The attachment is given as a file name plus base64 content; the assertions below
            // expect it decoded back to "line one".
            SendResult result = SendMail.SendInternalMailSync("ops@example.test", subject, "<p>report</p>", "report.txt", Base64("line one"));

            Assert.True(result.Result, result.ErrorInfo);
            MimeMessage received = mail.Received(subject).Single();
            MimeEntity attachment = received.Attachments.Single();
            Assert.Equal("report.txt", ((MimePart)attachment).FileName);
            Assert.Equal("line one", Text(attachment));
            Assert.Contains("<p>report</p>", received.HtmlBody);
        }

        // SMTP with several attachments and a sender of the caller's choosing.
        [Fact]
        public void MultipleAttachmentsAndCustomSender()
        {
            string subject = Unique("Multi");
            // AttachType pairs a file name in keyField with raw bytes in valueField, not base64.
            AttachType[] attachments =
            {
                new AttachType { keyField = "a.txt", valueField = Encoding.UTF8.GetBytes("first") },
                new AttachType { keyField = "b.csv", valueField = Encoding.UTF8.GetBytes("1;2") }
            };

            Assert.True(SendMail.SendMailMessageWithMultipleAttachmentsAndCustomSender(new[] { "x@example.test", "y@example.test" }, subject, "<i>two files</i>", attachments, "sender@example.test"));

            MimeMessage received = mail.Received(subject).Single();
            Assert.Equal("sender@example.test", received.From.Mailboxes.Single().Address);
            Assert.Equal("x@example.test, y@example.test", received.Headers["X-RcptTo"]);
            // The attachments arrive in the given order, each with its name and decoded content.
            Assert.Equal(new[] { "a.txt:first", "b.csv:1;2" }, received.Attachments.Select(a => ((MimePart)a).FileName + ":" + Text(a)));
        }

        // The SOAP gateway: one call per recipient, the subject sent as XML text (it may hold '<' and '&'),
        // and the attachment form.
        [Fact]
        public async Task GatewayDeliversWithAndWithoutAttachment()
        {
            // The subject contains < and &, which have to be escaped as XML text inside the SOAP
            // request to arrive unchanged.
            string subject = Unique("Gateway <1> & co");
            SendResult result = await SendMail.Send("one@example.test;two@example.test", subject, "<p>via gateway</p>");

            Assert.True(result.Result, result.ErrorInfo + result.RawResult);
            // The gateway makes one call per recipient, so this waits for two separate messages.
            List<MimeMessage> received = mail.Received(subject, 2);
            // Each message has a single To address; they are sorted because the order of arrival
            // is not fixed.
            Assert.Equal(new[] { "one@example.test", "two@example.test" }, received.Select(m => m.To.Mailboxes.Single().Address).OrderBy(a => a));
            Assert.All(received, m => Assert.Contains("<p>via gateway</p>", m.HtmlBody));

            subject = Unique("Gateway file");
            result = await SendMail.Send("one@example.test", subject, "<p>file</p>", "notes.txt", Base64("attached"));

            Assert.True(result.Result, result.ErrorInfo + result.RawResult);
            MimeEntity attachment = mail.Received(subject).Single().Attachments.Single();
            Assert.Equal("notes.txt", ((MimePart)attachment).FileName);
            Assert.Equal("attached", Text(attachment));
        }

        // The gateway, several recipients: a failed entry is reported even when the last recipient's mail goes out.
        [Fact]
        public async Task GatewayReportsAnEarlierRecipientsFailure()
        {
            string subject = Unique("Gateway partial");
            // The blank middle entry fails, yet both real addresses still get their mail; the
            // overall result stays false even though the last call succeeded.
            Assert.False((await SendMail.Send("one@example.test; ;two@example.test", subject, "<p>x</p>")).Result);
            Assert.Equal(2, mail.Received(subject, 2).Count);
        }

        // The Exchange REST API: send-and-save through SendInternalMailSync (with an attachment) and
        // SendAndSaveAsync, then both are listed among the sent items.
        [Fact]
        public async Task ExchangeApiSendsAndListsSentItems()
        {
            string first = Unique("Rest sync"), second = Unique("Rest async");
            // The final true sends through the Exchange REST API instead of SMTP; the gateway
            // script delivers the message to the same SMTP inbox.
            SendResult result = SendMail.SendInternalMailSync("boss@example.test", first, "<p>saved</p>", "data.txt", Base64("payload"), true);
            Assert.True(result.Result, result.ErrorInfo);

            // ExchangeConfig supplies the gateway address and credentials that Settings read from
            // the rewritten config.
            Helpers.ExchangeAPI.ExchangeAPI api = new Helpers.ExchangeAPI.ExchangeAPI(new ExchangeConfig());
            MessageItem item = new MessageItem(new Message(second, new Body(BodyContentType.HTML, "<p>async</p>"), new List<ToRecipient> { new ToRecipient("boss@example.test") }, null), true);
            result = await api.SendAndSaveAsync(item);
            Assert.True(result.Result, result.ErrorInfo);

            MimeMessage received = mail.Received(first).Single();
            Assert.Equal("boss@example.test", received.To.Mailboxes.Single().Address);
            Assert.Equal("payload", Text(received.Attachments.Single()));
            Assert.Contains("<p>async</p>", mail.Received(second).Single().HtmlBody);
            // The sent-items answer is JSON with a value array whose entries carry Subject; both
            // sends must appear there.
            List<string> sent = JObject.Parse(api.GetSentMessagesSync())["value"].Select(m => (string)m["Subject"]).ToList();
            Assert.Contains(first, sent);
            Assert.Contains(second, sent);
        }

        // With the mail server down, the SMTP, gateway and REST paths each report failure instead of throwing.
        [Fact]
        public async Task MailServerDownIsReportedAsFailure()
        {
            using (mail.SmtpDown())
            {
                SendResult smtp = SendMail.SendInternalMailSync("ops@example.test", "down", "<p>x</p>");
                Assert.False(smtp.Result);
                // The error text names the host it tried to connect to.
                Assert.Contains("Failed to send via localhost", smtp.ErrorInfo);
                Assert.False((await SendMail.Send("ops@example.test", "down", "<p>x</p>")).Result);
                // The final true takes the REST path, which must also report false while SMTP is
                // down.
                Assert.False(SendMail.SendInternalMailSync("ops@example.test", "down", "<p>x</p>", "", "", true).Result);
            }
        }

        // An attachment that is not base64 fails the send; nothing goes out.
        [Fact]
        public void BadAttachmentFailsTheSend()
        {
            string subject = Unique("Bad attachment");
            // The "!" makes the string invalid base64, and the send fails with nothing reaching
            // the inbox.
            Assert.False(SendMail.SendInternalMailSync("ops@example.test", subject, "<p>x</p>", "bad.txt", "not base64!").Result);
            Assert.Empty(mail.Received(subject));
        }

        // With ConnectMailKitOverTLS set, a server that offers no STARTTLS fails the SMTP send (sync and async)
        // instead of getting the mail in plain text.
        [Fact]
        public async Task TlsSettingNeedsStartTls()
        {
            string subject = Unique("No STARTTLS");
            // Reflection reaches Settings' private static Configuration to change
            // ConnectMailKitOverTLS in memory without rewriting the file.
            System.Configuration.KeyValueConfigurationElement tls = ((System.Configuration.Configuration)typeof(Settings).GetField("config", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).AppSettings.Settings["ConnectMailKitOverTLS"];
            tls.Value = "1";
            try
            {
                Assert.False(SendMail.SendInternalMailSync("ops@example.test", subject, "<p>x</p>").Result);
                Assert.False((await SendMail.SendInternalMail("ops@example.test", subject, "<p>x</p>")).Result);
            }
            finally
            {
                // Reset in finally so later tests send without TLS even when an assertion fails.
                tls.Value = "0";
            }
            // aiosmtpd offers no STARTTLS, so neither call may deliver anything.
            Assert.Empty(mail.Received(subject));
        }

        // 002's MailSender: a failed send leaves its attachment file closed.
        [Fact]
        public void MiberexMailSenderClosesTheAttachmentOfAFailedSend()
        {
            string file = Path.GetTempFileName();
            // The send is expected to fail; the real check is that the attachment file is released
            // afterwards.
            Assert.False(new Miberex.MailSender("a@example.test", new[] { "b@example.test" }, "s", "<p>x</p>", "127.0.0.1", "", "", new[] { file }).SendMail());
            // Opening with FileShare.None throws if MailSender still holds a handle on the file,
            // so getting past this line proves it was closed.
            new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            File.Delete(file);
        }

        static string ReadShared(string path)
        {
            // FileShare.ReadWrite lets the log be read while log4net may still have it open for
            // writing.
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }

        // Log: log4net configured from Helpers.dll.config writes errors and text lines to Helpers.log.
        [Fact]
        public void LogWritesThroughTheConfigFile()
        {
            string error = Unique("log error"), line = Unique("log line");
            Log.LogError(new InvalidOperationException(error));
            Log.LogError(line);

            // Helpers.log sits beside the test binaries, as the config file tells log4net.
            string log = ReadShared(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Helpers.log"));
            Assert.Contains("ERROR Helpers.Log - System.InvalidOperationException: " + error, log);
            // A string passed to LogError is written at INFO level, prefixed with the calling
            // method's name.
            Assert.Contains("INFO  Helpers.Log - " + nameof(LogWritesThroughTheConfigFile) + " " + line, log);
        }

        // Log_ManualConfig: log4net set up in code, writing under C:\AppLogs\SendMailService (mapped by MONO_IOMAP).
        [Fact]
        public void LogManualConfigWritesItsRollingFile()
        {
            string line = Unique("manual line"), error = Unique("manual error");
            Log_ManualConfig log = new Log_ManualConfig();
            log.WriteLog(line);
            log.LogError(new ArgumentException(error));

            // On Linux the Windows-style path is not rooted, so it is joined under BaseDirectory;
            // the file name carries today's date as dd-MM-yyyy.
            string text = ReadShared(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Format("C:\\AppLogs\\SendMailService\\SendMailService_{0:dd-MM-yyyy}.log", DateTime.Now)));
            Assert.Contains("INFO ->> Method name:" + nameof(LogManualConfigWritesItsRollingFile) + ", message:" + line, text);
            // The exception goes in at ERROR level with its type and message.
            Assert.Contains("ERROR->> System.ArgumentException: " + error, text);
        }
    }
}
