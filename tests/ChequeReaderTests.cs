/*
 * Drives Main's cheque-reader path from the serial line to the cheque fields. WithReader edits
 * LocalParams.xml in the prepare callback and starts the Python reader script there, waiting for
 * its ready line. Once Main runs, it starts a background poller that calls Main's private
 * port_DataReceived whenever the open port has bytes waiting. The test body runs only after Main
 * has opened its port, and writes swipes to the script's standard input. Afterwards the poller is
 * stopped before Main's port is closed, and the script is ended last by closing its input.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static Miberex.Tests.MainHarness;

namespace Miberex.Tests
{
    /// <summary>
    /// J19: a cheque swiped on the serial reader (stubs/ChequeReader/reader.py on COM3 in the
    /// working folder) fills Main's cheque fields. The tests run under LD_PRELOAD of serialline.so
    /// (tests/run.sh). Mono 6.8 never raises SerialPort.DataReceived, so a background thread
    /// raises it as .NET's event thread does: when Main's open port has bytes waiting.
    /// </summary>
    [Collection("Working folder")]
    public class ChequeReaderTests
    {
        /// <summary>
        /// Runs body against a Main whose cheque reader is the given type and whose port is fed by
        /// the reader script; the script's input stream is handed to body as the way to swipe.
        /// </summary>
        static void WithReader(string readerType, Action<Miberex.Main, StreamWriter> body)
        {
            // Stays null until the prepare callback starts the script, so the outer finally only
            // shuts down a process that was really started.
            Process reader = null;
            try
            {
                OnUiThread(main =>
                {
                    // Shared between the UI thread and the poller: the finally sets it and the
                    // poller's loop reads it on each pass.
                    bool stop = false;
                    Thread events = new Thread(() =>
                    {
                        while (!stop)
                        {
                            try
                            {
                                // The port is read afresh on every pass, because Main may not have
                                // opened it yet or may replace it.
                                SerialPort port = GetField<SerialPort>(main, "port");
                                // The event is raised only for an open port with data, with null
                                // event args, as the handler is called here.
                                if (port != null && port.IsOpen && port.BytesToRead > 0)
                                    Call(main, "port_DataReceived", port, null);
                            }
                            catch (Exception) { }
                            // The 20 ms pause keeps the poll from spinning; a swipe's bytes are
                            // picked up within about one pause.
                            Thread.Sleep(20);
                        }
                    }) { IsBackground = true };
                    events.Start();
                    try
                    {
                        WaitFor(() => { SerialPort port = GetField<SerialPort>(main, "port"); return port != null && port.IsOpen; },
                            "Main to open the cheque reader's port COM3 (is serialline.so in LD_PRELOAD, as tests/run.sh sets it?)", 20);
                        // reader was assigned by the prepare callback, which has run by now, so
                        // its input is live.
                        body(main, reader.StandardInput);
                    }
                    finally
                    {
                        // The poller is stopped and awaited before CloseComPort, so it cannot call
                        // the handler on a port that is being closed.
                        stop = true;
                        WaitFor(() => !events.IsAlive, "the event thread to end");
                        Call(main, "CloseComPort");
                    }
                }, folder =>
                {
                    XmlDocument localParams = new XmlDocument();
                    localParams.Load(Path.Combine(folder, "LocalParams.xml"));
                    // Reader number 3 matches the 3 passed to the script below, so Main and the
                    // script meet on COM3.
                    localParams.DocumentElement["CheckReader"].InnerText = "3";
                    localParams.DocumentElement["CheckReaderType"].InnerText = readerType;
                    // No service answers, so the start-up parameter update (which reopens the
                    // port) fails and leaves the port and the message to the swipe.
                    localParams.DocumentElement["WebServiceUrl"].InnerText = "http://127.0.0.1:1/service.asmx";
                    localParams.Save(Path.Combine(folder, "LocalParams.xml"));
                    // The script gets the working folder and the reader number; its input and
                    // output are redirected so the test can swipe and read its ready line.
                    reader = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(RepoFolder, "stubs/ChequeReader/reader.py") + "\" \"" + folder + "\" 3")
                    { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
                    // Blocks until the script reports ready, so Main never opens its port before
                    // the reader is listening.
                    Assert.StartsWith("ready", reader.StandardOutput.ReadLine());
                });
            }
            finally
            {
                if (reader != null)
                {
                    // Closing the input is the only end signal sent to the script; WaitForExit
                    // then waits for the process to end.
                    reader.StandardInput.Close();
                    reader.WaitForExit();
                }
            }
        }

        static string Field(Miberex.Main main, string name)
        {
            // Reads the Text of any of Main's private controls by field name.
            return GetField<Control>(main, name).Text;
        }

        /// <summary>
        /// The five-digit third group splits as branch, cheque type and security digit. For
        /// example, 01245 gives branch 012, type 4 and digit 5, and 98776 gives 987, 7 and 6. The
        /// rows with a trailing number expect the same fields as their whole-swipe rows.
        /// </summary>
        [Theory]
        [InlineData("Verifone", "verifone 1234567 12 01245 123456789", "1234567", "12", "012", "123456789", "4", "5")]
        [InlineData("Magtek", "magtek 7654321 31 98776 12345", "7654321", "31", "987", "12345", "7", "6")]
        // Swipes that reach the port in two pieces, the first cut inside the account.
        [InlineData("Verifone", "verifone 12345678 12 01245 123456789 26", "12345678", "12", "012", "123456789", "4", "5")]
        [InlineData("Magtek", "magtek 7654321 31 98776 12345 20", "7654321", "31", "987", "12345", "7", "6")]
        public void SwipedChequeFillsTheChequeFields(string readerType, string swipe, string cheque, string bank, string branch, string account, string checkType, string securityDigit)
        {
            WithReader(readerType, (main, reader) =>
            {
                reader.WriteLine(swipe);
                reader.Flush();
                // _isSwiped is awaited first, and the fields are compared only after it is true.
                WaitFor(() => GetField<bool>(main, "_isSwiped"), "the swiped cheque", 20);
                Assert.Equal(new[] { cheque, bank, branch, account },
                    new[] { Field(main, "txtCheckNumber"), Field(main, "txtBankNumber"), Field(main, "txtBranchNumber"), Field(main, "txtAccount") });
                Assert.Equal(checkType, GetField<string>(main, "_checkType"));
                Assert.Equal(securityDigit, GetField<string>(main, "_securityDigit"));
            });
        }

        [Fact]
        public void MisreadChequeLeavesTheFieldsAndShowsTheFailure()
        {
            WithReader("Verifone", (main, reader) =>
            {
                string[] names = { "txtCheckNumber", "txtBankNumber", "txtBranchNumber", "txtAccount" };
                string[] before = Array.ConvertAll(names, n => Field(main, n));
                string failure = GlobalObject.GetInstance().lang.GetString("errorgettingdata");
                // The '?' inside the third group makes the swipe unreadable.
                reader.WriteLine("verifone 1234567 12 012?5 123456789");
                reader.Flush();
                // The failure text is looked up in the current language, so the wait holds in any
                // UI language.
                WaitFor(() => Field(main, "lblMessage") == failure, "the failure message", 20);
                // The cheque fields must still hold what they held before the swipe.
                Assert.Equal(before, Array.ConvertAll(names, n => Field(main, n)));
                Assert.False(GetField<bool>(main, "_isSwiped"));
            });
        }
    }
}
