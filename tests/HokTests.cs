/*
 * Drives standing-order purchases through Main as a clerk would. Type focuses each named field,
 * sets its text or picks the exact list item, then tabs on so the field's leave and validation
 * handlers run. ChooseHok flips the standing-order toggle and Press clicks send. DeclineReport
 * sets a UI timer that answers the purchase report box with No and gives back a check the test
 * waits on. The AllowedHokClearing retailer parameter decides whether the toggle gives Hok or
 * HokClearing. Results are checked in the service's admin state and in
 * TransFiles/LastTransaction_root.xml.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static Miberex.Tests.MainHarness;

namespace Miberex.Tests
{
    /// <summary>
    /// Standing-order purchases from the main window against the transaction stand-in (J2-J4):
    /// the clerk picks the standing-order type, types the customer and presses send.
    /// </summary>
    [Collection("Working folder")]
    public class HokTests
    {
        /// <summary>Types into the named fields as a clerk does: focus, text, then Tab on.</summary>
        internal static void Type(Main main, params string[] nameAndText)
        {
            // nameAndText alternates field name and text; each pair is handled in order, so later
            // fields see earlier ones already left.
            for (int i = 0; i < nameAndText.Length; i += 2)
            {
                Control field = GetField<Control>(main, nameAndText[i]);
                field.Focus();
                // A drop-down-only list is set by exact item index; FindStringExact gives -1 for a
                // missing item, which leaves nothing selected.
                if (field is ComboBox && ((ComboBox)field).DropDownStyle == ComboBoxStyle.DropDownList)
                    ((ComboBox)field).SelectedIndex = ((ComboBox)field).FindStringExact(nameAndText[i + 1]);
                else
                    field.Text = nameAndText[i + 1];
                // Moves forward over tab stops, into nested controls, wrapping at the end, which
                // raises the field's Leave as a Tab key would.
                main.SelectNextControl(field, true, true, true, true);
            }
        }

        /// <summary>Answers the purchase report question (No) when it shows; the result tells whether it did.</summary>
        internal static Func<bool> DeclineReport()
        {
            bool shown = false;
            // A WinForms timer ticks on the UI thread, so it fires only while that thread's
            // message loop runs.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "MyMessageBox" && f.Visible);
                if (box == null) return;
                // The timer stops at the first visible box, so only one report question is
                // answered per call.
                timer.Stop();
                shown = true;
                // Setting DialogResult on a modal form closes it with that answer.
                box.DialogResult = DialogResult.No;
            };
            timer.Start();
            return () => shown;
        }

        static void Press(Main main) { GetField<Button>(main, "btnSendTransaction").PerformClick(); }

        static void ChooseHok(Main main)
        {
            CheckBox hok = GetField<CheckBox>(main, "ckbHokPurchaseType");
            // Flipping the state raises the toggle's change handling, and two calls bring it back.
            hok.Checked = !hok.Checked;
        }

        /// <summary>
        /// Name and text pairs in typing order: the sum, the bank account and the customer ID.
        /// </summary>
        static readonly string[] Customer = { "txtPurchaseSum", "1200", "txtBankNumber", "12", "txtBranchNumber", "345", "txtAccount", "678901", "txtCustomerID", "123456782" };

        /// <summary>
        /// The customer's phone, name and address fields. City and street are lookup lists picked
        /// by their shown text.
        /// </summary>
        static readonly string[] ClearingCustomer = { "txtPhoneNumberShadow", "0501234567", "txtCustomerFirstName", "ישראל", "txtCustomerLastName", "ישראלי", "lkpCities", "חיפה", "lkpStreets", "הרצל", "txtHouseNumber", "5" };

        /// <summary>
        /// In HokClearing the first send press asks the customer for a signature; the wait ends
        /// when Main shows that the request was sent.
        /// </summary>
        static void RequestSignature(Main main)
        {
            Started(main);
            ChooseHok(main);
            Assert.Equal("HokClearing", main.PurchaseType);
            Type(main, Customer);
            Type(main, ClearingCustomer);
            Press(main);
            WaitFor(() => GetField<Control>(main, "lblMessage").Text == Lang("CustomerSignatureRequestSent"), "the signature request");
        }

        [Fact]
        public void HokPurchaseIsSentAsStandingOrderAndSaved()
        {
            OnUiThread(main =>
            {
                Started(main);
                ChooseHok(main);
                // Hok rather than HokClearing, because prepare switches AllowedHokClearing off for
                // this retailer.
                Assert.Equal("Hok", main.PurchaseType);
                Type(main, Customer);
                Type(main, "txtPhoneNumber", "0501234567");
                Func<bool> reported = DeclineReport();
                Press(main);
                WaitFor(reported, "the approval");

                string state = ServiceState();
                // ServiceId 5 is what the state must show for this purchase; the clearing and
                // cheque tests expect 2 and 3.
                Assert.Contains("\"serviceId\": \"5\"", state);
                Assert.Contains("\"cheque\": 777777701", state);
                var last = new XmlDocument();
                last.Load("TransFiles/LastTransaction_root.xml");
                Assert.Equal("Hok", last.SelectSingleNode("//LastTransaction/PurchaseType").InnerText);
                // The authorization number saved locally must appear in the service state, which
                // ties the file to the server's purchase.
                Assert.Contains("\"" + last.SelectSingleNode("//LastTransaction/AuthorizationNumber").InnerText + "\"", state);
                Assert.Equal("1200", last.SelectSingleNode("//LastTransaction/TotalAmount").InnerText);
            }, prepare: folder => ServiceRetailer(folder, "{\"Parameters\": {\"AllowedHokClearing\": false}}"), withService: true);
        }

        /// <summary>
        /// The first press asks for the signature with the typed customer and the chosen city and
        /// street; a press before the customer signed is refused and sends no purchase.
        /// </summary>
        [Fact]
        public void ClearingFirstAsksForTheSignatureAndRefusesThePurchaseUntilSigned()
        {
            OnUiThread(main =>
            {
                RequestSignature(main);
                string state = ServiceState();
                // The state must hold the phone without its leading zero and the typed sum 1200 as
                // 120000.
                foreach (string field in new[] { "\"Customer_ID\": \"123456782\"", "\"Last_Name\": \"ישראלי\"", "\"City_ID\": \"4000\"", "\"Street_ID\": \"5\"", "\"Phone_Number\": \"501234567\"", "\"Total_Sum\": \"120000\"" })
                    Assert.Contains(field, state);
                // After the request, the send button's caption changes to the purchase-now text.
                Assert.Equal(Lang("PurchaseHokTransactionNow"), GetField<Control>(main, "btnSendTransaction").Text);

                Press(main);
                Assert.Equal(Lang("NoCustomerSignatureFound"), GetField<Control>(main, "lblMessage").Text);
                // An empty purchases map shows the refused press sent no purchase.
                Assert.Contains("\"purchases\": {}", ServiceState());
            }, withService: true);
        }

        [Fact]
        public void ClearingPurchaseIsSentOnceTheCustomerSigned()
        {
            OnUiThread(main =>
            {
                RequestSignature(main);
                // Marks the customer as signed on the service, so the next press can send the
                // purchase.
                new WebClient().UploadString(ServiceUrl.Replace("service.asmx", "admin/sign?customer=123456782"), "");
                Func<bool> reported = DeclineReport();
                Press(main);
                WaitFor(reported, "the approval");

                string state = ServiceState();
                Assert.Contains("\"serviceId\": \"2\"", state);
                var last = new XmlDocument();
                last.Load("TransFiles/LastTransaction_root.xml");
                Assert.Equal("HokClearing", last.SelectSingleNode("//LastTransaction/PurchaseType").InnerText);
                Assert.Contains("\"" + last.SelectSingleNode("//LastTransaction/AuthorizationNumber").InnerText + "\"", state);
            }, withService: true);
        }

        /// <summary>A name of spaces alone is refused before the signature request.</summary>
        [Theory]
        [InlineData("txtCustomerFirstName")]
        [InlineData("txtCustomerLastName")]
        public void BlankNameIsRefused(string field)
        {
            OnUiThread(main =>
            {
                Started(main);
                ChooseHok(main);
                Type(main, Customer);
                Type(main, ClearingCustomer);
                // The name is overwritten with two spaces after the rest of the customer has been
                // typed.
                Type(main, field, "  ");
                Press(main);
                // The blank field must be among the validation provider's invalid controls.
                Assert.Contains(GetField<Control>(main, field), GetField<DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider>(main, "dxValidationProvider1").GetInvalidControls());
                // The send button stays enabled, so the clerk can correct the field and press
                // again.
                Assert.True(GetField<Control>(main, "btnSendTransaction").Enabled);
            }, withService: true);
        }

        /// <summary>Clear screen after a city was chosen clears the rest of the address too.</summary>
        [Fact]
        public void ClearScreenAfterAChosenCityClearsTheAddress()
        {
            OnUiThread(main =>
            {
                Started(main);
                ChooseHok(main);
                Type(main, ClearingCustomer);
                GetField<DevExpress.XtraBars.BarButtonItem>(main, "barClearScreen").PerformClick();
                // The house number was typed after the city, and clear screen must empty it too.
                Assert.Equal("", GetField<Control>(main, "txtHouseNumber").Text);
            }, withService: true);
        }

        /// <summary>
        /// After a signature request, Clear screen and the cheques tab: a good cheque purchase is
        /// sent and approved (the hidden, empty street box no longer fails validation).
        /// </summary>
        [Fact]
        public void ChequePurchaseAfterASignatureRequestIsApproved()
        {
            OnUiThread(main =>
            {
                RequestSignature(main);
                // Clear screen runs before switching to the cheques tab, after the signature
                // request has filled the address fields.
                GetField<DevExpress.XtraBars.BarButtonItem>(main, "barClearScreen").PerformClick();
                CheckBox cheque = GetField<CheckBox>(main, "ckbCheckPurchaseType");
                cheque.Checked = !cheque.Checked;
                Assert.Equal("Check", main.PurchaseType);
                Type(main, Customer);
                Type(main, "txtCheckNumber", "1001", "txtPhoneNumber", "0501234567");
                Func<bool> reported = DeclineReport();
                Press(main);
                WaitFor(reported, "the approval");
                // ServiceId 3 in the state shows the purchase was sent as a cheque purchase.
                Assert.Contains("\"serviceId\": \"3\"", ServiceState());
            }, withService: true);
        }
    }
}
