using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static Miberex.Tests.HokTests;
using static Miberex.Tests.MainHarness;

namespace Miberex.Tests
{
    /// <summary>
    /// The retailer's parameters (J17) and the city and street lists (J18) taken from the
    /// transaction stand-in, at start and from the ribbon.
    /// </summary>
    [Collection("Working folder")]
    public class ParametersTests
    {
        /// <summary>
        /// Reads the text of the root's first child element with this name; an absent name makes
        /// the indexer return null, so the test fails with an exception.
        /// </summary>
        static string Saved(string name)
        {
            var doc = new XmlDocument();
            doc.Load("ErnParameters.xml");
            return doc.DocumentElement[name].InnerText;
        }

        /// <summary>
        /// Counts the rows of the first table in Cities.xml, i.e. the number of cities kept on
        /// disk.
        /// </summary>
        static int SavedCities()
        {
            var cities = new DataSet();
            cities.ReadXml("Cities.xml");
            return cities.Tables[0].Rows.Count;
        }

        /// <summary>
        /// The number of choices in the payments combo box, which is built from the saved maximum,
        /// so 6 saved gives 6 items.
        /// </summary>
        static int PaymentCounts(Main main) { return GetField<ComboBox>(main, "txtNumberOfPayments").Items.Count; }

        [Fact]
        public void StartUpdateSavesTheServersParametersAndTheScreenFollows()
        {
            OnUiThread(main =>
            {
                Assert.Equal(Lang("updatefileOK"), Started(main));
                Assert.Equal("6", Saved("MaximumPaymentsCount"));
                // Expected as 1 even though the prepared answer names only MaxPayments.
                Assert.Equal("1", Saved("AllowedHokClearing"));
                Assert.Equal(6, PaymentCounts(main));
            }, prepare: folder => ServiceRetailer(folder, "{\"RetailerParameters\": {\"MaxPayments\": \"6\"}}"), withService: true);
        }

        /// <summary>The ribbon update, confirmed by the clerk, writes the server's values over a changed file.</summary>
        [Fact]
        public void RibbonUpdateRestoresTheServersParameters()
        {
            OnUiThread(main =>
            {
                Started(main);
                var doc = new XmlDocument();
                doc.Load("ErnParameters.xml");
                // The value is first set to 2 so that the ribbon update's rewrite to 12 can be
                // seen.
                doc.DocumentElement["MaximumPaymentsCount"].InnerText = "2";
                doc.Save("ErnParameters.xml");
                Control message = GetField<Control>(main, "lblMessage");
                // Cleared so the wait below does not match the message left by the start update.
                message.Text = "";

                // The confirmation box is modal and the ribbon handler blocks until it closes, so
                // a 100 ms UI timer looks for the box and answers it.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == Lang("updateparameters") && f.Visible);
                    if (box == null) return;
                    // Stopped before answering so the box is answered only once.
                    timer.Stop();
                    // Setting DialogResult on a modal form closes it; Yes confirms the update.
                    box.DialogResult = DialogResult.Yes;
                };
                timer.Start();
                Call(main, "updateParameters_ItemClick", null, null);
                // Waits for either outcome so a failed update shows as a wrong message rather than
                // a timeout.
                WaitFor(() => message.Text == Lang("updatefileOK") || message.Text == Lang("errorupdatefile"), "the ribbon update");
                Assert.Equal(Lang("updatefileOK"), message.Text);
                Assert.Equal("12", Saved("MaximumPaymentsCount"));
                Assert.Equal(12, PaymentCounts(main));
            }, withService: true);
        }

        /// <summary>
        /// A server that allows no standing orders turns them off in the file, and the Hok button
        /// then only shows the offer instead of switching; a refused update leaves the file as it was.
        /// </summary>
        [Fact]
        public void UpdateThatForbidsHokBlocksItAndARefusedUpdateChangesNothing()
        {
            OnUiThread(main =>
            {
                Assert.Equal(Lang("updatefileOK"), Started(main));
                Assert.Equal("0", Saved("AllowedHokTransaction"));
                CheckBox hok = GetField<CheckBox>(main, "ckbHokPurchaseType");
                // Toggling Hok opens a CommercialInfoPopUp, which the empty callback just closes;
                // the purchase type staying "Check" shows that no switch took place.
                WhileModal(() => hok.Checked = !hok.Checked, "CommercialInfoPopUp", f => { });
                Assert.Equal("Check", main.PurchaseType);
            }, prepare: folder => ServiceRetailer(folder, "{\"Parameters\": {\"AllowedHokTransaction\": false, \"AllowedHokClearing\": false}}"), withService: true);

            // Filled by the prepare callback below, which runs before the second window starts.
            string before = null;
            OnUiThread(main =>
            {
                Assert.Equal(Lang("errorupdatefile"), Started(main));
                Assert.Equal(before, File.ReadAllText("ErnParameters.xml"));
            }, prepare: folder =>
            {
                string file = Path.Combine(folder, "ErnParameters.xml");
                // The test expects this changed retailer number to make the start update fail.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<RetailerID>123456<", "<RetailerID>654321<"));
                // Taken after the edit, so the comparison checks that the failed update wrote
                // nothing.
                before = File.ReadAllText(file);
            }, withService: true);
        }

        /// <summary>
        /// Without the list files the server's cities and streets are saved at start, the clearing
        /// city field offers them and a chosen city narrows the streets to its own.
        /// </summary>
        [Fact]
        public void CityAndStreetListsAreDownloadedAndFillTheClearingFields()
        {
            OnUiThread(main =>
            {
                Started(main);
                Assert.Equal(3, SavedCities());
                // Only the date part is matched, in dd/MM/yyyy with the invariant culture, so the
                // time of the download does not matter.
                Assert.Contains("<Cities_Update_Date>" + DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), File.ReadAllText("LocalParams.xml"));
                CheckBox hok = GetField<CheckBox>(main, "ckbHokPurchaseType");
                // Switching to Hok brings up the clearing fields that hold the city and street
                // lookups.
                hok.Checked = !hok.Checked;
                ComboBox cities = GetField<ComboBox>(main, "lkpCities"), streets = GetField<ComboBox>(main, "lkpStreets");
                Assert.Equal(new[] { "חיפה", "ירושלים", "תל אביב - יפו" }, cities.Items.Cast<object>().Select(cities.GetItemText).ToArray());
                Type(main, "lkpCities", "ירושלים");
                // Only the two streets of the chosen city remain, out of all the streets
                // downloaded.
                Assert.Equal(new[] { "הנביאים", "יפו" }, streets.Items.Cast<object>().Select(streets.GetItemText).ToArray());
            }, withService: true);
        }

        /// <summary>
        /// Lists kept from before are fetched again when the settings hold no update date or one
        /// older than the cities date of the update server's version file, and kept otherwise.
        /// </summary>
        [Theory]
        [InlineData(null, true)]
        [InlineData("01/01/2023 10:00:00", true)]
        [InlineData("01/01/2025 10:00:00", false)]
        public void KeptListsAreFetchedAgainWhenOlderThanTheServersDate(string updated, bool fetched)
        {
            // Declared outside the try so that the finally block can stop the process.
            Process updateServer = null;
            try
            {
                OnUiThread(main =>
                {
                    Started(main);
                    Assert.Equal(fetched ? 3 : 1, SavedCities());
                }, prepare: folder =>
                {
                    var old = new DataTable("Cities");
                    old.Columns.Add("City_ID", typeof(int));
                    old.Columns.Add("City_Name", typeof(string));
                    old.Rows.Add(1, "עיר ישנה");
                    old.WriteXml(Path.Combine(folder, "Cities.xml"), XmlWriteMode.WriteSchema, true);
                    // The same one-row table serves as the streets file, so both lists exist
                    // before the start.
                    File.Copy(Path.Combine(folder, "Cities.xml"), Path.Combine(folder, "Streets.xml"));
                    string url;
                    // Serves the version text that carries the cities date: the theory's 2023 date
                    // is older and leads to a fetch, its 2025 date is newer and the kept lists
                    // stay.
                    updateServer = UpdateTests.StartUpdateServer("20240101;2100;2100;;2100;", typeof(Main).Assembly.Location, "", out url);
                    string file = Path.Combine(folder, "LocalParams.xml");
                    // Points the settings at the local update server and, when a date is given,
                    // adds the cities update date right after it; with null no date is written,
                    // which also forces a fetch.
                    File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "<UpdateServerUrl>.*</UpdateServerUrl>", "<UpdateServerUrl>" + url + "</UpdateServerUrl>"
                        + (updated == null ? "" : "<Cities_Update_Date>" + updated + "</Cities_Update_Date>")));
                }, withService: true);
            }
            finally
            {
                // Killed in finally so that a failing assertion does not leave the server process
                // running.
                if (updateServer != null) updateServer.Kill();
            }
        }
    }
}
