/*
 * Checks a server-side version file and downloads newer copies of listed files into a local
 * project folder. One of two constructors fixes the mode: a flat file list (FileListObject) or
 * files kept in subdirectories (DirectoryListObject). All downloads go through one shared
 * WebClient with caching turned off. CheckForUpdateVersion reads a semicolon-separated line from
 * the server, fills the public minimum-version fields and flags, and reports whether the server
 * version is higher than AppVersion. UpdateFiles or UpdateDirectoryFiles then replace the local
 * files. Every failure is caught and written to the logger instead of being thrown, so callers
 * only see false, null or an unchanged folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Net;
using RalviRo;
using System.Reflection;

namespace NorriDor
{
    /// <summary>
    /// Holds no lock around its WebClient or files, so one instance should run one check or update
    /// at a time.
    /// </summary>
    public class AutoUpdate
    {
        /// <summary>
        /// Set only by the file-list constructor and null with the other one. In that case
        /// CheckForUpdateVersion returns false, and UpdateFiles throws inside its outer try and
        /// only logs.
        /// </summary>
        List<FileListObject> _fileListObject;
        /// <summary>
        /// Set only by the directory-list constructor. UpdateDirectoryFiles on a file-list instance
        /// hits null here and logs the exception.
        /// </summary>
        List<DirectoryListObject> _DirectoryListObject;
        private string _serverUrl = string.Empty;
        private string _updateFile = string.Empty;
        private string _projectPath = string.Empty;
        /// <summary>
        /// One client serves every request of this instance. WebClient does not allow concurrent
        /// operations on the same object.
        /// </summary>
        WebClient _webClient;
        private string _appVersion;

        public string AppVersion
        {
            get { return _appVersion; }
        }

        /// <summary>
        /// A field initializer, so it already exists when the constructor bodies run and their
        /// catch blocks can log.
        /// </summary>
        RalviRo.Logger _logger = new Logger(Assembly.GetExecutingAssembly().GetName().Name, "C:\\WELTEZO_LOG", true);
        /// <summary>
        /// Raw first field of the server line, copied without parsing.
        /// </summary>
        public string _CitiesListDateUpdate;
        public string _CheckMinimumVersion = String.Empty;
        public string _HokMinimumVersion = String.Empty;
        /// <summary>
        /// MinValue means no due date was given. The Must flags are never raised while the date
        /// stays at this value.
        /// </summary>
        public DateTime _CheckMinimumVersionDueDate = DateTime.MinValue;
        public DateTime _HokMinimumVersionDueDate = DateTime.MinValue;
        /// <summary>
        /// Like the other three flags, this is only ever set to true here, never reset. A second
        /// check on the same instance cannot clear an earlier result.
        /// </summary>
        public bool MustUpdateCheckVersion;
        public bool MustUpdateHokVersion;
        public bool UpdateCheckNeeded;
        public bool UpdateHokNeeded;

        public AutoUpdate(string ServerUrl, string UpdateFile, string ProjectPath, List<FileListObject> FileListObject, string AppVersion)
        {
            try
            {
                _fileListObject = FileListObject;
                _serverUrl = ServerUrl;
                _updateFile = UpdateFile;
                _projectPath = ProjectPath;
                _appVersion = AppVersion;
                _webClient = new WebClient();
                // NoCacheNoStore makes every request go to the server, so a changed version file
                // is seen at once and not served from a local cache.
                System.Net.Cache.RequestCachePolicy noCachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                _webClient.CachePolicy = noCachePolicy;
            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex);
            }
        }
        public AutoUpdate(string ServerUrl, string UpdateFile, string ProjectPath, List<DirectoryListObject> DirectoryListObject, string AppVersion)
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
        /// Expects the server file to hold at least six ';'-separated fields. They are: [0] list
        /// date, [1] server version, [2] Hok minimum, [3] Hok due date, [4] Check minimum, [5]
        /// Check due date. Fewer fields cause an IndexOutOfRangeException, which is logged and
        /// gives false. Fields assigned before that point keep their new values.
        /// </summary>
        public bool CheckForUpdateVersion()
        {
            try
            {
                if (_fileListObject != null)
                {
                    foreach (FileListObject item in _fileListObject)
                    {
                        if (item.ForceUpdate)
                        {
                            // The download sits inside the loop, so it repeats for each
                            // ForceUpdate item until one reports a newer version. With no
                            // ForceUpdate item, nothing is downloaded and the result is false.
                            string[] resultados = _webClient.DownloadString(_serverUrl + "\\" + _updateFile).Split(";".ToCharArray());

                            _CitiesListDateUpdate = resultados[0];

                            _CheckMinimumVersion = resultados[4];
                            _HokMinimumVersion = resultados[2];
                            // An empty date field leaves the due date as it was (MinValue unless
                            // set earlier). A non-empty field that is not in yyyyMMdd form throws
                            // a FormatException and ends the check with false.
                            if (resultados[5] != String.Empty)
                            {
                                _CheckMinimumVersionDueDate = DateTime.ParseExact(resultados[5], "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (resultados[3] != String.Empty)
                            {
                                _HokMinimumVersionDueDate = DateTime.ParseExact(resultados[3], "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (IsNewerVersion(_CheckMinimumVersion, AppVersion))
                            {
                                UpdateCheckNeeded = true;
                                // The update becomes mandatory only once a real due date exists
                                // and has passed. Example: due 20240101 with the current time
                                // later than that sets MustUpdateCheckVersion.
                                if (DateTime.Now > _CheckMinimumVersionDueDate && _CheckMinimumVersionDueDate != DateTime.MinValue)
                                {
                                    MustUpdateCheckVersion = true;
                                }
                            }
                            if (IsNewerVersion(_HokMinimumVersion, AppVersion))
                            {
                                UpdateHokNeeded = true;
                                if (DateTime.Now > _HokMinimumVersionDueDate && _HokMinimumVersionDueDate != DateTime.MinValue)
                                {
                                    MustUpdateHokVersion = true;
                                }
                            }


                            // Returns on the first newer server version. Otherwise the loop goes
                            // on to the next ForceUpdate item.
                            if (IsNewerVersion(resultados[1], AppVersion)) return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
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
                if (_fileListObject != null)
                {
                    foreach (FileListObject item in _fileListObject)
                    {
                        if (item.ForceUpdate)
                        {
                            // Briefly holds the whole raw line before it is replaced by field [1].
                            ServerVersion = _webClient.DownloadString(_serverUrl + "\\" + _updateFile);

                            string[] resultados = ServerVersion.Split(";".ToCharArray());

                            _CitiesListDateUpdate = resultados[0];
                            ServerVersion = resultados[1];

                            ServerVersion = ServerVersion.Insert(1, ".");
                            ServerVersion = ServerVersion.Insert(3, ".");
                            ServerVersion = ServerVersion.Insert(5, ".");

                            {
                                _CheckMinimumVersion = resultados[4];
                                _HokMinimumVersion = resultados[2];
                                if (resultados[5] != String.Empty)
                                {
                                    _CheckMinimumVersionDueDate = DateTime.ParseExact(resultados[5], "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                                }
                                if (resultados[3] != String.Empty)
                                {
                                    _HokMinimumVersionDueDate = DateTime.ParseExact(resultados[3], "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                                }
                                if (IsNewerVersion(_CheckMinimumVersion, AppVersion))
                                {
                                    UpdateCheckNeeded = true;
                                    if (DateTime.Now > _CheckMinimumVersionDueDate && _CheckMinimumVersionDueDate != DateTime.MinValue)
                                    {
                                        MustUpdateCheckVersion = true;
                                    }
                                }
                                if (IsNewerVersion(_HokMinimumVersion, AppVersion))
                                {
                                    UpdateHokNeeded = true;
                                    if (DateTime.Now > _HokMinimumVersionDueDate && _HokMinimumVersionDueDate != DateTime.MinValue)
                                    {
                                        MustUpdateHokVersion = true;
                                    }
                                }
                            }
                            // IsNewerVersion strips the dots again, so the inserted dots only
                            // affect the value returned through the out parameter.
                            if (IsNewerVersion(ServerVersion, AppVersion)) return true;

                        }


                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex);
                return false;
            }
        }
        /// <summary>
        /// For each ForceUpdate item, it renames the local file to "&lt;NameToSave&gt;_old",
        /// downloads the new copy, and then deletes the backup. An item without ForceUpdate is left
        /// alone. Paths are simple concatenation, so _projectPath must end with a separator.
        /// </summary>
        public void UpdateFiles()
        {
            try
            {
                foreach (FileListObject item in _fileListObject)
                {
                    try
                    {
                        if (item.ForceUpdate)
                        {
                            try
                            {
                                // Clears a backup left by an earlier failed run, because File.Move
                                // throws when the destination already exists. A failure here is
                                // logged and the update still goes ahead.
                                if (System.IO.File.Exists(_projectPath + item.NameToSave + "_old"))
                                {
                                    System.IO.File.Delete(_projectPath + item.NameToSave + "_old");
                                }

                            }
                            catch (Exception ex)
                            {
                                _logger.WriteLog(ex);
                            }

                            // The first run on a machine may have no local file yet. In that case
                            // there is no backup, and a failed download has nothing to restore.
                            if (System.IO.File.Exists(_projectPath + item.NameToSave))
                            {
                                System.IO.File.Move(_projectPath + item.NameToSave, _projectPath + item.NameToSave + "_old");
                            }
                            // Waits half a second between releasing the old file name and writing
                            // the new file.
                            Thread.Sleep(500);
                            _webClient.DownloadFile(_serverUrl + "\\" + item.Name, _projectPath + item.NameToSave);
                            // The backup is removed only after DownloadFile has finished without
                            // an exception.
                            if (System.IO.File.Exists(_projectPath + item.NameToSave + "_old"))
                            {
                                System.IO.File.Delete(_projectPath + item.NameToSave + "_old");
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // A failed rename or download lands here. Moving the backup back restores
                        // the previous file. If there was no backup, the Move throws and is only
                        // logged. One item's failure does not stop the loop.
                        _logger.WriteLog(ex);
                        try
                        {
                            System.IO.File.Move(_projectPath + item.NameToSave + "_old", _projectPath + item.NameToSave);
                        }
                        catch (Exception ex2)
                        {
                            _logger.WriteLog(ex2);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex);
            }
        }

        /// <summary>
        /// Makes sure each item's directory exists and downloads into "&lt;NameToSave&gt;_new".
        /// Only after a complete download does it delete the current file and move the new one into
        /// its place. A failed download therefore leaves the current file untouched.
        /// </summary>
        public void UpdateDirectoryFiles()
        {
            try
            {
                foreach (DirectoryListObject item in _DirectoryListObject)
                {
                    try
                    {
                        if (item.ForceUpdate)
                        {
                            if (!System.IO.Directory.Exists(_projectPath + item.DirectoryName))
                            {
                                System.IO.Directory.CreateDirectory(_projectPath + item.DirectoryName);
                            }

                            // The server path mirrors the local one: server URL, DirectoryName,
                            // Name.
                            _webClient.DownloadFile(_serverUrl + "\\" + item.DirectoryName + "\\" + item.Name, _projectPath + item.DirectoryName + "\\" + item.NameToSave + "_new");
                            // File.Delete does nothing when the file is missing, so first-time
                            // installs reach the Move below.
                            System.IO.File.Delete(_projectPath + item.DirectoryName + "\\" + item.NameToSave);
                            System.IO.File.Move(_projectPath + item.DirectoryName + "\\" + item.NameToSave + "_new", _projectPath + item.DirectoryName + "\\" + item.NameToSave);
                        }

                    }
                    catch (Exception ex)
                    {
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
        /// Downloads the server's list of files to remove and returns its lines in order, one entry
        /// per line, blank lines included. Returns an empty list when the checked file is absent,
        /// and null when the download or read fails.
        /// </summary>
        public List<String> GetFilesForRemove()
        {
            try
            {
                // Any earlier local copy is overwritten by this download.
                _webClient.DownloadFile(_serverUrl + "\\" + "FilesToRemove.txt", _projectPath + "FilesToRemove.txt");
                List<String> filesToRemove = new List<String>();
                if (File.Exists(_projectPath + "\\FilesToRemove.txt"))
                {
                    StreamReader sr = File.OpenText(_projectPath + "\\FilesToRemove.txt");
                    string line = null;
                    while ((line = sr.ReadLine()) != null)
                    {
                        filesToRemove.Add(line);
                    }
                    sr.Close();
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
                int vA = Convert.ToInt32(versionA.Replace(".", ""));
                int vB = Convert.ToInt32(VersionB.Replace(".", ""));

                if (vA > vB) return true;
                return false;

            }
            catch (Exception ex)
            {
                _logger.WriteLog(ex, " " + versionA + "::" + VersionB);
                return false;
            }
        }
    }

    /// <summary>
    /// Describes one file to update. Name is the path below the server URL. NameToSave is appended
    /// directly to the project path. ForceUpdate decides whether the file takes part in checks and
    /// updates.
    /// </summary>
    public class FileListObject
    {
        private string _name;
        private string _nameToSave;
        private Boolean _forceUpdate;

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

        public FileListObject(string Name, string NameToSave, Boolean ForceUpdate)
        {
            _name = Name;
            _nameToSave = NameToSave;
            _forceUpdate = ForceUpdate;
        }
    }

    /// <summary>
    /// Same as FileListObject, with a subdirectory that is used both under the server URL and under
    /// the project path.
    /// </summary>
    public class DirectoryListObject
    {
        private string _directoryName;
        private string _name;
        private string _nameToSave;
        private Boolean _forceUpdate;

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

        /// <summary>
        /// Sets the directory through its property and the other members through their fields. Both
        /// ways store the plain value.
        /// </summary>
        public DirectoryListObject(string Directory_Name, string Name, string NameToSave, Boolean ForceUpdate)
        {
            this.DirectoryName = Directory_Name;
            _name = Name;
            _nameToSave = NameToSave;
            _forceUpdate = ForceUpdate;
        }
    }
}
