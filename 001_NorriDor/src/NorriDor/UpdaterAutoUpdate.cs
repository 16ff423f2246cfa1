/*
 * Downloads newer copies of application files from a server into a local folder and decides
 * whether an update is due. A caller builds UpdaterAutoUpdate with either a list of
 * UpdaterFileListObject entries or a list of DirectoryListObject entries. Only the matching list
 * is set, so CheckForUpdateVersion and UpdateFiles work on the first kind and UpdateDirectoryFiles
 * works on the second. The version check reads a semicolon-separated text file from the server and
 * compares its version field with the local version through IsNewerVersion. Every method catches
 * its own failures and writes them through UpdaterLogger instead of throwing, so callers see
 * false, null or an unchanged folder.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.IO;
using System.Threading;
using RalnoZo;




namespace NorriDor
{
    /// <summary>
    /// Holds one shared WebClient, the server address and the local target folder. Download paths
    /// are built by plain string concatenation: ServerUrl is joined to names with a backslash,
    /// while ProjectPath is joined with no separator added, so ProjectPath needs its trailing
    /// separator for files to land inside that folder.
    /// </summary>
    public class UpdaterAutoUpdate
    {
        /// <summary>
        /// Set only by the file-list constructor. It is null when the directory-list constructor
        /// was used, and then both CheckForUpdateVersion overloads return false.
        /// </summary>
        List<UpdaterFileListObject> _fileListObject;
        /// <summary>
        /// Set only by the directory-list constructor. UpdateDirectoryFiles walks this list.
        /// </summary>
        List<DirectoryListObject> _DirectoryListObject;
        
        string _serverUrl = string.Empty;
        string _updateFile = string.Empty;
        string _projectPath = string.Empty;
        WebClient _webClient;
        string _appVersion;
        /// <summary>
        /// Holds the first semicolon-separated field of the server's version file, stored by either
        /// CheckForUpdateVersion overload. It stays null until a check has downloaded that file.
        /// </summary>
        public string _CitiesListDateUpdate;
        public string AppVersion
        {
            get { return _appVersion; }
        }

        /// <summary>
        /// Created by the field initializer before any constructor body runs, so the constructors'
        /// catch blocks can already log. Entries go under a folder named after the executing
        /// assembly, with one file per day.
        /// </summary>
        UpdaterLogger _logger = new UpdaterLogger(Assembly.GetExecutingAssembly().GetName().Name, "C:\\WELTEZO_LOG", true);
        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="ServerUrl">Server url where all files are deployed</param>
        /// <param name="FileListObject">List of UpdaterFileListObject classes elements will be used to update the local software</param>
        /// <param name="UpdateFile">File on the server that contains the current version</param>
        public UpdaterAutoUpdate(string ServerUrl,string UpdateFile ,string ProjectPath ,List<UpdaterFileListObject> FileListObject, string AppVersion)
        {
            // Any setup failure is logged and swallowed, which leaves the remaining fields at
            // their defaults; later calls then fail and are logged in turn.
            try
            {
                _fileListObject = FileListObject;
                _serverUrl = ServerUrl;
                _updateFile = UpdateFile;
                _projectPath = ProjectPath;
                _appVersion = AppVersion;
                _webClient = new WebClient();
                // NoCacheNoStore makes every DownloadString and DownloadFile call go to the server
                // and keeps responses out of the cache, so a newly published version file is not
                // masked by a stored copy.
                System.Net.Cache.RequestCachePolicy noCachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                _webClient.CachePolicy = noCachePolicy;
            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex);
            }

        }
        /// <summary>
        /// Performs the same setup as the file-list constructor, but for per-directory entries.
        /// _fileListObject stays null, so this instance can run UpdateDirectoryFiles but its
        /// version checks return false.
        /// </summary>
        public UpdaterAutoUpdate(string ServerUrl, string UpdateFile, string ProjectPath, List<DirectoryListObject> DirectoryListObject, string AppVersion)
        {
            try
            {
                _DirectoryListObject = DirectoryListObject;
                _serverUrl = ServerUrl;
                _updateFile = UpdateFile;
                _projectPath = ProjectPath;
                _appVersion = AppVersion;
                _webClient = new WebClient();
                System.Net.Cache.RequestCachePolicy noCachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                _webClient.CachePolicy = noCachePolicy;
            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex);
            }

        }


        /// <summary>
        /// Check for update version
        /// </summary>
        /// <returns>Returns true if the server version is newer than the local version, otherwise false</returns>
        public bool CheckForUpdateVersion()
        {
            try
            {
                // A null list reports no update.
                if (_fileListObject != null)
                {
                    foreach (var fileListObject in _fileListObject)
                    {
                        string ServerVersion = _webClient.DownloadString(_serverUrl + "\\" + _updateFile);
                        // A text with no semicolon splits into one element, so resultados[1]
                        // throws IndexOutOfRangeException, which the catch turns into false.
                        string[] resultados = ServerVersion.Split(";".ToCharArray());
                        _CitiesListDateUpdate = resultados[0];
                        ServerVersion = resultados[1];
                        _logger.WriteLine("AppVersion:" + AppVersion);
                        _logger.WriteLine("ServerDataVersions:" + ServerVersion);
                        

                        if (IsNewerVersion(ServerVersion, AppVersion))
                        {
                            return true;
                        }
                    }
                }

                return false;
                    
            }
            catch(Exception ex)
            {
                _logger.WriteLog(ex);
                return false;
            }
        }
        public bool CheckForUpdateVersion(out string ServerVersion)
        {
            ServerVersion = "0.0.0.0";
            try
            {
                if(_fileListObject != null)
                {
                    foreach(var fileListObject in _fileListObject)
                    {

                        if (fileListObject.ForceUpdate)
                        {
                            ServerVersion = _webClient.DownloadString(_serverUrl + "\\" + _updateFile);
                            string[] resultados = ServerVersion.Split(";".ToCharArray());
                            _CitiesListDateUpdate = resultados[0];
                            ServerVersion = resultados[1];
                            // Worked example: the field 1234 becomes 1.234, then 1.2.34, then
                            // 1.2.3.4. A field shorter than three characters makes the last Insert
                            // throw ArgumentOutOfRangeException, and the method returns false.
                            ServerVersion = ServerVersion.Insert(1, ".");
                            ServerVersion = ServerVersion.Insert(3, ".");
                            ServerVersion = ServerVersion.Insert(5, ".");

                            if (IsNewerVersion(ServerVersion, AppVersion))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch(Exception ex)
            {
                _logger.WriteLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Update the local software will all the files given into the the local directory.
        /// </summary>
        public void UpdateFiles()
        {
            // For each ForceUpdate entry, the current file is renamed to NameToSave_old, the
            // server file Name is downloaded to NameToSave, and then the backup is removed. If the
            // download throws, the backup is moved back, so the previous file survives a failed
            // download.
            try
            {
                // If the directory-list constructor was used, this list is null, the foreach
                // throws, and the outer catch only logs it.
                foreach (UpdaterFileListObject fileListObject in _fileListObject)
                {
                    try
                    {
                        if (fileListObject.ForceUpdate)
                        {
                            try
                            {
                                // Removes a backup left by an earlier interrupted run, because the
                                // File.Move below throws when its destination already exists.
                                if (File.Exists(_projectPath + fileListObject.NameToSave + "_old"))
                                {
                                    File.Delete(_projectPath + fileListObject.NameToSave + "_old");
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.WriteLog(ex);

                            }
                            
                            if (File.Exists(_projectPath + fileListObject.NameToSave))
                            {
                                File.Move(_projectPath + fileListObject.NameToSave, _projectPath + fileListObject.NameToSave + "_old");
                            }

                            Thread.Sleep(500);

                            try
                            {
                                _webClient.DownloadFile(_serverUrl + "\\" + fileListObject.Name, _projectPath + fileListObject.NameToSave); ;
                            }
                            catch (Exception ex)
                            {
                                _logger.WriteLine("Failed Download File:" + _serverUrl + "\\" + fileListObject.Name);
                                _logger.WriteLog(ex);
                                // Restores the backup. When there was no original file, this Move
                                // throws; the per-entry catch logs it and tries the same Move
                                // again, which is logged as well.
                                File.Move(_projectPath + fileListObject.NameToSave + "_old", _projectPath + fileListObject.NameToSave); 
                            }                            

                            // After a successful download this removes the backup. After a
                            // restored backup the _old file no longer exists, so nothing is
                            // deleted.
                            if (File.Exists(_projectPath + fileListObject.NameToSave + "_old"))
                            {
                                File.Delete(_projectPath + fileListObject.NameToSave + "_old");
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in one entry is logged and the loop continues with the next
                        // entry. The restore attempt here fails and is logged when no backup
                        // exists.
                        _logger.WriteLog(ex);
                        try
                        {
                            File.Move(_projectPath + fileListObject.NameToSave + "_old", _projectPath + fileListObject.NameToSave);
                        }
                        catch (Exception exs)
                        {
                            _logger.WriteLog(exs);
                        }
                       
                        
                    }
                   
                }
            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex);   
            }           
        }
        public void UpdateDirectoryFiles()
        {
            try
            {
                
                foreach (DirectoryListObject fileListObject in _DirectoryListObject)
                {
                    try
                    {
                        // For each flagged entry, the local subfolder is created if needed and the
                        // server file ServerUrl\DirectoryName\Name is downloaded beside the target
                        // as NameToSave_new. The old file is then deleted and the new one is
                        // renamed into place. Because the download happens first, a failed
                        // download throws before the delete and leaves the existing file
                        // untouched.
                        if (fileListObject.ForceUpdate)
                        { 
                            if (!(Directory.Exists(_projectPath + fileListObject.DirectoryName)))
                            {
                                Directory.CreateDirectory(_projectPath  + fileListObject.DirectoryName);
                            }

                            _webClient.DownloadFile(_serverUrl + "\\" + fileListObject.DirectoryName  + "\\"  + fileListObject.Name, _projectPath + fileListObject.DirectoryName + "\\" + fileListObject.NameToSave + "_new"); ;
                            // File.Delete does not throw for a path that does not exist, so the
                            // first install of a file goes straight to the Move.
                            File.Delete(_projectPath + fileListObject.DirectoryName + "\\" + fileListObject.NameToSave);
                            File.Move(_projectPath + fileListObject.DirectoryName + "\\" + fileListObject.NameToSave + "_new", _projectPath + fileListObject.DirectoryName + "\\" + fileListObject.NameToSave);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one entry is logged and the loop moves on to the next.
                        _logger.WriteLog(ex);

                    }   
                }
            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex);
            } 
        }
       
        /// <summary>
        /// Downloads FilesToRemove.txt from the server into the project folder, then returns the
        /// lines of the file at _projectPath plus \FilesToRemove.txt unchanged, one entry per line,
        /// blank lines included. An empty list means that file was not found; null means the
        /// download or the read threw.
        /// </summary>
        public List<string> GetFilesForRemove()
        {
            try
            {
                _webClient.DownloadFile(_serverUrl + "\\FilesToRemove.txt", _projectPath + "FilesToRemove.txt"); 

                List<string> filesToRemove = new List<string>();

                if (File.Exists(_projectPath + "\\FilesToRemove.txt"))
                {
                    StreamReader filesToRemoveReader = File.OpenText(_projectPath + "\\FilesToRemove.txt");

                    string filesToRemoveLine;
                    while ((filesToRemoveLine = filesToRemoveReader.ReadLine()) != null)
                    {
                        filesToRemove.Add(filesToRemoveLine);
                    }
                    filesToRemoveReader.Close();
                }

                return filesToRemove;
            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex);
                return null;
            }            
        }
      


        private bool IsNewerVersion(string versionA, string VersionB)
        {
            try
            {
                int serverAppVersion = Convert.ToInt32(versionA.Replace(".", ""));
                int localAppVersion = Convert.ToInt32(VersionB.Replace(".", ""));

                if (serverAppVersion > localAppVersion)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex," " + versionA +  "::" + VersionB);
                return false;
            }
        }
    }

   
    /// <summary>
    /// List of FileListObject, each item contains the name of the file and the name for save 
    /// and a boolean field that says to the method UpdateFiles if it should update the file or not.
    /// </summary>
    public class UpdaterFileListObject
    {
        private string _name;
        private string _nameToSave;
        private bool _forceUpdate;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string NameToSave
        {
            get { return _nameToSave; }
            set { _nameToSave = value; }
        }
        public bool ForceUpdate
        {
            get { return _forceUpdate; }
            set { _forceUpdate = value; }
        }

        /// <summary>
        /// Name is the file's name under the server URL, and NameToSave is the path appended to
        /// ProjectPath for saving. UpdateFiles and the out overload of CheckForUpdateVersion act
        /// only on entries whose ForceUpdate is true.
        /// </summary>
        public UpdaterFileListObject(string Name, string NameToSave, bool ForceUpdate)
        {
            _name = Name;
            _nameToSave = NameToSave;
            _forceUpdate = ForceUpdate;
        }
    }

    /// <summary>
    /// Carries the same fields as UpdaterFileListObject, plus a DirectoryName. DirectoryName is
    /// placed between the server URL and Name when downloading, and between ProjectPath and
    /// NameToSave when saving.
    /// </summary>
    public class DirectoryListObject
    {
        private string _directoryName;
        private string _name;
        private string _nameToSave;
        private bool _forceUpdate;

        public string DirectoryName
        {
            get { return _directoryName; }
            set { _directoryName = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string NameToSave
        {
            get { return _nameToSave; }
            set { _nameToSave = value; }
        }
        public bool ForceUpdate
        {
            get { return _forceUpdate; }
            set { _forceUpdate = value; }
        }

        public DirectoryListObject(string Directory_Name, string Name, string NameToSave, bool ForceUpdate)
        {
            DirectoryName = Directory_Name;
            _name = Name;
            _nameToSave = NameToSave;
            _forceUpdate = ForceUpdate;
        }
    }

}
