using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Miberex.Tests
{
    /// <summary>
    /// Runs the program's main window as Program does, from a fresh working folder holding copies of
    /// the shipped LocalParams.xml and ErnParameters.xml, optionally against the transaction stand-in
    /// (stubs/TransactionService/service.py) started on a free 127.0.0.1 port.
    /// </summary>
    public static class MainHarness
    {
        public static string ExeFolder => Path.GetDirectoryName(typeof(Miberex.Main).Assembly.Location);

        public static string RepoFolder => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

        /// <summary>The URL of the transaction stand-in of the running test, if it started one.</summary>
        public static string ServiceUrl;

        /// <summary>
        /// Runs body with a freshly built Main on an STA thread whose working folder holds copies
        /// of the shipped settings files. prepare may change the folder's files before Main is
        /// built (and write the stand-in's service/rules.json); withService then starts the
        /// transaction stand-in on the folder's service data and points WebServiceUrl at it. The
        /// modal intro is closed when it shows.
        /// </summary>
        public static void OnUiThread(Action<Miberex.Main> body, Action<string> prepare = null, bool withService = false)
        {
            InWorkingFolder(folder =>
            {
                Process service = null;
                if (prepare != null)
                    prepare(folder);
                if (withService)
                {
                    service = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(RepoFolder, "stubs/TransactionService/service.py") + "\" --port 0 --data \"" + Path.Combine(folder, "service") + "\"")
                    { UseShellExecute = false, RedirectStandardOutput = true });
                    ServiceUrl = service.StandardOutput.ReadLine().Split(' ').Last();
                    XmlDocument localParams = new XmlDocument();
                    localParams.Load(Path.Combine(folder, "LocalParams.xml"));
                    localParams.DocumentElement["WebServiceUrl"].InnerText = ServiceUrl;
                    localParams.Save(Path.Combine(folder, "LocalParams.xml"));
                }
                try
                {
                    typeof(Miberex.Main).GetField("_isFirstTimeLoading", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
                    Exception error = null;
                    Thread ui = new Thread(() =>
                    {
                        Miberex.Main main = null;
                        try
                        {
                            var closer = new System.Windows.Forms.Timer { Interval = 200 };
                            closer.Tick += (s, e) =>
                            {
                                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Name == "Intro").ToList())
                                    f.Close();
                            };
                            closer.Start();
                            main = new Miberex.Main();
                            closer.Stop();
                            body(main);
                        }
                        catch (Exception ex) { error = ex; }
                        finally
                        {
                            if (main != null) main.Hide();
                        }
                    });
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.IsBackground = true;
                    ui.Start();
                    Assert.True(ui.Join(TimeSpan.FromMinutes(3)), "the test did not finish");
                    if (error != null)
                        throw new Exception(error.Message, error);
                }
                finally
                {
                    if (service != null)
                    {
                        service.Kill();
                        service.WaitForExit();
                    }
                }
            });
        }

        /// <summary>
        /// Runs body with a fresh working folder (its argument) holding copies of the shipped
        /// settings files.
        /// </summary>
        public static void InWorkingFolder(Action<string> body)
        {
            string folder = Path.Combine(Path.GetTempPath(), "miberex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(ExeFolder, "LocalParams.xml"), Path.Combine(folder, "LocalParams.xml"));
            File.Copy(Path.Combine(ExeFolder, "ErnParameters.xml"), Path.Combine(folder, "ErnParameters.xml"));
            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                body(folder);
            }
            finally
            {
                Environment.CurrentDirectory = before;
            }
        }

        /// <summary>
        /// Pumps the UI thread's messages (the program's worker threads report back through Invoke)
        /// until done holds; fails after the timeout.
        /// </summary>
        public static void WaitFor(Func<bool> done, string what, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static string Lang(string key) { return GlobalObject.GetInstance().lang.GetString(key); }

        public static string ServiceState() { return new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(ServiceUrl.Replace("service.asmx", "admin/state")); }

        /// <summary>Waits for the parameter update Main starts with, then returns its message.</summary>
        public static string Started(Miberex.Main main)
        {
            Control message = GetField<Control>(main, "lblMessage");
            WaitFor(() => message.Text == Lang("updatefileOK") || message.Text == Lang("errorupdatefile"), "the start-up parameter update");
            return message.Text;
        }

        /// <summary>
        /// Runs open, which shows the modal form named formName; act gets the form while it is
        /// shown, and the form is closed afterwards unless act closed it.
        /// </summary>
        public static void WhileModal(Action open, string formName, Action<Form> act)
        {
            bool shown = false;
            Exception error = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == formName && f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                shown = true;
                try { act(form); }
                catch (Exception ex) { error = ex; }
                if (form.Visible)
                    form.Close();
            };
            timer.Start();
            open();
            timer.Stop();
            if (error != null)
                throw new Exception(error.Message, error);
            Assert.True(shown, formName + " was not shown");
        }

        /// <summary>
        /// Writes the stand-in's rules into folder/service (for a prepare step): its default rules
        /// with the retailer's blocks changed by the JSON object changes, e.g.
        /// {"Parameters": {"AllowedHokClearing": true}, "RetailerParameters": {"HokMaxPayments": "6"}}.
        /// </summary>
        public static void ServiceRetailer(string folder, string changes)
        {
            string script = "import json, os, sys; sys.path.insert(0, sys.argv[1]); import service; r = service.DEFAULT_RULES; "
                + "[r['retailers']['123456'][k].update(v) for k, v in json.loads(sys.argv[3]).items()]; os.makedirs(sys.argv[2], exist_ok=True); "
                + "json.dump(r, open(os.path.join(sys.argv[2], 'rules.json'), 'w', encoding='utf-8'), ensure_ascii=False)";
            var info = new ProcessStartInfo("python3") { UseShellExecute = false };
            info.Arguments = "-c \"" + script + "\" \"" + Path.Combine(RepoFolder, "stubs/TransactionService") + "\" \""
                + Path.Combine(folder, "service") + "\" \"" + changes.Replace("\"", "\\\"") + "\"";
            using (Process p = Process.Start(info))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        public static IEnumerable<string> Texts(Form form, string name)
        {
            return form.Controls.Find(name, true).Select(c => c.Text).ToList();
        }

        public static void Call(object target, string method, params object[] args)
        {
            try
            {
                target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T GetField<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

    }
}
