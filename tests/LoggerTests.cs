/*
 * Tests the RalnoZo Logger's XML, log4net and mail paths, and RalviRo's Logger, against a fresh
 * directory per test and the shared MailStandIns fixture. Each test builds a Logger over dir,
 * writes entries through it, then reads them back with GetLog or finds the delivered message by
 * its subject. Each subject carries a GUID, so the test picks out its own mail from the shared
 * SMTP inbox. xUnit makes a new instance per test, so the constructor and Dispose bracket every
 * test with its own folder. The Mail collection runs these tests one at a time together with
 * MailTests, which use the same fixture.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using MimeKit;
using RalnoZo;
using Xunit;

namespace Miberex.Tests
{
    // 007 RalnoZo: the XML and log4net Logger, and e-mailing through 004 and the WSMAIL proxy (stand-ins: MailStandIns).
    [Collection("Mail")]
    public class LoggerTests : IDisposable
    {
        /// <summary>
        /// Injected because the class belongs to the Mail collection; it owns the running SMTP and
        /// gateway processes and reads their inbox.
        /// </summary>
        readonly MailStandIns mail;
        /// <summary>
        /// A GUID-named folder per test instance, so repeated runs and other tests never see each
        /// other's log files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "miberex-log-" + Guid.NewGuid().ToString("N"));

        public LoggerTests(MailStandIns mail)
        {
            this.mail = mail;
            // Made before any Logger uses it as its root folder; the Logger adds the App subfolder
            // below it.
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Recursive, so the App subfolder, its XML files and any log4net or attachment files
            // written here go too.
            Directory.Delete(dir, true);
        }

        static string Unique(string what)
        {
            // Appends the GUID as 32 hex digits, so a subject or message matches only this test's
            // entry in the shared inbox or log.
            return what + " " + Guid.NewGuid().ToString("N");
        }

        static Exception Thrown(string message)
        {
            // Actually throwing, instead of just constructing, fills in StackTrace, which
            // XmlLogKeepsEveryEntry checks for this method's name.
            try { throw new InvalidOperationException(message); }
            catch (Exception ex) { return ex; }
        }

        // Exceptions and lines go to dir/App/<yyyyMMdd>.xml (daily) or dir/App/App.xml and are read back, every
        // entry kept (under Mono the "\" paths need MONO_IOMAP=all).
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void XmlLogKeepsEveryEntry(bool daily)
        {
            // The third argument chooses the dated daily file or the fixed App.xml; both cases
            // must read back the same three rows.
            Logger logger = new Logger("App", dir, daily);
            logger.WriteLog(Thrown("first failure"), "Pay");
            logger.WriteLog(Thrown("second failure"), "Cancel");
            logger.WriteLine("a line");

            DataTable log = logger.GetLog();
            // Rows come back in write order, with exceptions and plain lines mixed in one table
            // under a shared Message column.
            Assert.Equal(new[] { "first failure", "second failure", "a line" }, log.Rows.Cast<DataRow>().Select(r => (string)r["Message"]));
            Assert.Equal("Pay", log.Rows[0]["Function"]);
            // Row 1 is the second failure; its stack trace names Thrown because the exception
            // really passed through that method.
            Assert.Contains(nameof(Thrown), (string)log.Rows[1]["StackTrace"]);
            // The assertion holds in both modes: asking for today's yyyyMMdd date still returns
            // all three rows when the log is not daily.
            Assert.Equal(3, logger.GetLog(DateTime.Now.ToString("yyyyMMdd")).Rows.Count);
        }

        // Exceptions, lines and transactions logged at once from several threads all land in the one file.
        [Fact]
        public void ConcurrentWritesKeepEveryRow()
        {
            Logger logger = new Logger("App", dir, false);
            // Thirty iterations split by i % 3: remainders 0, 1 and 2 give ten exceptions, ten
            // lines and ten transactions, all written to the same file at once.
            Parallel.For(0, 30, i =>
            {
                if (i % 3 == 0) logger.WriteLog(Thrown("failure " + i), "Pay");
                else if (i % 3 == 1) logger.WriteLine("line " + i);
                else logger.WriteTransactionLog("request " + i, "answer " + i);
            });
            // Every kind of write counts as one row, so any write lost to a race leaves fewer than
            // 30.
            Assert.Equal(30, logger.GetLog().Rows.Count);
        }

        // WriteLine with details that refer back to themselves logs the message instead of throwing.
        [Fact]
        public void DetailsWithAReferenceLoopAreLogged()
        {
            Logger logger = new Logger("App", dir, false);
            System.Collections.Generic.List<object> details = new System.Collections.Generic.List<object>();
            // The list contains itself, so walking its contents to turn them into text would
            // recurse without end.
            details.Add(details);
            logger.WriteLine(details, "looped details", null);
            // The entry is still written, with the text in a "Message => …" form, so the loop in
            // the details did not stop the call.
            Assert.Contains("Message => looped details", (string)logger.GetLog().Rows[0]["Message"]);
        }

        // DeleteAllLog empties dir/App, where the log files are written.
        [Fact]
        public void DeleteAllLogRemovesTheWrittenLog()
        {
            Logger logger = new Logger("App", dir, true);
            logger.WriteLine("a line");
            logger.DeleteAllLog();
            // With the folder emptied there is no file to read, and GetLog returns null rather
            // than an empty table.
            Assert.Null(logger.GetLog());
        }

        // 003's own logger, daily mode: an exception and a line go to the one file that GetLog reads.
        [Fact]
        public void NorriDorDailyLogKeepsExceptionsAndLines()
        {
            // RalviRo.Logger is a different class from RalnoZo's Logger but takes the same folder
            // name, root and daily flag.
            RalviRo.Logger logger = new RalviRo.Logger("App", dir, true);
            logger.WriteLog(Thrown("update failed"), "Update");
            logger.WriteLine("a line");
            // The exception's message and the plain line come back in write order from the one
            // daily file.
            Assert.Equal(new[] { "update failed", "a line" }, logger.GetLog().Rows.Cast<DataRow>().Select(r => (string)r["Message"]));
        }

        // 003's logger keeps every line that two threads write to the same file at once.
        [Fact]
        public void NorriDorLogKeepsLinesFromTwoThreads()
        {
            RalviRo.Logger logger = new RalviRo.Logger("App", dir, true);
            // Each task writes 50 lines, so two tasks racing on the file must leave exactly 100
            // rows.
            Action write = () => { for (int i = 0; i < 50; i++) logger.WriteLine("a line"); };
            Task.WaitAll(Task.Run(write), Task.Run(write));
            Assert.Equal(100, logger.GetLog().Rows.Count);
        }

        // With a configuration that has a log4net section, exceptions and lines go to log4net, not to the XML file.
        [Fact]
        public void Log4NetModeWritesThroughLog4Net()
        {
            // Both files go under dir, so Dispose removes them with the rest.
            string file = Path.Combine(dir, "app.log"), configFile = Path.Combine(dir, "app.config");
            // The layout prints level, logger name, message and exception, and the logger is named
            // after this class; the assertions below expect the Logger to use its caller's type as
            // the log4net logger and its caller's method name as the message prefix.
            File.WriteAllText(configFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>" +
                "<section name=\"log4net\" type=\"log4net.Config.Log4NetConfigurationSectionHandler, log4net\" /></configSections>" +
                "<log4net><appender name=\"LoggerTests\" type=\"log4net.Appender.FileAppender\"><file value=\"" + file + "\" />" +
                "<layout type=\"log4net.Layout.PatternLayout\"><conversionPattern value=\"%level %logger %message%newline%exception\" /></layout></appender>" +
                "<logger name=\"" + typeof(LoggerTests).FullName + "\"><level value=\"ALL\" /><appender-ref ref=\"LoggerTests\" /></logger></log4net></configuration>");
            // Loads the written file as a Configuration object without touching the test process's
            // own app.config.
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = configFile }, ConfigurationUserLevel.None);

            // Passing a configuration that has a log4net section switches this Logger from XML
            // files to log4net.
            Logger logger = new Logger("App", dir, true, config);
            string error = Unique("failure"), line = Unique("line");
            logger.WriteLog(Thrown(error), "Pay");
            logger.WriteLine(line);

            string text;
            // FileShare.ReadWrite lets the read succeed while the FileAppender may still have the
            // file open for writing.
            using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                text = reader.ReadToEnd();
            }
            Assert.Contains("ERROR " + typeof(LoggerTests).FullName + " " + nameof(Log4NetModeWritesThroughLog4Net), text);
            // The %exception pattern writes the exception type and message after the ERROR line.
            Assert.Contains("System.InvalidOperationException: " + error, text);
            Assert.Contains("INFO " + typeof(LoggerTests).FullName + " " + nameof(Log4NetModeWritesThroughLog4Net) + " " + line, text);
            // In log4net mode no XML file is written, so GetLog finds nothing and returns null.
            Assert.Null(logger.GetLog());
        }

        // SendErrorToMail: the message goes by SMTP to all the given recipients.
        [Fact]
        public void SendErrorToMailDelivers()
        {
            string subject = Unique("Error report");
            Logger logger = new Logger("App", dir, true);

            // One call sends one message to both recipients and returns true only when the send
            // succeeded.
            Assert.True(logger.SendErrorToMail("errors@example.test", new[] { "ops@example.test", "dev@example.test" }, subject, "<p>it broke</p>", "127.0.0.1", "user", "secret"));

            MimeMessage received = mail.Received(subject).Single();
            // The aiosmtpd Mailbox handler records the envelope recipients in X-RcptTo, so both
            // addresses there show a single message reached both.
            Assert.Equal("ops@example.test, dev@example.test", received.Headers["X-RcptTo"]);
            Assert.Contains("<p>it broke</p>", received.HtmlBody);
        }

        // SendErrorToMailAsync: the message goes by SMTP with today's log attached.
        [Fact]
        public async Task SendErrorToMailAsyncAttachesTheLog()
        {
            string subject = Unique("Async report"), failure = Unique("logged failure");
            Logger logger = new Logger("App", dir, true);
            // Writing first creates today's daily file for the async send to attach.
            logger.WriteLog(Thrown(failure), "Pay");

            Assert.True(await logger.SendErrorToMailAsync("errors@example.test", new[] { "ops@example.test" }, subject, "<p>see log</p>", "127.0.0.1", "user", "secret"));

            MimeMessage received = mail.Received(subject).Single();
            MimePart log = (MimePart)received.Attachments.Single();
            // The attachment is the daily log file, named by today's date in yyyyMMdd form with an
            // .xml extension.
            Assert.EndsWith(DateTime.Now.ToString("yyyyMMdd") + ".xml", log.FileName);
            using (MemoryStream data = new MemoryStream())
            {
                // DecodeTo undoes the transfer encoding, so the raw XML can be searched for the
                // logged message.
                log.Content.DecodeTo(data);
                Assert.Contains(failure, Encoding.UTF8.GetString(data.ToArray()));
            }
        }

        // SendExceptionByMail through 004: SendMailMessage by SMTP, SendMailExternal by the SOAP gateway.
        [Fact]
        public void SendExceptionByMailThroughHelpers()
        {
            Logger logger = new Logger("App", dir, true);
            string smtp = Unique("By SMTP"), external = Unique("External");

            Assert.True(logger.SendMailMessage(new[] { "ops@example.test" }, smtp, "<p>internal</p>"));
            // SendMailExternal takes the Logger as an argument and sends through the SOAP gateway,
            // which delivers to the same SMTP inbox.
            Assert.True(new SendExceptionByMail("errors@example.test", new[] { "client@example.test" }, external, "<p>external</p>").SendMailExternal(logger));

            Assert.Contains("<p>internal</p>", mail.Received(smtp).Single().HtmlBody);
            MimeMessage received = mail.Received(external).Single();
            // Only the one address given to SendExceptionByMail appears as the recipient.
            Assert.Equal("client@example.test", received.To.Mailboxes.Single().Address);
            Assert.Contains("<p>external</p>", received.HtmlBody);
        }

        // SendExceptionByMail through the WSMAIL proxy (SOAP 1.1 to the gateway at URLEmailGateway).
        [Fact]
        public void SendExceptionByMailThroughWsmail()
        {
            Logger logger = new Logger("App", dir, true);
            string outMail = Unique("Out mail"), outMessage = Unique("Out message");

            // An empty attachment array is accepted; the send goes through the gateway with no
            // file.
            Assert.True(new SendExceptionByMail("errors@example.test", new[] { "a@example.test", "b@example.test" }, outMail, "<p>out</p>", new string[0]).SendOutMail(logger));
            // An empty sender string still gets the message delivered.
            Assert.True(new SendExceptionByMail("", new[] { "a@example.test" }, outMessage, "<p>message</p>").SendOutMailMessage(logger));

            MimeMessage received = mail.Received(outMail).Single();
            // Both recipients appear in To, in the order they were given.
            Assert.Equal(new[] { "a@example.test", "b@example.test" }, received.To.Mailboxes.Select(m => m.Address));
            Assert.Contains("<p>out</p>", received.HtmlBody);
            Assert.Contains("<p>message</p>", mail.Received(outMessage).Single().HtmlBody);
        }

        // SendOutMail sends an existing attachment file through the gateway.
        [Fact]
        public void SendOutMailCarriesTheAttachment()
        {
            string subject = Unique("Out file"), file = Path.Combine(dir, "report.pdf");
            File.WriteAllText(file, "report text");
            // The file exists before the send, because SendOutMail reads it from disk.
            Assert.True(new SendExceptionByMail("errors@example.test", new[] { "a@example.test" }, subject, "<p>file</p>", new[] { file }).SendOutMail(new Logger("App", dir, true)));

            MimePart attachment = (MimePart)mail.Received(subject).Single().Attachments.Single();
            // Only the file name is carried, not the folder it was read from.
            Assert.Equal("report.pdf", attachment.FileName);
            using (MemoryStream data = new MemoryStream())
            {
                attachment.Content.DecodeTo(data);
                Assert.Equal("report text", Encoding.UTF8.GetString(data.ToArray()));
            }
        }

        // With the mail server down, the Logger's mail methods answer false.
        [Fact]
        public async Task MailServerDownGivesFalse()
        {
            Logger logger = new Logger("App", dir, true);
            logger.WriteLine("something to attach");
            // Disposing the returned object restarts SMTP, so later tests find it running even
            // when an assertion here fails.
            using (mail.SmtpDown())
            {
                // Empty host, user and password; each call below must return false instead of
                // throwing.
                Assert.False(logger.SendErrorToMail("errors@example.test", new[] { "ops@example.test" }, "down", "<p>x</p>", "", "", ""));
                Assert.False(await logger.SendErrorToMailAsync("errors@example.test", new[] { "ops@example.test" }, "down", "<p>x</p>", "", "", ""));
                Assert.False(logger.SendMailMessage(new[] { "ops@example.test" }, "down", "<p>x</p>"));
                Assert.False(new SendExceptionByMail("", new[] { "ops@example.test" }, "down", "<p>x</p>").SendOutMailMessage(logger));
            }
        }
    }
}
