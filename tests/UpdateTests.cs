/*
 * Runs the update path end to end against a local Python HTTP server, started separately for each
 * test. StartUpdateServer picks a free port and passes the script the version line, the file to
 * serve as Miberex, the updater executable and the names to remove. It then waits until that port
 * accepts connections. The tests drive AutoUpdate and, through the ErnUpdater extern alias, the
 * updater's own classes. They also run Main on a UI thread while a timer answers its dialogs, and
 * they launch ErnUpdater.exe as a separate process. Every test kills the server in finally.
 */
extern alias ErnUpdater;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.CSharp;
using NorriDor;
using Xunit;

namespace Miberex.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so these do not overlap with
    /// others sharing the working folder.
    /// </summary>
    [Collection("Working folder")]
    public class UpdateTests
    {
        // Starts stubs/UpdateServer on a free 127.0.0.1 port; the returned process is the http.server.
        internal static Process StartUpdateServer(string versions, string miberex, string remove, out string url)
        {
            // Binding port 0 lets the OS choose a free port. The listener is stopped at once so
            // the Python server can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string script = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "stubs", "UpdateServer", "update_server.py"));
            // A new folder for each call, so runs never share the server's files.
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Process server = Process.Start(new ProcessStartInfo("python3", string.Format(
                "\"{0}\" --root \"{1}\" --versions \"{2}\" --miberex \"{3}\" --updater \"{4}\" --port {5} --remove {6}",
                script, root, versions, miberex, Path.Combine(bin, "ErnUpdater.exe"), port, remove)) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Both streams are read asynchronously with no handler, so the child never blocks on a
            // full pipe.
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            url = "http://127.0.0.1:" + port;
            // Tries up to 100 times, 100 ms apart (about ten seconds), until a connection
            // succeeds.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); return server; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            // Kills a server that never listened, so it does not outlive the test.
            server.Kill();
            throw new Exception("update server did not start");
        }

        // J15: the check Miberex makes at start (003) and the updater's own check (001), newer and same version.
        [Theory]
        [InlineData("1001", true)]
        [InlineData("1000", false)]
        public void VersionCheckAgainstServedFile(string served, bool newer)
        {
            string url;
            // Fields split by ';'. The first comes back as _CitiesListDateUpdate, the served
            // number fills fields two, three and five, and field four holds the Hok due date.
            Process server = StartUpdateServer("20240101;" + served + ";" + served + ";20200101;" + served + ";", typeof(UpdateTests).Assembly.Location, "", out url);
            try
            {
                // The local version is 1000. A served 1001 counts as newer, while an equal 1000
                // does not.
                AutoUpdate au = new AutoUpdate(url + "/Version_Update", "ERNServerDataVersions.txt", string.Empty,
                    new List<FileListObject> { new FileListObject("Miberex.zip", "Miberex.exe", true) }, "1000");
                string serverVersion;
                Assert.Equal(newer, au.CheckForUpdateVersion(out serverVersion));
                Assert.Equal(served.Insert(1, ".").Insert(3, ".").Insert(5, "."), serverVersion);
                Assert.Equal("20240101", au._CitiesListDateUpdate);
                // Hok due date passed: must update; Check without a due date: update needed, not forced.
                Assert.Equal(new[] { newer, newer, newer, false }, new[] { au.UpdateHokNeeded, au.MustUpdateHokVersion, au.UpdateCheckNeeded, au.MustUpdateCheckVersion });

                UpdaterAutoUpdate updater = new UpdaterAutoUpdate(url + "/Version_Update", "ERNServerDataVersions.txt", string.Empty,
                    new List<UpdaterFileListObject> { new UpdaterFileListObject("Miberex.zip", "Miberex.exe", true) }, "1000");
                // The updater's own class, from the ErnUpdater alias, must reach the same answer
                // from the same file.
                Assert.Equal(newer, updater.CheckForUpdateVersion(out serverVersion));
            }
            finally
            {
                server.Kill();
            }
        }

        // 003 installs a forced file that is not there yet; 001's directory update saves a file under its
        // NameToSave, leaving the one named as on the server, and keeps a local file whose download fails.
        [Fact]
        public void UpdateInstallsNewFilesAndKeepsThoseNotDownloaded()
        {
            // The trailing backslash lets the paths below be built by plain concatenation.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "\\";
            Directory.CreateDirectory(dir + "Version_Update");
            // Local files that must survive: Miberex.zip because the download is saved as
            // Miberex.exe, and Kept.txt because Missing.zip is not served.
            File.WriteAllText(dir + "Version_Update\\Miberex.zip", "other");
            File.WriteAllText(dir + "Version_Update\\Kept.txt", "kept");
            string url;
            // The server serves this test assembly's bytes as Miberex.
            Process server = StartUpdateServer("20240101;1001;1001;;1001;", typeof(UpdateTests).Assembly.Location, "", out url);
            try
            {
                // The forced Miberex.zip entry is absent locally, so it is fetched and saved as
                // Miberex.exe in dir.
                new AutoUpdate(url + "/Version_Update", "ERNServerDataVersions.txt", dir,
                    new List<FileListObject> { new FileListObject("Miberex.zip", "Miberex.exe", true) }, "1000").UpdateFiles();
                // Each entry gives the folder, the name to fetch and the NameToSave, and both
                // entries use Version_Update.
                new UpdaterAutoUpdate(url + "/", "ERNServerDataVersions.txt", dir, new List<ErnUpdater::NorriDor.DirectoryListObject> {
                    new ErnUpdater::NorriDor.DirectoryListObject("Version_Update", "Miberex.zip", "Miberex.exe", true),
                    new ErnUpdater::NorriDor.DirectoryListObject("Version_Update", "Missing.zip", "Kept.txt", true) }, "1000").UpdateDirectoryFiles();

                byte[] served = File.ReadAllBytes(typeof(UpdateTests).Assembly.Location);
                Assert.Equal(served, File.ReadAllBytes(dir + "Miberex.exe"));
                Assert.Equal(served, File.ReadAllBytes(dir + "Version_Update\\Miberex.exe"));
                // Files named as on the server are left with their old contents.
                Assert.Equal(new[] { "other", "kept" }, new[] { File.ReadAllText(dir + "Version_Update\\Miberex.zip"), File.ReadAllText(dir + "Version_Update\\Kept.txt") });
            }
            finally
            {
                server.Kill();
            }
        }

        // J15 through Main: a newer served version (Check minimum due in the past) shows
        // UpdateVersionDemo, then the must-update box, answered No; the same version shows nothing.
        [Theory]
        [InlineData("2101", true)]
        [InlineData("2100", false)]
        public void MainOffersANewerServedVersionAtStart(string served, bool newer)
        {
            string url;
            // Field four is empty here and field six carries the due date, which, by the comment
            // above, is the Check minimum.
            Process server = StartUpdateServer("20240101;" + served + ";" + served + ";;" + served + ";20200101", typeof(UpdateTests).Assembly.Location, "", out url);
            // shown records each dialog's text or name in order. answered stops the timer from
            // handling the same dialog on a later tick.
            var shown = new List<string>();
            var answered = new HashSet<Form>();
            // Fires every 200 ms on a pool thread, first after 200 ms.
            var answerer = new System.Threading.Timer(_ =>
            {
                try
                {
                    // OpenForms can change during enumeration from this thread. The resulting
                    // InvalidOperationException is ignored and the next tick retries.
                    foreach (Form f in Application.OpenForms)
                        if (f.Visible && (f.Name == "UpdateVersionDemo" || f.GetType().Name == "MessageBoxForm") && answered.Add(f))
                        {
                            // Mono's message box keeps its text in msgbox_text.
                            string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f);
                            shown.Add(text ?? f.Name);
                            // Forms are touched only through BeginInvoke on their own thread.
                            // UpdateVersionDemo is closed and the message box is answered No.
                            f.BeginInvoke((Action)(() => { if (text == null) f.Close(); else f.DialogResult = DialogResult.No; }));
                        }
                }
                catch (InvalidOperationException) { }
            }, null, 200, 200);
            try
            {
                // Starts opposite to the expected value, so the assertion fails if the callback
                // never runs.
                bool mustUpdate = !newer;
                // The first callback reads MustUpdateCheckVersion from Main's AU. The second
                // points UpdateServerUrl in the working folder's LocalParams.xml at this server.
                MainHarness.OnUiThread(main => mustUpdate = Miberex.Main.AU.MustUpdateCheckVersion, folder =>
                {
                    XmlDocument localParams = new XmlDocument();
                    localParams.Load(Path.Combine(folder, "LocalParams.xml"));
                    localParams.DocumentElement["UpdateServerUrl"].InnerText = url;
                    localParams.Save(Path.Combine(folder, "LocalParams.xml"));
                });
                Language lang = GlobalObject.GetInstance().lang;
                // The box text is the MustUpdateVersion format filled with the CheckPlus string of
                // the current language.
                Assert.Equal(newer ? new[] { "UpdateVersionDemo", string.Format(lang.GetString("MustUpdateVersion"), lang.GetString("CheckPlus")) } : new string[0], shown);
                Assert.Equal(newer, mustUpdate);
            }
            finally
            {
                // The timer is disposed first, so it stops touching forms before the server goes
                // away.
                answerer.Dispose();
                server.Kill();
            }
        }

        // J16: ErnUpdater.exe, started as Miberex starts it, replaces Miberex.exe with the served one,
        // deletes what FilesToRemove.txt lists and starts the new Miberex.exe.
        [Fact]
        public void UpdaterReplacesMiberexAndStartsIt()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string newMiberex = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".exe");
            // Builds a small executable whose only action is to create started.txt in its own
            // folder. That file shows the updater launched the new Miberex.exe.
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = newMiberex },
                "class P { static void Main() { System.IO.File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + \"started.txt\", \"\"); } }");
            Assert.Empty(built.Errors);
            // Old content to be replaced. Old.dll is the name handed to the server's --remove
            // option.
            File.WriteAllText(Path.Combine(dir, "Miberex.exe"), "old");
            File.WriteAllText(Path.Combine(dir, "Old.dll"), "old");
            string url;
            Process server = StartUpdateServer("20240101;1001;1001;;1001;", newMiberex, "Old.dll", out url);
            try
            {
                // Gives the updater the server URL through the LocalParams.xml in its target
                // folder.
                File.WriteAllText(Path.Combine(dir, "LocalParams.xml"), "<LocalParams><Environment>28</Environment><UpdateServerUrl>" + url + "</UpdateServerUrl></LocalParams>");
                // Arguments in the form Miberex passes them: the install folder, a culture name
                // and the current version 1000.
                Process updater = Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErnUpdater.exe"), "\"" + dir + "\" he-IL 1000");
                // The updater gets up to a minute to finish.
                Assert.True(updater.WaitForExit(60000));

                Assert.Equal(File.ReadAllBytes(newMiberex), File.ReadAllBytes(Path.Combine(dir, "Miberex.exe")));
                Assert.False(File.Exists(Path.Combine(dir, "Old.dll")));
                // The new Miberex.exe runs on its own after the updater exits, so the marker is
                // polled for up to about ten seconds.
                for (int i = 0; i < 100 && !File.Exists(Path.Combine(dir, "started.txt")); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(File.Exists(Path.Combine(dir, "started.txt")));
            }
            finally
            {
                server.Kill();
            }
        }
    }
}
