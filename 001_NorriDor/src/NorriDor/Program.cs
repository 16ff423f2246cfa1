using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace NorriDor
{
    static class Program
    {
        /// <summary>
        /// Started by Miberex with the arguments "Miberex folder" language version-digits: waits for Miberex to end,
        /// replaces its files from the update server named in its LocalParams.xml and starts it again.
        /// </summary>
        static void Main(string[] args)
        {
            string projectPath = args[0] + "\\";
            foreach (Process miberex in Process.GetProcessesByName("Miberex"))
            {
                miberex.WaitForExit();
            }

            XmlDocument localParams = new XmlDocument();
            localParams.Load(projectPath + "LocalParams.xml");
            XmlNode updateServerUrl = localParams.GetElementsByTagName("UpdateServerUrl").Item(0);
            string serverUrl = (updateServerUrl != null ? updateServerUrl.InnerText : "https://updates.example")
                + (localParams.GetElementsByTagName("Environment").Item(0).InnerText.Trim() == "24" ? "/Version_Update" : "/Version_Update_Test");

            UpdaterAutoUpdate autoUpdate = new UpdaterAutoUpdate(serverUrl, "ERNServerDataVersions.txt", projectPath,
                new List<UpdaterFileListObject> { new UpdaterFileListObject("Miberex.zip", "Miberex.exe", true) }, args[2]);
            autoUpdate.UpdateFiles();
            foreach (string file in autoUpdate.GetFilesForRemove() ?? new List<string>())
            {
                File.Delete(projectPath + file);
            }

            Process.Start(Path.Combine(args[0], "Miberex.exe"));
        }
    }
}
