using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Miberex.Tests
{
    /// <summary>
    /// Tests that change the process's working folder run alone.
    /// </summary>
    [CollectionDefinition("Working folder", DisableParallelization = true)]
    public class WorkingFolderCollection
    {
    }

    [Collection("Working folder")]
    public class StartupTests
    {
        static string ExeFolder => Path.GetDirectoryName(typeof(Miberex.Main).Assembly.Location);

        /// <summary>
        /// Runs body with a fresh working folder holding copies of the shipped settings files.
        /// </summary>
        static void InWorkingFolder(Action body)
        {
            string folder = Path.Combine(Path.GetTempPath(), "miberex-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(ExeFolder, "LocalParams.xml"), Path.Combine(folder, "LocalParams.xml"));
            File.Copy(Path.Combine(ExeFolder, "ErnParameters.xml"), Path.Combine(folder, "ErnParameters.xml"));
            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                body();
            }
            finally
            {
                Environment.CurrentDirectory = before;
            }
        }

        /// <summary>
        /// Builds the main window the way Program does, from a copy of the shipped settings files,
        /// and closes the modal intro as soon as it shows.
        /// </summary>
        [Fact]
        public void MainOpensWithPurchaseFieldsAndHebrewTexts()
        {
            MainHarness.OnUiThread(main =>
            {
                Assert.True(main.Enabled);
                Assert.Equal("Miberex - 2.1", main.Text);
                Assert.Equal("123456", main.Controls.Find("lblRetailerID", true).Single().Text);
                Assert.Equal("סכום עסקה", main.Controls.Find("lblPurchaseSum", true).Single().Text);
                Assert.NotNull(main.Controls.Find("txtPurchaseSum", true).SingleOrDefault());
            });
        }

        /// <summary>
        /// The server's parameter update (Main.5.cs): the message's elements and the limits of the
        /// RetailerParameters block are saved; values the update leaves empty keep the file's.
        /// </summary>
        [Fact]
        public void SaveKeepsTheServerParameters()
        {
            InWorkingFolder(() =>
            {
                ErnParameters ep = new ErnParameters();
                ep.RetailerID = "654321";
                ep.Parameters = "<Parameters><Name>שם חדש</Name><ERP>כללי</ERP><AllowedHokClearing>true</AllowedHokClearing></Parameters>";
                ep.RetailerParametersXml = new SydaTix.RetailerParametersXml { MaxPayments = "24", HokMaxPayments = "", LeasingTransactionsLastPaymentPercentage = 40 };
                Assert.True(ep.Save());

                ErnParameters saved = new ErnParameters();
                Assert.Equal("654321", saved.RetailerID);
                Assert.Equal("שם חדש", saved.Name);
                Assert.Equal("כללי", saved.ERP);
                Assert.True(saved.AllowedHokClearing);
                Assert.Equal(24, saved.GetMaximumPaymentsCount("Check"));
                Assert.Equal(36, saved.GetMaximumPaymentsCount("Hok"));
                Assert.Equal(40, saved.UnevenPurchasePercentage);
                Assert.Equal("רחוב הבדיקה 1", saved.Address);
            });
        }

        /// <summary>
        /// An update that cannot be read, or whose retailer id is no number, is refused and the
        /// parameters file stays as it was.
        /// </summary>
        [Theory]
        [InlineData("123456", "<ErnParameters><Name>x</Name>")]
        [InlineData("12a456", "")]
        public void SaveRefusesABadUpdate(string retailerId, string parameters)
        {
            InWorkingFolder(() =>
            {
                string before = File.ReadAllText(ErnParameters.FileName);
                ErnParameters ep = new ErnParameters();
                ep.RetailerID = retailerId;
                ep.Parameters = parameters;
                Assert.False(ep.Save());
                Assert.Equal(before, File.ReadAllText(ErnParameters.FileName));
            });
        }
    }
}
