using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static Miberex.Tests.MainHarness;

namespace Miberex.Tests
{
    /// <summary>
    /// J1, J5 and J6 from the main window, typed as a clerk would, against the transaction
    /// stand-in. Its rules: a total above 5000 needs a phone authorization (CALL 3); cheque 1001
    /// of account 12-345-123456 is stolen (DECL 2); a valid number is 11 digits whose last is the
    /// sum of the others mod 10.
    /// </summary>
    [Collection("Working folder")]
    public class PurchaseTests
    {
        static readonly string Day = DateTime.Now.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
        static readonly Language Lang = new Language("he-IL");

        [Fact]
        public void ChequePurchaseIsAuthorizedAndSaved()
        {
            OnUiThread(main =>
            {
                Started(main);
                TypeCheque(main, "150");
                string[] shown = SendUntilReportOffer(main);
                Assert.Equal(Lang.GetString("authorizedpurchase"), shown[0]);
                string number = shown[1];
                Assert.Contains("\"" + number + "\"", ServiceState());

                DataRow last = new LastTransaction(true).LoadFile().Tables["LastTransaction"].Rows[0];
                Assert.Equal(number, last["AuthorizationNumber"]);
                Assert.Equal(150.0, last["TotalAmount"]);
                Assert.Equal(false, last["IsCanceled"]);
                Assert.Equal(new[] { number }, EndDayRows().Select(r => (string)r["AuthorizationNumber"]));
                Assert.Equal(number, History().Tables[0].Rows[0]["AuthorizationNumber"]);
                string receipt = File.ReadAllText(Directory.GetFiles(Path.Combine("TransFiles", "Receipt_History")).Single());
                Assert.Contains("סוג תנועה=01", receipt);
                Assert.Contains("=" + number, receipt);
                Assert.Equal("2", new LocalParams().VoucherNumber);
            }, folder => SetLocalParam(folder, "SaveReciptInFile", "1"), withService: true);
        }

        /// <summary>
        /// J5: above the limit the server answers CALL; the clerk types the number given by
        /// phone, which is checked and saved as typed by hand. A single cheque is approved on the
        /// spot; instalments are sent again with the number, which the server checks and keeps.
        /// </summary>
        [Theory]
        [InlineData("1", false)]
        [InlineData("3", true)]
        public void CallAnswerTakesTheTypedAuthorizationNumber(string payments, bool sent)
        {
            OnUiThread(main =>
            {
                Started(main);
                TypeCheque(main, "6000");
                Field(main, "txtNumberOfPayments").Text = payments;
                Press(main);
                WaitFor(() => Message(main) == Lang.GetString("3"), "the CALL message");
                Field(main, "txtAuthorizationNumber").Text = "12345678905";
                string[] shown = SendUntilReportOffer(main);

                Assert.Equal(new[] { Lang.GetString("authorizedpurchase"), "12345678905" }, shown);
                Assert.Equal(sent, ServiceState().Contains("\"12345678905\""));
                DataRow last = new LastTransaction(true).LoadFile().Tables["LastTransaction"].Rows[0];
                Assert.Equal("12345678905", last["AuthorizationNumber"]);
                Assert.Equal(payments, last["NumberOfPayments"]);
                Assert.Equal(true, last["IsAUTHTypedManually"]);
                Assert.Equal("12345678905", History().Tables[0].Rows[0]["AuthorizationNumber"]);
            }, withService: true);
        }

        /// <summary>
        /// J6: the purchase just made is cancelled by its number; the last-transaction and
        /// history files are marked, and in the end-of-day file the purchase row is marked (type
        /// 09) and a cancel row (service 09) is added.
        /// </summary>
        [Fact]
        public void PurchaseIsCancelledByItsAuthorizationNumber()
        {
            OnUiThread(main =>
            {
                Started(main);
                TypeCheque(main, "150");
                string number = SendUntilReportOffer(main)[1];

                Cancel(main, number);
                WaitFor(() => Message(main) == Lang.GetString("purchaseiscanceld"), "the cancel message", 20);

                Assert.Contains("\"cancelled\": true", ServiceState());
                Assert.Equal(true, History().Tables[0].Rows[0]["IsCanceled"]);
                DataRow[] endDay = EndDayRows();
                Assert.Equal("09", endDay[0]["TransactionType"]);
                DataRow cancel = endDay.Single(r => (string)r["ServiceType"] == "09");
                Assert.Equal(number, cancel["AuthorizationNumber"]);
                Assert.Equal(150.0, cancel["TotalAmount"]);

                // The last-transaction report reads the user's file, now marked cancelled.
                Call(main, "barLastReport_ItemClick", null, null);
                Form preview = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Print Preview");
                try
                {
                    Assert.Equal(Lang.GetString("canceledpurchase"), Texts(preview, "lblCancelPurchase").Single());
                }
                finally
                {
                    preview.Close();
                }
            }, withService: true);
        }

        [Fact]
        public void DeclinedChequeShowsItsReasonAndIsNotSaved()
        {
            OnUiThread(main =>
            {
                Started(main);
                TypeCheque(main, "150");
                Field(main, "txtAccount").Text = "123456";
                Press(main);
                WaitFor(() => Message(main) == Lang.GetString("2"), "the stolen cheque message", 20);
                Assert.Equal("המשך", Field(main, "btnSendTransaction").Tag);
                Assert.False(File.Exists(new LastTransaction(true).FilePath));
            }, withService: true);
        }

        /// <summary>
        /// An empty bank number and an identity number with a wrong check digit are refused by
        /// their rules: the field is marked and nothing reaches the server.
        /// </summary>
        [Theory]
        [InlineData("txtBankNumber", "")]
        [InlineData("txtCustomerID", "123456789")]
        [InlineData("txtPurchaseSum", "12a")]
        public void InvalidFieldIsRefusedBeforeSending(string field, string value)
        {
            OnUiThread(main =>
            {
                Started(main);
                TypeCheque(main, "150");
                Field(main, field).Text = value;
                Press(main);
                Assert.Contains(Field(main, field), GetField<DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider>(main, "dxValidationProvider1").GetInvalidControls());
                Assert.True(Field(main, "btnSendTransaction").Enabled);
                Assert.Contains("\"purchases\": {}", ServiceState());
            }, withService: true);
        }

        /// <summary>Keypad minus moves the due date back a day from the date shown.</summary>
        [Fact]
        public void KeypadMinusStepsTheDueDateBack()
        {
            OnUiThread(main =>
            {
                var date = (DevExpress.XtraEditors.DateEdit)Field(main, "txtDate");
                DateTime shown = date.DateTime.Date;
                Call(main, "txtDate_KeyDown", date, new KeyEventArgs(Keys.Subtract));
                Assert.Equal(shown.AddDays(-1), date.DateTime.Date);
            });
        }

        [Fact]
        public void IllegalTypedAuthorizationNumberIsRefused()
        {
            OnUiThread(main =>
            {
                Started(main);
                TypeCheque(main, "6000");
                Press(main);
                WaitFor(() => Message(main) == Lang.GetString("3"), "the CALL message");
                Field(main, "txtAuthorizationNumber").Text = "12345678901";
                // Were the number taken, the report question would wait for an answer.
                var closer = new Timer { Interval = 100 };
                closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Name == "MyMessageBox").ToList().ForEach(f => f.Close());
                closer.Start();
                Press(main);
                closer.Stop();
                Assert.Equal(Lang.GetString("illegalauthorizationnumber"), Message(main));
                Assert.True(Field(main, "txtAuthorizationNumber").Enabled);
                Assert.False(File.Exists(new LastTransaction(true).FilePath));
            }, withService: true);
        }

        /// <summary>
        /// With DaysForCancelPurchase 0 (the stand-in's parameters) a cancel needs the purchase in
        /// today's history: an unknown number and one already cancelled are refused there. With
        /// the shipped 14 days the cancel is sent; no answer shows a communication error and
        /// frees the button.
        /// </summary>
        [Theory]
        [InlineData("unknown", "errorauthorizationnumbernotfound")]
        [InlineData("cancelled", "canceledpurchaseinpast")]
        [InlineData("no answer", "communicationerror")]
        public void CancelIsRefusedOrReportsNoAnswer(string kind, string message)
        {
            OnUiThread(main =>
            {
                if (kind == "no answer")
                    WaitFor(() => Message(main) == Lang.GetString("errorupdatefile"), "the failed parameters update");
                else
                    Started(main);
                if (kind == "cancelled")
                {
                    DataSet ds = new LastTransaction(true).LoadFile();
                    DataRow row = ds.Tables["LastTransaction"].NewRow();
                    row["AuthorizationNumber"] = "12345678905";
                    row["IsCanceled"] = true;
                    ds.Tables["LastTransaction"].Rows.Add(row);
                    Directory.CreateDirectory(Path.Combine("TransFiles", "Transactions_History", Day));
                    ds.WriteXml(Path.Combine("TransFiles", "Transactions_History", Day, "00001_" + Day + ".xml"), XmlWriteMode.WriteSchema);
                }

                Cancel(main, "12345678905");
                WaitFor(() => Message(main) == Lang.GetString(message), message, 20);
                WaitFor(() => Field(main, "btnSendTransaction").Enabled, "the send button");
            }, folder =>
            {
                if (kind == "no answer")
                    SetLocalParam(folder, "WebServiceUrl", "http://127.0.0.1:" + ClosedPort() + "/service.asmx");
            }, withService: kind != "no answer");
        }

        #region Helpers

        static Control Field(Miberex.Main main, string name) => main.Controls.Find(name, true).Single();

        static string Message(Miberex.Main main) => Field(main, "lblMessage").Text;

        /// <summary>A single cheque dated today, as typed into the purchase fields.</summary>
        static void TypeCheque(Miberex.Main main, string sum)
        {
            Field(main, "txtPurchaseSum").Text = sum;
            Field(main, "txtCheckNumber").Text = "1001";
            Field(main, "txtBankNumber").Text = "12";
            Field(main, "txtBranchNumber").Text = "345";
            Field(main, "txtAccount").Text = "678901";
            Field(main, "txtCustomerID").Text = "123456782";
            Field(main, "txtPhoneNumber").Text = "0521234567";
        }

        /// <summary>Clicks send: the focus moves to the button first, validating the field left.</summary>
        static void Press(Miberex.Main main)
        {
            Button send = (Button)Field(main, "btnSendTransaction");
            send.Focus();
            send.PerformClick();
        }

        static void Cancel(Miberex.Main main, string number)
        {
            GetField<DevExpress.XtraBars.BarButtonItem>(main, "barCancelPurchase").PerformClick();
            Field(main, "txtAuthorizationNumber").Text = number;
            Press(main);
        }

        /// <summary>
        /// Presses send and waits for the "view the report?" question an authorized purchase
        /// asks; returns the message and the authorization number shown then, and answers no.
        /// </summary>
        static string[] SendUntilReportOffer(Miberex.Main main)
        {
            string[] shown = null;
            WhileModal(() =>
            {
                Press(main);
                WaitFor(() => shown != null, "the report question", 20);
            }, "MyMessageBox", f => shown = new[] { Message(main), Field(main, "txtAuthorizationNumber").Text });
            return shown;
        }

        static DataRow[] EndDayRows()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine("TransFiles", "EndDayReports", Day + ".xml"), XmlReadMode.ReadSchema);
            return ds.Tables["EndDayReport"].Rows.Cast<DataRow>().ToArray();
        }

        /// <summary>The day's single history file.</summary>
        static DataSet History()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Directory.GetFiles(Path.Combine("TransFiles", "Transactions_History", Day)).Single(), XmlReadMode.ReadSchema);
            return ds;
        }

        static void SetLocalParam(string folder, string name, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(folder, "LocalParams.xml"));
            doc.DocumentElement[name].InnerText = value;
            doc.Save(Path.Combine(folder, "LocalParams.xml"));
        }

        static int ClosedPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        #endregion
    }
}
