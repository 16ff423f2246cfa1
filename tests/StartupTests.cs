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
        /// The server's parameter update (Main.UpdatesAndPayments.cs) keeps the file's value where the update leaves
        /// one empty.
        /// </summary>
        [Fact]
        public void SaveKeepsTheFilesValueForAnEmptyOne()
        {
            MainHarness.InWorkingFolder(folder =>
            {
                ErnParameters ep = new ErnParameters();
                ep.RetailerParametersXml = new SydaTix.RetailerParametersXml { MaxPayments = "24", HokMaxPayments = "" };
                Assert.True(ep.Save());

                ErnParameters saved = new ErnParameters();
                Assert.Equal(24, saved.GetMaximumPaymentsCount("Check"));
                Assert.Equal(36, saved.GetMaximumPaymentsCount("Hok"));
            });
        }

        /// <summary>
        /// An update that cannot be read is refused and the parameters file stays as it was.
        /// </summary>
        [Fact]
        public void SaveRefusesAnUnreadableUpdate()
        {
            MainHarness.InWorkingFolder(folder =>
            {
                string before = File.ReadAllText(ErnParameters.FileName);
                ErnParameters ep = new ErnParameters();
                ep.Parameters = "<ErnParameters><Name>x</Name>";
                Assert.False(ep.Save());
                Assert.Equal(before, File.ReadAllText(ErnParameters.FileName));
            });
        }
    }
}
