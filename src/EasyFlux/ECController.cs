/*
 * Keeps the open project and its metadata, feeds input files into them, and drives the external
 * processing engines while forwarding their output to observers through obsNotify. A run chains
 * through process Exited events: ExecuteEngineVersion, then versionExited, then ExecuteEngine1,
 * then engine1Exited, then ExecuteEngine2, then engine2Exited, then Cleanup. Cleanup renames
 * outputs and converts CSV results into .dat files. AbortRun, pause and StopEngine act on the
 * engine held in the process field, and the runAborted flag stops the chain at the next exit.
 * projectFile and epINIFile are shared by almost every method and must be loaded, via
 * newProject/loadProject and newIni/loadIni, before files are opened or a run starts. Projects are
 * saved and restored as zip archives.
 */
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.IO.Compression;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Linq;  //required for certain string operations

namespace EasyFlux
{
    /// <summary>
    /// A class that contains all the settings that can be loaded/saved from a file.
    /// </summary>
    public class ECController
    {
        /// <summary>
        /// Access-right flags passed to OpenThread; only SUSPEND_RESUME is requested, by
        /// SuspendProcess and ResumeProcess.
        /// </summary>
        [Flags]
        public enum ThreadAccess : int
        {
            TERMINATE = (0x0001),
            SUSPEND_RESUME = (0x0002),
            GET_CONTEXT = (0x0008),
            SET_CONTEXT = (0x0010),
            SET_INFORMATION = (0x0020),
            QUERY_INFORMATION = (0x0040),
            SET_THREAD_TOKEN = (0x0080),
            IMPERSONATE = (0x0100),
            DIRECT_IMPERSONATION = (0x0200)
        }

        /// <summary>
        /// Returns a thread handle, or IntPtr.Zero when the thread cannot be opened; each handle
        /// obtained is closed with CloseHandle after use.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern IntPtr OpenThread(ThreadAccess dwDesiredAccess, bool bInheritHandle,
           uint dwThreadId);
        [DllImport("kernel32.dll")]
        static extern uint SuspendThread(IntPtr hThread);
        /// <summary>
        /// Returns the thread's suspend count before the call, or -1 on failure; ResumeProcess
        /// loops on this value.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern int ResumeThread(IntPtr hThread);
        [DllImport("kernel32.dll")]
        static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Directory of the running assembly, where the engine executables are looked up.
        /// </summary>
        public string WorkingDirectory;
        public string ENGINE_1_BIN;
        public string ENGINE_2_BIN;
        public string PAUSEP_BIN;

        // Observer-notification messages
        private const int obs_iniChanged        =   1;  // Generate an INI file changed message
        private const int obs_projectChanged    =   2;  // Generate a project file changed message
        private const int obs_dataReceived      =   3;  // Generate a process data received message
        private const int obs_processingComplete=   4;  // Generate a processing complete message
        private const int obs_projectLoaded     =   5;  // Generate a project file loaded message
        private const int obs_promptForMetadata =   6;  // Prompt the user to locate the metadata file

        /// <summary>
        /// Replaced wholesale by newIni/loadIni, while projectFile is replaced by
        /// newProject/loadProject; most methods dereference both without null checks.
        /// </summary>
        public FileMetadata     epINIFile;
        public EPProjectFile    projectFile;
        public RecentProjectList recentProjectList;
        /// <summary>
        /// Handlers receive aEventArgs carrying one of the obs_ codes. Events raised from engine
        /// output and Exited callbacks arrive on background threads, so handlers that touch
        /// controls must marshal to the UI thread.
        /// </summary>
        public event EventHandler<aEventArgs> obsNotify;

        public List<ColumnDescription> columns{ get; set; }

        /// <summary>
        /// Created in the constructor with a back reference to this controller.
        /// </summary>
        public InputFiles                       inputFiles = null; // Store the list of input files
        public bool                             runTimeLag = true;
        public bool                             runMeteo = true;
        public bool                             runPreProcessor = true;
        public bool                             runPlanarfit = true;
        public bool                             runSpecAnalysis = true;
        public bool                             runFluxComputation = true;
        /// <summary>
        /// Mirrored in projectFile.flag1_column: the setter writes the column, and loadProject
        /// reads the flag back as flag1_column != 0.
        /// </summary>
        public bool                             doSonicDiag = true;
        public bool doIRGADiag = true;
        /// <summary>
        /// Set to true by loadIni when the metadata file exists; OpenFile passes its negation to
        /// inputFiles.Add.
        /// </summary>
        public bool                             columnsSelected = false;
        /// <summary>
        /// When true, ExecuteEngine1 empties out_path before starting.
        /// </summary>
        public bool                             removeFiles = false;
        public string                           project_path;

        public MessageLog messageLog = new MessageLog();

        /// <summary>
        /// Holds the current engine 1 or engine 2 process. The version query runs in a separate
        /// local Process, so AbortRun, pause and StopEngine cannot reach it.
        /// </summary>
        Process process = null;

        public bool getDoSonicDiag()
        {
            return doSonicDiag;
        }

        /// <summary>
        /// Turning the flag on points flag1 at the sonic diagnostic column found in the input files
        /// and zeroes its threshold and upper bound. Turning it off stores column 0, which
        /// loadProject reads as off. Both projectFile and inputFiles must exist.
        /// </summary>
        public void setDoSonicDiag(bool value)
        {
            doSonicDiag = value;
            if (doSonicDiag)
            {
                projectFile.flag1_column = inputFiles.col_diag_sonic;
                projectFile.flag1_threshold = 0;
                projectFile.flag1_upper = 0;
            }
            else
                projectFile.flag1_column = 0;
        }

        /// <summary>
        /// Same scheme as setDoSonicDiag, using flag2 and the IRGA diagnostic column.
        /// </summary>
        public void setDoIRGADiag(bool value)
        {
            doIRGADiag = value;
            if (doIRGADiag)
            {
                projectFile.flag2_column = inputFiles.col_diag_irga;
                projectFile.flag2_threshold = 0;
                projectFile.flag2_upper = 0;
            }
            else
                projectFile.flag2_column = 0;
        }

        /// <summary>
        /// SuspendProcess sets this even when no engine is running, but ResumeProcess clears it
        /// only while a live process exists.
        /// </summary>
        public bool enginePaused = false;
        /// <summary>
        /// Set by AbortRun and cleared when a run starts, so an aborted run starts no further engine.
        /// </summary>
        bool runAborted = false;

        public double co2ThresholdLower = 0.0;
        public double co2ThresholdHigher = 34.7;
        public double h2oThresholdLower = 0.0;
        public double h2oThresholdHigher = 2541.6;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ECController()
        {
            // CodeBase is a file URI, so it goes through Uri.LocalPath before the directory name
            // is taken.
            WorkingDirectory = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            ENGINE_1_BIN = "eddypro_rp.exe";
            ENGINE_2_BIN = "eddypro_fcc.exe";
            PAUSEP_BIN = "pausep.exe";

            columns              = new List<ColumnDescription>();
            inputFiles           = new InputFiles(this);
        }

        // Exports files (INI, .easyflux, .inputfiles) to the given path
        public void ExportFiles(string outputPath)
        {
            messageLog.LogMessageToFile("ExportFiles");
            messageLog.LogMessageToFile("epINIFile.writeToFile("+ outputPath + "\\" + Path.GetFileName(projectFile.proj_file));
            // Save out to an ini subdirectory
            Directory.CreateDirectory(outputPath + "\\ini\\");
            // The metadata keeps its current file name and only moves to outputPath\ini.
            string metadataFilename = outputPath + "\\ini\\" + Path.GetFileName(projectFile.proj_file);
            string projectFilename = outputPath + "\\ini\\processing.eddypro";
            
            epINIFile.writeToFile(metadataFilename, true);
            // The project is repointed at the exported metadata after that copy is written and
            // before the project itself is saved, so the saved project refers to the copy.
            projectFile.proj_file = metadataFilename;
            inputFiles.projId = epINIFile.id;
            // The metadata id is handed to the input files first, and the file prototype is built
            // from it; with id 7 the prototype becomes yyyy-mm-dd_HHMM_7.dat.
            inputFiles.WriteFilesNew2(outputPath);
            projectFile.file_prototype = "yyyy-mm-dd_HHMM_" + epINIFile.id + ".dat";
            projectFile.writeToFile(projectFilename, true);
            messageLog.LogMessageToFile("inputFiles.WriteFilenames");
            // Uses projectFile.file_name as it stands, not projectFilename.
            inputFiles.WriteFilenames(projectFile.file_name);
        }

        /// <summary>
        /// Writes copies of the project and metadata into outputPath by temporarily repointing
        /// their file names at the copies. Afterwards the names are set to the two filename
        /// arguments, not to the values they held before the call.
        /// </summary>
        void writeOutCopies(string outputPath, string metadataFilename, string projectFilename)
        {
            string metadataCopy = outputPath + "\\" + Path.GetFileName(projectFile.proj_file);
            string processingFile = outputPath + "\\processing.easyflux";

            projectFile.file_name = processingFile;
            projectFile.proj_file = metadataCopy;
            projectFile.writeToFile(processingFile, true);
            projectFile.file_name = projectFilename;
            projectFile.proj_file = metadataFilename;

            epINIFile.file_name = metadataCopy;
            epINIFile.writeToFile(metadataCopy, true);
            epINIFile.file_name = metadataFilename;
        }

        /// <summary>
        /// Used to save a new easyflux project file.
        /// </summary>
        /// <param name="outputFilename"></param>
        public void saveProject(string outputFilename, bool createIfNeeded = true)
        {
            projectFile.writeToFile(outputFilename,createIfNeeded);
        }
        public void saveMetadata(string outputFilename, bool overwrite = true)
        {
            epINIFile.writeToFile(outputFilename, overwrite);
        }
        public void saveEDPFile(string outputFilename, string projectPath, bool includeDataFiles = false)
        {
            // An existing archive is deleted first, because ZipFile.CreateFromDirectory and
            // ZipArchiveMode.Create both throw when the target exists. With includeDataFiles the
            // whole projectPath tree is zipped; otherwise only the metadata and project files are
            // stored.
            if (includeDataFiles)
            {
                if (File.Exists(outputFilename))
                {
                    File.Delete(outputFilename);
                }
                ZipFile.CreateFromDirectory(projectPath, outputFilename);
            }
            else
            {
                if (File.Exists(outputFilename))
                    File.Delete(outputFilename);

                using (ZipArchive archive = ZipFile.Open(outputFilename, ZipArchiveMode.Create))
                {
                    // Store the metadata in an ini subdirectory
                    string entryName = "ini\\" + Path.GetFileName(epINIFile.file_name);
                    // The metadata goes under an ini\ entry name and the project file sits at the
                    // archive root.
                    archive.CreateEntryFromFile(epINIFile.file_name, entryName);
                    archive.CreateEntryFromFile(projectFile.file_name, Path.GetFileName(projectFile.file_name));
                }
            }
        }

        /// <summary>
        /// Reads the .easyflux file to retrieve the full path of its processing.easyflux entry
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string readEDPFileDirectory(string fileName)
        {
            using (ZipArchive archive = ZipFile.OpenRead(fileName))
            {
                ZipArchiveEntry pfEntry = archive.GetEntry("processing.easyflux");
                string path = "";
                if (pfEntry != null)
                {
                    // Path.GetFullPath resolves the entry name against the process's current
                    // directory, not the archive's location. The method returns an empty string
                    // when the archive has no such entry.
                    path = Path.GetFullPath(pfEntry.FullName);
                }

                return path;
            }
        }

        /// <summary>
        /// Unpacks an easyflux project directory to an output folder
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="directory"></param>
        public void extractEDPFile(string fileName, string directory)
        {
            using (ZipArchive archive = ZipFile.OpenRead(fileName))
            {
                // Uses the overwriting extractor, so files already in directory are replaced.
                zipExtensions.ZipArchiveExtensions.ExtractToDirectory(archive, directory, true);
                }
        }

        public bool ColumnExists(string columnName)
        {
            foreach (ColumnDescription column in this.columns)
            {
                // Matching ignores case, and an empty column list returns false.
                if (String.Compare(columnName, column.columnName, ignoreCase: true) == 0)
                    return true;
            }

            return false;
        }

        public void OpenFile(string filename)
        {
            // InputFiles signals a rejected file by setting interval to -1, so the file is taken
            // back out and the project is left unchanged.
            inputFiles.Add(filename, !this.columnsSelected);
            if (inputFiles.interval == -1)
            {
                inputFiles.Remove(filename);
                MessageBox.Show(string.Format("The file {0} cannot be added.  The measurement interval must be 5, 10, or 20Hz.", filename), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // On acceptance, the duration, key column indexes and the first and last time
                // stamps are copied into the project. The time range is copied into all four
                // date/time groups (pr, pf, to, sa).
                epINIFile.file_duration = inputFiles.fileDuration;
                
                projectFile.col_co2 = inputFiles.col_co2;
                projectFile.col_h2o = inputFiles.col_h2o;
                projectFile.col_air_t = inputFiles.col_air_t;
                projectFile.col_air_p = inputFiles.col_air_p;
                projectFile.col_ts = inputFiles.col_ts;

                // CreateSpecificCulture returns a writable culture, so its patterns can be
                // overridden. With these patterns, "d" gives a four-digit year-month-day with
                // dashes and "t" gives a 24-hour time such as 14:30.
                CultureInfo cultureInfo = CultureInfo.CreateSpecificCulture("en-US");
                DateTimeFormatInfo dateInfo = cultureInfo.DateTimeFormat;

                dateInfo.ShortDatePattern = "yyyy-MM-dd";
                dateInfo.ShortTimePattern = "HH:mm";
                projectFile.pr_start_date = inputFiles.firstTimeStamp.ToString("d", dateInfo);
                // Times take the same fixed culture as the dates, whatever the machine settings.
                projectFile.pr_start_time = inputFiles.firstTimeStamp.ToString("t", dateInfo);
                projectFile.pr_end_date = inputFiles.lastTimeStamp.ToString("d", dateInfo);
                projectFile.pr_end_time = inputFiles.lastTimeStamp.ToString("t", dateInfo);

                projectFile.pf_start_date = inputFiles.firstTimeStamp.ToString("d", dateInfo);
                projectFile.pf_start_time = inputFiles.firstTimeStamp.ToString("t", dateInfo);
                projectFile.pf_end_date = inputFiles.lastTimeStamp.ToString("d", dateInfo);
                projectFile.pf_end_time = inputFiles.lastTimeStamp.ToString("t", dateInfo);

                projectFile.to_start_time = inputFiles.firstTimeStamp.ToString("t", dateInfo);
                projectFile.to_end_time = inputFiles.lastTimeStamp.ToString("t", dateInfo);
                projectFile.to_start_date = inputFiles.firstTimeStamp.ToString("d", dateInfo);
                projectFile.to_end_date = inputFiles.lastTimeStamp.ToString("d", dateInfo);

                projectFile.sa_start_time = inputFiles.firstTimeStamp.ToString("t", dateInfo);
                projectFile.sa_end_time = inputFiles.lastTimeStamp.ToString("t", dateInfo);
                projectFile.sa_start_date = inputFiles.firstTimeStamp.ToString("d", dateInfo);
                projectFile.sa_end_date = inputFiles.lastTimeStamp.ToString("d", dateInfo);

                // Repeats the logic of setDoSonicDiag and setDoIRGADiag so the flags match the
                // newly read columns; keep the two in step.
                if (doSonicDiag)
                {
                    projectFile.flag1_column = inputFiles.col_diag_sonic;
                    projectFile.flag1_threshold = 0;
                    projectFile.flag1_upper = 0;
                }
                else
                    projectFile.flag1_column = 0;

                if (doIRGADiag)
                {
                    projectFile.flag2_column = inputFiles.col_diag_irga;
                    projectFile.flag2_threshold = 0;
                    projectFile.flag2_upper = 0;
                }
                else
                    projectFile.flag2_column = 0;
            }
        }

        // newProject --- initialize the construction sequence so we can build and save a fresh project
        public void newProject()
        {
            // Only the project is replaced; the metadata in epINIFile stays as it was until newIni
            // or loadIni runs.
            projectFile = new EPProjectFile();
            OnProjectChanged();
        }

        public void loadProject(string filename, bool updatePath = false)
        {
            projectFile = new EPProjectFile(filename);
            if (updatePath)
            {
                string pathName = Path.GetDirectoryName(filename);
                // GetDirectoryName has no trailing separator, so one is added before the name.
                projectFile.file_name = pathName + "\\processing.easyflux";

                if (!File.Exists(projectFile.file_name))
                {
                    projectFile.file_name = pathName + "\\processing.eddypro";
                }
                pathName = pathName.Substring(0, pathName.LastIndexOf("\\") + 1);
                projectFile.proj_file = pathName + @"datafile.metadata";
            }

            // When the metadata path is stale, a file of the same name beside filename is tried
            // first. If that also fails, the user decides: Yes raises the prompt event, and No
            // keeps the missing path so the code below falls back to defaults.
            if(!File.Exists(projectFile.proj_file)){
                // The metadata file is missing.  Prompt user to attempt to locate it.
                string dir = Path.GetDirectoryName(filename);
                string filespec = dir + "\\" + Path.GetFileName(projectFile.proj_file);
                if(File.Exists(filespec))
                {
                    projectFile.proj_file = filespec;
                }
                else
                {
                    DialogResult result = MessageBox.Show("Unable to find " + filespec + ".  Would you like to try to find this file yourself?  Click \'No\' to continue with default metafile values.", "Browse for file?", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        //BEGIN prompt metadata file
                        obsNotify(this, new aEventArgs(obs_promptForMetadata, null));
                        //END prompt metadata file
                    }
                    else if (result == DialogResult.No)
                    {
                        projectFile.proj_file = filespec;
                    }
                }
            }
            // After the prompt, the metadata is loaded if proj_file now names an existing file;
            // otherwise newIni creates default metadata under that path.
            if (File.Exists(projectFile.proj_file))
            {
                loadIni(projectFile.proj_file);
            }
            else
            {
                newIni();
            }

            // Reads the input file list stored alongside the project file.
            inputFiles.ReadFilenames(projectFile.file_name);

            doSonicDiag = projectFile.flag1_column != 0;
            doIRGADiag = projectFile.flag2_column != 0;

            // Observers get the loaded message before the changed message.
            OnProjectLoaded();
            OnProjectChanged();
        }
        protected virtual void OnProjectChanged()
        {
            if (obsNotify != null)
                obsNotify(this, new aEventArgs(obs_projectChanged, null));
        }
        protected virtual void OnProjectLoaded()
        {
            if (obsNotify != null)
                obsNotify(this, new aEventArgs(obs_projectLoaded, null));
        }
        public void newIni()
        {
            epINIFile = new FileMetadata(this);
            // Takes its file name from the project, so projectFile must already exist.
            epINIFile.file_name = projectFile.proj_file;
            epINIFile.createDefaultInstruments();
            OnIniChanged();
        }

        public void loadIni(string filename)
        {
            // Only sets columnsSelected to true; nothing here sets it back to false.
            if (File.Exists(filename))
                columnsSelected = true;
            epINIFile = new FileMetadata(this, filename);
            OnIniChanged();
        }

        public void resetDefaults()
        {
            // Both files are reset, but observers get a single INI-changed message.
            epINIFile.resetDefaults();
            projectFile.restoreDefaults();
            OnIniChanged();
        }

        protected virtual void OnIniChanged()
        {
            if (obsNotify != null)
                obsNotify(this, new aEventArgs(obs_iniChanged, null));
        }

        // NextUniqueFilename -- when writing an output directory or datafile and the file already exists, then
        //                       append a numeral and increment until a unique filename is created.
        //                       Returns Null string for no new filename.
        private static string NextUniqueFilename(string fileName)
        {
            // Tries k from 1 through 98 and returns only the new file name, without its directory;
            // report.csv becomes report1.csv when that name is free.
            string dir = Path.GetDirectoryName(fileName);
            string basename = Path.GetFileNameWithoutExtension(fileName);
            string ext = Path.GetExtension(fileName);

            // Set a tempoary limit of 99 incremental filenames

            for (int k = 1; k < 99; k++)
            {
                string tempFile = string.Format("{0}{1}{2}", basename, k, ext);
                if (!File.Exists(Path.Combine(dir, tempFile)))
                    return tempFile;
            }

            return null;
        }

        public string getProjectIdFromFilename(string filename)
        {
            string basename = Path.GetFileNameWithoutExtension(filename);
            // Returns the text after the last underscore of the base name, so a_b_XYZ.dat gives
            // XYZ; with no underscore pos is -1 and the whole base name is returned.
            int pos = basename.LastIndexOf("_");
                return basename.Substring(pos + 1);
        }

        // Abort the run.	
        public void AbortRun()
        {
            // runAborted is set before Kill because killing raises Exited. The exit handlers then
            // see the flag, rename outputs instead of starting the next engine, and leave the
            // chain stopped.
            if(enginePaused == true)
                ResumeProcess();
            runAborted = true;
            if ((process != null) && (!process.HasExited))
                process.Kill();
        }

        public void pause()
        {
            // Toggles between SuspendProcess and ResumeProcess according to enginePaused.
            if (enginePaused)
            {
                ResumeProcess();
            }
            else
            {
                SuspendProcess();
            }
        }

        private void SuspendProcess()
        {
            if (process != null && !process.HasExited)
            {
                // Every thread of the engine is suspended one by one; a thread that cannot be
                // opened, for example because it has already ended, is skipped.
                foreach (ProcessThread pT in process.Threads)
                {
                    IntPtr pOpenThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, (uint)pT.Id);

                    if (pOpenThread == IntPtr.Zero)
                    {
                        continue;
                    }
                    SuspendThread(pOpenThread);
                    CloseHandle(pOpenThread);
                }
            }
            enginePaused = true;
        }
        public void ResumeProcess()
        {
            if (process != null && !process.HasExited)
            {
                foreach (ProcessThread pT in process.Threads)
                {
                    IntPtr pOpenThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, (uint)pT.Id);

                    if (pOpenThread == IntPtr.Zero)
                    {
                        continue;
                    }
                    // ResumeThread is repeated until it reports a previous count of 0 or fails
                    // with -1, which undoes nested suspensions as well.
                    int suspendCount = 0;
                    do
                    {
                        suspendCount = ResumeThread(pOpenThread);
                    } while (suspendCount > 0);

                    CloseHandle(pOpenThread);
                }
                enginePaused = false;
            }
        }

        public void ExecuteEngineVersion(string projectPath)
        {
            // Before a new run, renameOutputFiles with forward set to false undoes the renaming
            // that Cleanup applied under out_path.
            renameOutputFiles(projectFile.out_path, false);
            runAborted = false;
            Process myProcess = new Process();
            string enginepath = WorkingDirectory + @"\" + ENGINE_1_BIN;

            //commandline equivalent:
            myProcess.StartInfo.FileName = enginepath;
            // Engine 1 is started with only "-v" in projectPath. Its output goes to observers, and
            // its exit triggers versionExited, which starts the real run.
            myProcess.StartInfo.Arguments = "-v";
            myProcess.StartInfo.UseShellExecute = false;
            myProcess.StartInfo.WorkingDirectory = projectPath;
            myProcess.StartInfo.RedirectStandardOutput = true;
            myProcess.StartInfo.RedirectStandardError = true;
            // Exited is raised only when EnableRaisingEvents is true.
            myProcess.EnableRaisingEvents = true;
            myProcess.StartInfo.CreateNoWindow = true;
            myProcess.ErrorDataReceived += new DataReceivedEventHandler(process_DataReceived);
            myProcess.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
            myProcess.Exited += new EventHandler(versionExited);
            myProcess.Start();
            // The asynchronous reads can begin only after Start, and they must begin for
            // DataReceived to fire.
            myProcess.BeginErrorReadLine();
            myProcess.BeginOutputReadLine();
        }
        void versionExited(object sender, System.EventArgs e)
        {
            // The first engine runs in data_path, not in the projectPath given to
            // ExecuteEngineVersion.
            if (!runAborted)
                ExecuteEngine1(projectFile.data_path);
            else
                renameOutputFiles(projectFile.data_path, true);
        }
        public void ExecuteEngine1(string projectPath)
        {
            project_path = projectPath;
            //eddypro class
            process = new Process();
            string enginepath = WorkingDirectory + @"\" + ENGINE_1_BIN;

            //commandline equivalent:
            process.StartInfo.FileName = enginepath;
            // The project file path is quoted so paths with spaces reach the engine as one
            // argument.
            process.StartInfo.Arguments = "\"" + projectFile.file_name + "\"";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.WorkingDirectory = projectPath;

            //check to see if the directory is there
            if (!Directory.Exists(process.StartInfo.WorkingDirectory))
            {
                Directory.CreateDirectory(process.StartInfo.WorkingDirectory);
            }

            //remove all files in the directory
            if (removeFiles) ClearDirectory();

            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.EnableRaisingEvents = true;
            process.StartInfo.CreateNoWindow = true;
            process.ErrorDataReceived += new DataReceivedEventHandler(process_DataReceived);
            process.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
            process.Exited += new EventHandler(engine1Exited);
            process.Start();
            process.BeginErrorReadLine();
            process.BeginOutputReadLine();
        }

        public void StopEngine()
        {
            // Kills a running engine, or releases a finished one. runAborted is left as it is, so
            // the exit handler decides what follows in the usual way.
            if (process != null)
            {
                if (!process.HasExited)
                {
                    process.Kill();
                }
                else
                {
                    process.Close();
                }
            }
        }

        private void ClearDirectory()
        {
            // Nothing is deleted unless out_path has at least one file at its top level. Files and
            // subfolders that raise IOException are skipped; other exceptions propagate.
            if (Directory.Exists(projectFile.out_path))
            {
                int count = Directory.GetFiles(projectFile.out_path, "*", SearchOption.TopDirectoryOnly).Length;
                if(count>0)
                {
                    DirectoryInfo outDirectory = new DirectoryInfo(projectFile.out_path);

                    foreach (System.IO.FileInfo file in outDirectory.GetFiles())
                    {
                        try
                        {
                            file.Delete();
                        }
                        catch (IOException)
                        {
                        }
                    }
                    foreach (DirectoryInfo dir in outDirectory.GetDirectories())
                    {
                        try
                        {
                            dir.Delete(true);
                        }
                        catch (IOException)
                        {
                        }
                    }
                }
            }
        }

        public void ExecuteEngine2(string projectPath)
        {
            //temporary
            projectFile.sa_bin_spectra = projectFile.out_path + "\\eddypro_binned_cospectra";
            projectFile.sa_full_spectra = projectFile.out_path + "\\eddypro_full_cospectra";
            project_path = projectPath;
            process = new Process();
            process.StartInfo.FileName = WorkingDirectory + @"\" + ENGINE_2_BIN;
            // The flag pair "-s win" comes before the quoted project file path.
            process.StartInfo.Arguments = "-s win" + " " + "\"" + projectFile.file_name + "\"";
            process.StartInfo.WorkingDirectory = projectPath;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.EnableRaisingEvents = true;
            process.StartInfo.CreateNoWindow = true;
            process.ErrorDataReceived += new DataReceivedEventHandler(process_DataReceived);
            process.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
            process.Exited += new EventHandler(engine2Exited);
            process.Start();
            process.BeginErrorReadLine();
            process.BeginOutputReadLine();
        }

        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // A null Data marks the end of a stream and is not forwarded.
            if (e.Data != null)
            {
                if (obsNotify != null)
                {
                    obsNotify(this, new aEventArgs(obs_dataReceived, e.Data));
                }
            }
        }

        //once v1 is finished then do v2, if error exit
        private void engine1Exited(object sender, System.EventArgs e)
        {
            //Our last command is finished so update the gui
            Process p = (Process)sender;
            Thread.Sleep(40);
            if (p.ExitCode == 0)
            {
                if (obsNotify != null)
                    obsNotify(this, new aEventArgs(obs_dataReceived, "process exited successfully"));
            }
            else
            {
                if (obsNotify != null)
                    obsNotify(this, new aEventArgs(obs_dataReceived, "process exited with a failure code"));
            }
            // Unless the run was aborted, engine 2 starts whatever engine 1's exit code was; failure
            // is only reported. An aborted run only gets the names a finished run gives.
            if (!runAborted)
                ExecuteEngine2(projectFile.data_path);
            else
                renameOutputFiles(projectFile.data_path, true);
        }

        private void engine2Exited(object sender, System.EventArgs e)
        {
            //Our last command is finished so update the gui
            Process p = (Process)sender;
            // Reports the exit code, then runs Cleanup whether or not the run failed or was
            // aborted.
            Thread.Sleep(40);
            if (p.ExitCode == 0)
            {
                if (obsNotify != null)
                    obsNotify(this, new aEventArgs(obs_dataReceived, "process exited successfully"));
            }
            else
            {
                if (obsNotify != null)
                    obsNotify(this, new aEventArgs(obs_dataReceived, "process exited with a failure code"));
            }
            Cleanup();
        }

        /// <summary>
        /// Walks path recursively and, in each file or folder's last name segment only, replaces
        /// every occurrence of one fixed word with the other: forward maps the engine's word to the
        /// application's, and false maps it back. For example, run_&lt;old&gt;_full.csv becomes
        /// run_&lt;new&gt;_full.csv.
        /// </summary>
        private void renameOutputFiles(string path, bool forward)
        {
            string eddypro = "eddypro";
            string easyflux = "easyflux";
            //eddypro/out directory
            string[] files = Directory.GetFiles(path + "/");

            if (files.Length != 0)
            {
                foreach (string file in files)
                {
                    // Entries come back with a mix of separators because path + "/" was listed, so
                    // they are normalised to backslashes before the name segment is found.
                    string filex = file.Replace('/', '\\');
                    int nameStart = filex.LastIndexOf('\\') + 1;
                    string newName = file;
                    if (forward)
                    {
                        // Replaces "eddypro" in the file name only, not in its parent folders.
                        newName = filex.Substring(0, nameStart) + filex.Substring(nameStart).Replace(eddypro, easyflux);
                    }
                    else
                    {
                        newName = filex.Substring(0, nameStart) + filex.Substring(nameStart).Replace(easyflux, eddypro);
                    }
                    try
                    {
                        // Names that do not contain the word are left alone. An existing target
                        // file is deleted so the move can succeed, and failures are reported in a
                        // message box without stopping the walk.
                        if (filex != newName)
                        {
                            if (File.Exists(newName))
                                File.Delete(newName);
                            File.Move(filex, newName);
                        }
                    }
                    catch (IOException e)
                    {
                        MessageBox.Show(String.Format(e.Message + " Unable to rename {0} to {1}", filex, newName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            // Files are renamed before folders. Each folder is renamed without first deleting an
            // existing target, so a name clash shows the IOException message.
            string[] folders = Directory.GetDirectories(path);

            if (folders.Length != 0)
            {
                foreach (string fold in folders)
                {
                    string foldx = fold.Replace('/', '\\');
                    int nameStart = foldx.LastIndexOf('\\') + 1;
                    string newName = fold;
                    if (forward)
                    {
                        newName = foldx.Substring(0, nameStart) + foldx.Substring(nameStart).Replace(eddypro, easyflux);
                    }
                    else
                    {
                        newName = foldx.Substring(0, nameStart) + foldx.Substring(nameStart).Replace(easyflux, eddypro);
                    }

                    try
                    {
                        if (foldx != newName)
                            System.IO.Directory.Move(foldx, newName);
                    }
                    catch (IOException e)
                    {
                        MessageBox.Show(String.Format(e.Message + " Unable to rename {0} to {1}",foldx, newName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // Recurses into the renamed folder, or into the old one if the move failed.
                    renameOutputFiles(Directory.Exists(newName) ? newName : foldx, forward);
                }
            }
        }

        private void Cleanup()
        {
            // Removes the temporary folders under data_path and in its parent, applies the forward
            // renaming, then converts the CSV results in out_path.
            string tmp_path1 = projectFile.data_path + "\\tmp";
            if (Directory.Exists(tmp_path1))
            {
                DirectoryInfo tmpdi = new DirectoryInfo(tmp_path1);
                tmpdi.Delete(true);
            }
            string tmp_path2 = projectFile.data_path + "\\..\\tmp";
            if (Directory.Exists(tmp_path2))
            {
                DirectoryInfo tmppdi = new DirectoryInfo(tmp_path2);
                tmppdi.Delete(true);
            }
            renameOutputFiles(projectFile.data_path, true);
            ConvertOutputFiles(projectFile.out_path);
        }

        private void ConvertOutputFiles(string path)
        {
            if (Directory.Exists(path))
            {
                // Only top-level CSV files are converted. Files whose full path contains either of
                // the two listed substrings are skipped.
                string[] files = Directory.GetFiles(path, "*.csv");

                foreach (string file in files)
                {
                    if (!(file.Contains("ghg") || file.Contains("ameriflux")))
                    {
                        try
                        {
                            ConvertOutputfile(file);
                        }
                        catch (Exception e)
                        {
                            // A file that fails is reported and the loop goes on with the next
                            // one.
                            if (obsNotify != null)
                                obsNotify(this, new aEventArgs(obs_dataReceived, String.Format("Unable to convert {0}: {1}", file, e.Message)));
                        }
                    }
                }
                // Sent once after all files are handled, and only when path exists; the text it
                // carries is fixed.
                if (obsNotify != null)
                    obsNotify(this, new aEventArgs(obs_processingComplete, "process exited with a failure code"));
            }
        }

        /// <summary>
        /// Writes a .dat file beside the CSV, overwriting any existing one. It begins with a fixed
        /// header line naming the source file, followed by name, unit and processing rows. Every
        /// data row becomes a quoted TIMESTAMP built from fields 1 and 2, a RECORD counter starting
        /// at 0, and fields 3 onward unchanged.
        /// </summary>
        private void ConvertOutputfile(string filename)
        {
            // The reader and writer are closed also when a row cannot be converted.
            using (StreamReader afile = new StreamReader(System.IO.File.OpenRead(filename)))
            {
                string newFile = Path.ChangeExtension(filename, ".dat");
                string fileShortName = Path.GetFileName(filename);
                using (StreamWriter outfile = new StreamWriter(newFile))
                {
                    string toa5Line = "\"TOA5\",\"1120\",\"EasyFlux\",\"1120\",\"" + "EasyFlux.1.0" + "\",\"EasyFlux\",\"1111\",\"" + fileShortName + "\"";
                    outfile.WriteLine(toa5Line);

                    // An empty file leaves firstLine null, so Split throws and ConvertOutputFiles
                    // reports the error.
                    string firstLine = afile.ReadLine();
                    string namesLine = firstLine;
                    // Handle the eddypro 6 ghg_full_output file format
                    string[] items = firstLine.Split(',');
                    // When the first field is file_info, the column names are on the second line.
                    if (items[0] == "file_info")
                    {
                        namesLine = afile.ReadLine();
                    }

                    string[] names = namesLine.Split(',');
                    string fieldNames = "\"TIMESTAMP\",\"RECORD\"";
                    string fieldUnits = "\"TS\",\"RN\"";
                    string fieldProcessing = "\"\",\"\"";

                    // Names start at index 3 because the first three input columns are replaced by
                    // TIMESTAMP and RECORD.
                    for (int i = 3; i < names.Count(); i++)
                    {
                        string colname = names[i];
                        fieldNames = fieldNames + ",\"" + colname + "\"";
                        fieldUnits = fieldUnits + ",\"\"";
                        fieldProcessing = fieldProcessing + ",\"Smp\"";
                    }

                    outfile.WriteLine(fieldNames);
                    outfile.WriteLine(fieldUnits);
                    outfile.WriteLine(fieldProcessing);

                    // Skips the row that follows the names before data is read.
                    afile.ReadLine();
                    int record = 0;

                    while (!afile.EndOfStream)
                    {
                        string line = afile.ReadLine();
                        string[] values = line.Split(',');
                        // Fields a,D,T,1.5,2 become "D T",0,1.5,2. A row with fewer than three
                        // fields throws, and the rows written so far are kept, because the writer
                        // is closed by using.
                        string outLine = '\"' + values[1] + ' ' + values[2] + "\"," + record;
                        for (int i = 3; i < values.Count(); i++)
                        {
                            outLine = outLine + "," + values[i];
                        }
                        outfile.WriteLine(outLine);
                        record++;
                    }
                    outfile.Flush();
                }
            }
        }
    }

    /// <summary>
    /// Carries an obs_ message code together with an optional text, both fixed at construction.
    /// </summary>
    public class aEventArgs : EventArgs
    {
        private readonly int _obsMessage;
        private readonly string _data;
        public aEventArgs(int obsMessage, string data) { _obsMessage = obsMessage; _data = data; }
        public int obsMessage { get { return _obsMessage; } }
        public string data { get { return _data; } }
    }
}
