/*
 * Opens each of Main's dialogs by calling its private handler through reflection (Call) on the UI
 * thread that OnUiThread provides. It then reads controls by name. Modal dialogs are driven
 * through WhileModal, which runs a callback against the named form while it is open. Print
 * previews are found among Application.OpenForms by their title and closed before the test ends.
 * Data is seeded through the application's own LastTransaction files, or by editing the settings
 * XML in a prepare callback. With withService, a transaction service answers at ServiceUrl and
 * exposes its state at admin/state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static Miberex.Tests.MainHarness;

namespace Miberex.Tests
{
    /// <summary>
    /// The dialogs Main opens, each reached through Main's own handler. Every test builds Main on
    /// its own STA thread in a fresh working folder holding the shipped settings files (with the
    /// transaction files folder written with '/', as a Linux install sets it).
    /// </summary>
    [Collection("Working folder")]
    public class DialogTests
    {
        /// <summary>
        /// Today's date in fixed day, month, four-digit-year form, so the history folder and file
        /// names are the same under every culture.
        /// </summary>
        static readonly string Day = DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture);

        [Fact]
        public void LastReportPreviewShowsTheChequePurchase()
        {
            OnUiThread(main =>
            {
                LastTransaction lt = new LastTransaction(true);
                // Seeds the last-transaction file with one 1500 purchase split into two cheques of
                // 750 each.
                lt.SaveDataToFile(Purchase("10964000011", 1500, false, "1001", "1002"));

                Call(main, "barLastReport_ItemClick", null, null);

                // Last picks the most recently opened form with that title, in case an earlier
                // preview is still listed.
                Form preview = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Print Preview");
                try
                {
                    Assert.Equal("10964000011", Texts(preview, "xrTableCell17").Single());
                    Assert.Equal(new[] { "1001", "1002" }, Texts(preview, "xrTableCell34"));
                    // Contains is used with group and decimal separators, so the total's
                    // formatting must put 1500 as 1,500.00.
                    Assert.Contains("1,500.00", Texts(preview, "xrTableCell38").Single());
                }
                finally
                {
                    // The preview is closed even when an assertion fails, so no form is left open
                    // for later tests.
                    preview.Close();
                }
            });
        }

        [Fact]
        public void F7ShowsTheLastAuthorizationNumber()
        {
            OnUiThread(main =>
            {
                string shown = null;
                // The number is planted directly in Main's private field, and F7 must show exactly
                // it.
                SetField(main, "_lastTransactionAuthorizationNumber", "10964000011");
                WhileModal(() => Call(main, "Main_KeyDown", main, new KeyEventArgs(Keys.F7)), "LastAUTHNumber",
                    f => shown = f.Controls.Find("txtAuthorizationNumber", true).Single().Text);
                Assert.Equal("10964000011", shown);
            });
        }

        /// <summary>
        /// The file of the chosen day (yesterday, not the default today) is totalled: two
        /// purchases, one cancel (ServiceType 09).
        /// </summary>
        [Fact]
        public void EndDayDialogPreviewsTheChosenDaysFile()
        {
            OnUiThread(main =>
            {
                // Yesterday's file is used, so the test fails if the dialog totals the default day
                // instead of the chosen one.
                DateTime day = DateTime.Today.AddDays(-1);
                string fileName = day.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ".xml";
                LastTransaction lt = new LastTransaction();
                DataSet ds = lt.LoadEndDayReportFile(fileName);
                // Values go in column order of the EndDayReport table; the fourth is ServiceType
                // and the sixth the amount. The two type-3 rows (1000 and 500) should total 1500
                // debit over 2, and the type-09 row 200 credit over 1.
                ds.Tables["EndDayReport"].Rows.Add("12", "345", "678901", "3", "01", 1000.0, "2", "123456", "01", "0001", "OK", "10964000011", "");
                ds.Tables["EndDayReport"].Rows.Add("12", "345", "678902", "3", "01", 500.0, "1", "123456", "01", "0002", "OK", "10964000012", "");
                ds.Tables["EndDayReport"].Rows.Add("12", "345", "678901", "09", "01", 200.0, "1", "123456", "01", "0003", "OK", "10964000013", "");
                Assert.True(lt.SaveDataToEndDayReportFile(ds, fileName));

                var totals = new Dictionary<string, string>();
                WhileModal(() => Call(main, "barEndDayReport_ItemClick", null, null), "EndDayReport", f =>
                {
                    ((DateTimePicker)f.Controls.Find("dtpDate", true).Single()).Value = day;
                    Call(f, "btnShow_Click", null, EventArgs.Empty);
                    Form preview = Application.OpenForms.Cast<Form>().Last(p => p.Text == "Print Preview");
                    foreach (string name in new[] { "lblDebit", "lblDebitCount", "lblCredit", "lblCreditCount" })
                        totals[name] = Texts(preview, name).Single();
                    preview.Close();
                });
                Assert.Contains("1,500.00", totals["lblDebit"]);
                Assert.Equal("2", totals["lblDebitCount"]);
                Assert.Contains("200.00", totals["lblCredit"]);
                Assert.Equal("1", totals["lblCreditCount"]);
            });
        }

        [Fact]
        public void HistoryListsTheDaysSavedPurchases()
        {
            OnUiThread(main =>
            {
                // As SaveTransactionToHistory does: the day folder, then one numbered file per purchase.
                Directory.CreateDirectory(Path.Combine("TransFiles", "Transactions_History", Day));
                LastTransaction lt = new LastTransaction(true);
                // The numbered prefixes 00001 and 00002 give the two purchases their order, which
                // the rows checks below expect.
                Assert.True(lt.SaveDataToTransactionsHistory(Purchase("10964000011", 1500, false, "1001"), "Transactions_History\\" + Day + "\\00001_" + Day + ".xml"));
                Assert.True(lt.SaveDataToTransactionsHistory(Purchase("10964000012", 300, true, "2001"), "Transactions_History\\" + Day + "\\00002_" + Day + ".xml"));

                List<string[]> rows = null;
                WhileModal(() => Call(main, "barReportDialog_ItemClick", null, null), "TransactionsHistory", f =>
                {
                    DataGridView grid = (DataGridView)f.Controls.Find("gridPurchases", true).Single();
                    // Each grid row becomes its authorization number and IsCanceled flag as text,
                    // so the flags read "False" and "True".
                    rows = grid.Rows.Cast<DataGridViewRow>()
                        .Select(r => new[] { r.Cells["AuthorizationNumber"].Value.ToString(), r.Cells["IsCanceled"].Value.ToString() }).ToList();
                });
                Assert.Equal(new[] { "10964000011", "False" }, rows[0]);
                Assert.Equal(new[] { "10964000012", "True" }, rows[1]);
                Assert.Equal(2, rows.Count);
            });
        }

        /// <summary>
        /// The password is the retailer's security password: 123456 doubled plus the last digit of
        /// its digit sum (42), "1234561234562". A wrong one keeps the settings hidden; the right
        /// one opens them, and Save writes LocalParams.xml and reloads Main's copy.
        /// </summary>
        [Fact]
        public void LoginRefusesAWrongPasswordAndSavesTheSettingsBehindTheRightOne()
        {
            OnUiThread(main =>
            {
                // Both flags start at the value that fails their assertion, so the test fails if
                // the callback never ran.
                bool openedByWrong = true, openedByRight = false;
                string refusal = null;
                WhileModal(() => Call(main, "configParameters_ItemClick", null, null), "Login", f =>
                {
                    Control settings = f.Controls.Find("pnlSettings", true).Single();
                    // Differs from the right password only in the last digit.
                    f.Controls.Find("txtPassword", true).Single().Text = "1234561234561";
                    Call(f, "btnLogin_Click", null, EventArgs.Empty);
                    // The settings panel's visibility is the sign of whether the login succeeded.
                    openedByWrong = settings.Visible;
                    refusal = f.Controls.Find("lblError", true).Single().Text;
                    f.Controls.Find("txtPassword", true).Single().Text = "1234561234562";
                    Call(f, "btnLogin_Click", null, EventArgs.Empty);
                    openedByRight = settings.Visible;
                    // These settings are changed only after the right password has opened the
                    // panel, and then saved.
                    f.Controls.Find("txtVoucherNumber", true).Single().Text = "0042";
                    f.Controls.Find("txtCashierNumber", true).Single().Text = "07";
                    ((CheckBox)f.Controls.Find("chkSaveReciptInFile", true).Single()).Checked = true;
                    f.Controls.Find("cmbCheckReaderType", true).Single().Text = "Magtek";
                    Call(f, "btnSave_Click", null, EventArgs.Empty);
                });
                Assert.False(openedByWrong);
                Assert.False(string.IsNullOrEmpty(refusal));
                Assert.True(openedByRight);
                // A new LocalParams reads the saved file from disk, which checks what Save wrote;
                // the next check reads Main's own reloaded copy.
                LocalParams saved = new LocalParams();
                Assert.Equal("0042", saved.VoucherNumber);
                Assert.Equal("07", saved.CashierNumber);
                Assert.True(saved.SaveReciptInFile);
                Assert.Equal("Magtek", saved.CheckReaderType);
                Assert.Equal("0042", GetField<LocalParams>(main, "lp").VoucherNumber);
            });
        }

        [Fact]
        public void AboutShowsVersionAndRetailerDetails()
        {
            OnUiThread(main =>
            {
                string text = null;
                WhileModal(() => Call(main, "about_ItemClick", null, null), "About",
                    f => text = string.Join("\n", f.Controls.Cast<Control>().Select(c => c.Text)));
                Assert.Contains(typeof(Miberex.Main).Assembly.GetName().Version.ToString(), text);
                // The retailer number and details come from the settings files in the working
                // folder.
                Assert.Contains("123456", text);
                Assert.Contains("חנות בדיקה", text);
                Assert.Contains("03-5550000", text);
            });
        }

        /// <summary>
        /// J13: choosing English saves it in LocalParams.xml and re-translates the ribbon; J21:
        /// clear screen empties the purchase fields.
        /// </summary>
        [Fact]
        public void LanguageChoiceRetranslatesAndClearScreenEmptiesTheFields()
        {
            OnUiThread(main =>
            {
                try
                {
                    // List index 1 is the entry saved as en-GB, and the ribbon captions must
                    // switch to English.
                    Call(main, "barLanguage_ListItemClick", null, new DevExpress.XtraBars.ListItemClickEventArgs(1));
                    Assert.Equal("en-GB", new LocalParams().Language);
                    Assert.Equal("About", GetField<DevExpress.XtraBars.BarButtonItem>(main, "barAbout").Caption);
                }
                finally
                {
                    // Index 0 is chosen again even on failure, so the rest of this test sees the
                    // default language again.
                    Call(main, "barLanguage_ListItemClick", null, new DevExpress.XtraBars.ListItemClickEventArgs(0));
                }

                Control purchaseSum = main.Controls.Find("txtPurchaseSum", true).Single();
                purchaseSum.Text = "1500";
                // The purchase sum is filled first, so an empty field afterwards shows that clear
                // screen emptied it.
                Call(main, "barClearScreen_ItemClick", null, null);
                Assert.Equal(string.Empty, purchaseSum.Text);
            });
        }

        /// <summary>
        /// J13 on an older LocalParams.xml without CheckReaderType: the save that recreates the file
        /// keeps the service address.
        /// </summary>
        [Fact]
        public void LanguageChoiceOnAnOlderSettingsFileKeepsTheServiceAddress()
        {
            OnUiThread(main =>
            {
                // Choosing a language makes Main save LocalParams.xml; the file was made older by
                // removing CheckReaderType in prepare.
                Call(main, "barLanguage_ListItemClick", null, new DevExpress.XtraBars.ListItemClickEventArgs(0));
                // The service address in the settings file must survive the save that rebuilds the
                // file.
                Assert.Equal("http://127.0.0.1:8731/service.asmx", new LocalParams().WebServiceUrl);
            }, prepare: folder =>
            {
                XmlDocument lp = new XmlDocument();
                lp.Load(Path.Combine(folder, "LocalParams.xml"));
                lp.DocumentElement.RemoveChild(lp.DocumentElement["CheckReaderType"]);
                lp.Save(Path.Combine(folder, "LocalParams.xml"));
            });
        }

        /// <summary>
        /// J20's panel moves: a panel taken from the middle of a row leaves no gap, and one put right
        /// of a panel that is not first in its row lands next to it.
        /// </summary>
        [Fact]
        public void MovedPanelsLeaveNoGapAndSitNextToTheirRelativePanel()
        {
            OnUiThread(main =>
            {
                Control payments = GetField<Control>(main, "pnlNumberOfPayments"), sum = GetField<Control>(main, "pnlCheckSum"),
                    date = GetField<Control>(main, "pnlDate"), combo = GetField<Control>(main, "pnlDateCombo");
                // Taking pnlCheckNumber out of its row must close the gap. If sum.Left were 400
                // and date.Width 120, date.Left must be 280, so date's right edge meets sum.
                Call(main, "MovePanel", GetField<Control>(main, "pnlCheckNumber"), GetField<Control>(main, "pnlPhoneNumber"), enmLocationMove.MoveToLeft);
                Assert.Equal(sum.Left - date.Width, date.Left);
                // After moving combo right of sum, combo's right edge must meet payments' left
                // edge: combo.Left equals payments.Left minus combo.Width.
                Call(main, "MovePanel", combo, sum, enmLocationMove.MoveToRight);
                Assert.Equal(payments.Left - combo.Width, combo.Left);
            });
        }

        /// <summary>
        /// J11: with AllowedCheckChanges 3 the ribbon's update button opens ChangePaymentDetails,
        /// which fetches the payments of a purchase made against the transaction stand-in. A due
        /// date earlier than the payment's is refused with the server's reason; a cheque number typed
        /// in the grid and a later due date are kept on the server.
        /// </summary>
        [Fact]
        public void UpdatePurchaseChangesChequeNumberAndDueDateOnTheServer()
        {
            OnUiThread(main =>
            {
                // Due dates are always in the future: the first 10 days ahead, the second one
                // month after it.
                DateTime first = DateTime.Today.AddDays(10), second = first.AddMonths(1);
                // The purchase is made straight through the service proxy with the retailer's
                // password: 30000 in two payments of 15000, cheques 1001 and 1002.
                string result = new SydaTix.proxy.Service { Url = ServiceUrl }.ProcessTransactionXml("1234561234562",
                    "<ProcessCheck><ErnMId>123456</ErnMId><BankNumber>12</BankNumber><BranchNumber>345</BranchNumber>"
                    + "<AccountNumber>678901</AccountNumber><ServiceId>3</ServiceId><TransactionType>01</TransactionType>"
                    + "<TotalSum>30000</TotalSum><NumberOfPayments>2</NumberOfPayments><CheckNumber>1001</CheckNumber>"
                    + "<DueDate>" + first.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + "</DueDate><CheckSum>15000</CheckSum><Payments><Payment>"
                    + "<PaymentNumber>2</PaymentNumber><CheckNumber>1002</CheckNumber><DueDate>" + second.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
                    + "</DueDate><CheckSum>15000</CheckSum></Payment></Payments></ProcessCheck>");
                XmlDocument answer = new XmlDocument();
                answer.LoadXml(result);
                Assert.Equal("AUTH", answer.SelectSingleNode("//ResponseCode").InnerText);
                string number = answer.SelectSingleNode("//AuthorizationNumber").InnerText;

                // The update button is enabled only because prepare set AllowedCheckChanges to 3.
                Assert.True(GetField<DevExpress.XtraBars.BarButtonItem>(main, "btnUpdatePurchase").Enabled);
                int shown = 0;
                string refusal = null, done = null;
                WhileModal(() => Call(main, "btnUpdatePurchase_ItemClick", null, null), "ChangePaymentDetails", f =>
                {
                    f.Controls.Find("txtAuthorizationNumber", true).Single().Text = number;
                    Call(f, "btnGetDetails_Click", null, EventArgs.Empty);
                    DataGridView grid = (DataGridView)f.Controls.Find("gridPayments", true).Single();
                    shown = grid.Rows.Count;
                    // Row 1 of the dialog's table is the second payment, the one with cheque 1002.
                    DataRow payment = GetField<DataTable>(f, "_payments").Rows[1];
                    Assert.Equal(1002, Convert.ToInt32(payment["Check_Number"]));
                    // One day before the payment's current due date, which the server must refuse
                    // with its reason in lblMessage.
                    payment["Due_Date"] = second.AddDays(-1);
                    Call(f, "btnUpdate_Click", null, EventArgs.Empty);
                    refusal = f.Controls.Find("lblMessage", true).Single().Text;
                    // The new cheque number goes in through the grid's editing control, as a clerk
                    // types it, not into the DataRow.
                    grid.CurrentCell = grid.Rows[1].Cells["Check_Number"];
                    Assert.True(grid.BeginEdit(true));
                    grid.EditingControl.Text = "2002";
                    // Five days after the original due date; together with the typed cheque 2002
                    // this update must succeed.
                    payment["Due_Date"] = second.AddDays(5);
                    Call(f, "btnUpdate_Click", null, EventArgs.Empty);
                    done = f.Controls.Find("lblMessage", true).Single().Text;
                });
                Assert.Equal(2, shown);
                Assert.Contains("2: new due date is earlier", refusal);
                Assert.Equal(new Language("he-IL").GetString("updatedetailsOK"), done);
                // The service's admin/state text is read as UTF-8 and searched for each payment's
                // stored number, cheque and due date.
                string state = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(ServiceUrl.Replace("service.asmx", "admin/state"));
                // The first payment must be unchanged: cheque 1001 and its first due date.
                Assert.Contains("{\"number\": 1, \"cheque\": 1001, \"due\": \"" + first.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + "\"", state);
                Assert.Contains("{\"number\": 2, \"cheque\": 2002, \"due\": \"" + second.AddDays(5).ToString("ddMMyyyy", CultureInfo.InvariantCulture) + "\"", state);
            }, prepare: folder =>
            {
                XmlDocument ep = new XmlDocument();
                ep.Load(Path.Combine(folder, "ErnParameters.xml"));
                ep.DocumentElement["AllowedCheckChanges"].InnerText = "3";
                ep.Save(Path.Combine(folder, "ErnParameters.xml"));
            }, withService: true);
        }

        /// <summary>
        /// J14: the (hidden) skin menu saves the chosen name in LocalParams.xml, but LocalParams fixes
        /// the skin to FenveRo on every load (GlobalObject.cs, the skin menu hidden in Main.Designer.Ribbon.cs), so
        /// the reload the handler runs, as a restart would, applies FenveRo again.
        /// </summary>
        [Fact]
        public void SkinChoiceIsSavedButTheSkinStaysFenveRo()
        {
            OnUiThread(main =>
            {
                // Another skin is applied first, so a FenveRo skin afterwards can only come from
                // the handler's reload.
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2007 Black");
                // Menu index 4 is the skin saved as Coffee, as the check on the file shows.
                Call(main, "barUIDesigner_ListItemClick", null, new DevExpress.XtraBars.ListItemClickEventArgs(4));
                XmlDocument file = new XmlDocument();
                file.Load("LocalParams.xml");
                Assert.Equal("Coffee", file.DocumentElement["SkinName"].InnerText);
                Assert.Equal("FenveRo", new LocalParams().SkinName);
                Assert.Equal("FenveRo", DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName);
            });
        }

        /// <summary>
        /// J20: with standing orders not allowed, clicking the standing-order toggle shows the
        /// CommercialInfoPopUp telling how to join, and the cheque purchase stays.
        /// </summary>
        [Fact]
        public void SwitchingToANotAllowedPurchaseTypeShowsTheCommercialInfo()
        {
            OnUiThread(main =>
            {
                DevExpress.XtraEditors.CheckButton hok = GetField<DevExpress.XtraEditors.CheckButton>(main, "ckbHokPurchaseType");
                string info = null;
                // OnClick is called by reflection, as a click on the toggle would raise it.
                WhileModal(() => Call(hok, "OnClick", EventArgs.Empty), "CommercialInfoPopUp",
                    f => info = f.Controls.Find("lblInfo", true).Single().Text);
                Assert.Equal(new Language("he-IL").GetString("CommercialInfoHok"), info);
                // The purchase type stays Check after the popup.
                Assert.Equal("Check", main.PurchaseType);
            }, prepare: folder =>
            {
                XmlDocument ep = new XmlDocument();
                ep.Load(Path.Combine(folder, "ErnParameters.xml"));
                // Standing orders are turned off in ErnParameters.xml before Main loads it.
                ep.DocumentElement["AllowedHokTransaction"].InnerText = "0";
                ep.Save(Path.Combine(folder, "ErnParameters.xml"));
            });
        }

        #region Helpers

        /// <summary>
        /// A last-transaction data set (the LastTransaction file's schema) of one cheque purchase
        /// of the given total, split evenly over the given cheque numbers.
        /// </summary>
        static DataSet Purchase(string authorizationNumber, double total, bool canceled, params string[] checkNumbers)
        {
            // The file is loaded only for its tables and columns; both tables are cleared, so the
            // data set holds just this purchase.
            DataSet ds = new LastTransaction(true).LoadFile();
            ds.Tables["LastTransaction"].Clear();
            ds.Tables["Checks"].Clear();
            DataRow last = ds.Tables["LastTransaction"].NewRow();
            last["BankNumber"] = "12";
            last["BranchNumber"] = "345";
            last["AccountNumber"] = "678901";
            last["ServiceType"] = "3";
            last["TransactionType"] = "01";
            last["TotalAmount"] = total;
            // Each cheque gets an equal share: 1500 over two cheques is 750.
            last["FirstCheckAmount"] = total / checkNumbers.Length;
            last["NumberOfPayments"] = checkNumbers.Length.ToString();
            last["RetailerID"] = "123456";
            last["TransResult"] = "OK";
            last["AuthorizationNumber"] = authorizationNumber;
            // The invariant culture keeps the date text the same on every system.
            last["TransactionDate"] = DateTime.Now.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
            last["IsAUTHTypedManually"] = false;
            last["IsCanceled"] = canceled;
            last["IdentityNumber"] = "123456782";
            last["PurchaseType"] = "Check";
            ds.Tables["LastTransaction"].Rows.Add(last);
            for (int i = 0; i < checkNumbers.Length; i++)
                ds.Tables["Checks"].Rows.Add((i + 1).ToString(), DateTime.Today.AddMonths(i), checkNumbers[i], total / checkNumbers.Length, "1111");
            return ds;
        }

        #endregion
    }
}
