/*
 * Runs the main wizard window of the flux processing program: it copies a controller's project and
 * metadata settings into the page controls and back, lets the user pick a project folder and TOB1
 * data files, maps data columns to variables through comboboxes, and starts export and engine
 * processing. A load goes through LoadProject, or through browseToOpenFile and afterFileLoaded.
 * Each of these hands every data file to ecController, then to reflectDataFiles and
 * fillComboboxes, and ReflectProjectColumns then selects the saved columns. The combobox handlers
 * rewrite the controller's ColumnDescription objects, and backSetting keeps them quiet while the
 * form sets controls itself. A build calls screenToProject, then a ProgressForm exports files and
 * the engines run, with output and completion coming back as messages to observerNotify;
 * currentPage ties together the tab shown, the highlighted page button, the Next/Back targets and
 * the help page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Environment = System.Environment;
using ZENLELIX.Forms;
using System.Text;
using System.Globalization;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Xml.Linq;
using System.Drawing;
using ZENLELIX.Tools;

namespace EasyFlux
{
    public partial class Form1 : ZENLELIX.Forms.ZenlelixMainForm
    {
        // Observer-notification messages from ECController
        private const int obs_iniChanged        =   1;
        /// <summary>
        /// The obs_ values are the message numbers that observerNotify switches on; a message with
        /// any other number, apart from Events.returnToForm1, falls through the switch and is
        /// ignored.
        /// </summary>
        private const int obs_projectChanged    =   2;
        private const int obs_dataReceived      =   3;
        private const int obs_processingComplete=   4;
        private const int obs_projectLoaded     =   5;
        private const int obs_promptForMetadata =   6;

        /// <summary>
        /// Messages Form1 sends to its own observerNotify; the values stay clear of the obs_ ids.
        /// </summary>
        enum Events { returnToForm1 = 100 }

        /// <summary>
        /// The single controller behind every page: it holds the project file, the file metadata,
        /// the input file list and the column list, and its obsNotify event is wired to
        /// observerNotify in the constructor.
        /// </summary>
        private ECController ecController;
        private RecentProjectList recentProjectList;
        /// <summary>
        /// The page shown. Its integer value minus one is used as the tab index and as the index
        /// into the page-button and page-handler arrays, so the page values are expected to run
        /// from 1 in button order.
        /// </summary>
        private Pages currentPage;
        /// <summary>
        /// True while the form fills controls itself; the SelectedIndexChanged and CheckedChanged
        /// handlers return at once when it is set, so a programmatic fill neither moves columns nor
        /// switches the instrument layout.
        /// </summary>
        private bool backSetting = false;
        /// <summary>
        /// Set after the first fill of the column comboboxes; later data files do not add or refill
        /// their items.
        /// </summary>
        private bool tabsFilled = false;
        /// <summary>
        /// When not null, every console line is also written here and flushed when processing
        /// completes; while null, lines go only to the console box.
        /// </summary>
        private StreamWriter logfile = null;
        private string logfilename = "";
        private ProgressForm progressForm;
        /// <summary>
        /// True only while browseToOpenFile runs LoadProject, which then skips loading the folder's
        /// own processing file and data files, because the chosen file is loaded right afterwards.
        /// </summary>
        private bool explicitlyLoadedFile = false;
        private string HelpLibDir;
        private string FluxLibDir;
        private AppInfo MyAppInfo;
        private string appSettingsFilename;
        private AboutBox aboutBoxDialog;

        public Form1()
        {
            InitializeComponent();
            MyAppInfo = new AppInfo();
            // Plain concatenation onto WorkDir; Form1_Load reads this file and Form1_FormClosed
            // writes it.
            appSettingsFilename = MyAppInfo.WorkDir + "settings.xml";
            recentProjectList = new RecentProjectList(MyAppInfo.WorkDir + "recent_projects.ini");
            // Folder of the running assembly with a trailing delimiter, so appending "HTML5" on
            // the next line yields a subfolder path rather than a joined folder name.
            FluxLibDir = VCL.IncludeTrailingPathDelimiter(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
            HelpLibDir = FluxLibDir + "HTML5";

            // newProject and newIni run before observerNotify is subscribed, so any notification
            // they raise is not handled here; projectToScreen below shows the fresh defaults
            // explicitly instead.
            ecController = new ECController();
            ecController.newProject();
            ecController.newIni();
            ecController.obsNotify += observerNotify;
            aboutBoxDialog = new AboutBox();

            // The form opens on the project page; updateButtons then sets the other page buttons
            // from nextButton's current Enabled state.
            currentPage = Pages.projectPage;
            projectToScreen();
            displayRecentProjects();
            updateButtons();
            updateQuickMenuColors();
        }

        /// <summary>
        /// Receives the controller's notifications and, with Events.returnToForm1, calls made
        /// directly by LoadProject; a message number with no case does nothing.
        /// </summary>
        private void observerNotify(object sender, aEventArgs e)
        {
            switch (e.obsMessage)
            {
                case obs_iniChanged:
                case obs_projectChanged:
                case obs_projectLoaded:
                    projectToScreen();
                    break;
                case obs_dataReceived:
                    // Engine output arrives on its reader threads; Invoke hands it to the UI thread.
                    consoleTextBox.Invoke(new addConsoleTextCallback(addConsoleText), e.data);
                    break;
                case obs_processingComplete:
                    // processingComplete changes controls, so Invoke runs it on the thread that
                    // owns the form and blocks the sender until it has finished.
                    Invoke(new MethodInvoker(processingComplete));
                    break;
                case obs_promptForMetadata:
                    // The chosen metadata file becomes the project's proj_file; Cancel leaves
                    // proj_file unchanged.
                    openFileDialog1.Filter = "Metadata files (*.metadata)|*.metadata|All files (*.*)|*.*";
                    openFileDialog1.FileName = "";
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                        ecController.projectFile.proj_file = openFileDialog1.FileName;
                    break;
                case (int)Events.returnToForm1:
                    // Next is enabled exactly when at least one input file is listed, and
                    // updateButtons carries that state to the page buttons.
                    nextButton.Enabled = ecController.inputFiles.fileNames.Count > 0;
                    updateButtons();
                    break;
            }
        }

        private void addConsoleText(String text)
        {
            // Each piece of text is shown as its own line, and the same text is copied to the log
            // when one is open.
            consoleTextBox.AppendText(text + "\n");
            if (logfile != null)
                logfile.WriteLine(text);
        }

        /// <summary>
        /// The engines have finished: the controls are unlocked as Stop leaves them and the output
        /// files are shown.
        /// </summary>
        private void processingComplete()
        {
            unlockControls();
            consoleTextBox.UseWaitCursor = false;
            if (logfile != null)
                logfile.Flush();
            displayOutputFiles();
            // Calling the page handler directly sets currentPage, selects the tab and highlights
            // its button, as a click would.
            outputFilesPageButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the site and processing options of the project and its metadata.
        /// </summary>
        private void projectToScreen()
        {
            // Set so that filling the radio buttons and comboboxes below does not call useEC150,
            // useIrgason or move any column; it is cleared again at the end of the method.
            backSetting = true;
            FileMetadata metadata = ecController.epINIFile;
            EPProjectFile project = ecController.projectFile;

            altitudeTextBox.Text = metadata.Altitude.ToString();
            canopyHeightTextBox.Text = metadata.canopy_height.ToString();
            displacementHeightTextBox.Text = metadata.displacement_height.ToString();
            roughnessLengthTextBox.Text = metadata.roughness_length.ToString();
            // The metadata must hold at least two instruments: the first supplies height and north
            // offset, the second the separation tested below.
            measurementHeightTextBox.Text = metadata.instruments[0].height.ToString();
            sonicOrientationTextBox.Text = metadata.instruments[0].north_offset.ToString();
            // useIrgason puts a northward separation of 0.01; any other value is the EC150 layout.
            radioButton1.Checked = metadata.instruments[1].northward_separation != 0.01;
            radioButton2.Checked = !radioButton1.Checked;
            sonicDiagnosticsCheckBox1.Checked = ecController.doSonicDiag;
            irgaDiagnosticsCheckBox.Checked = ecController.doIRGADiag;

            despikeCheckBox.Checked = project.filter_sr == 1;
            spikeCountTextBox.Text = project.sr_num_spk.ToString();
            spikeLimitTextBox.Text = project.sr_lim_u.ToString();
            spikeLimitHfTextBox.Text = project.sr_lim_hf.ToString();
            // rot_meth and tlag_meth are used directly as list positions, so each must be a valid
            // index of its combobox or the assignment throws.
            rotationComboBox.SelectedIndex = project.rot_meth;
            timeLagComboBox.SelectedIndex = project.tlag_meth;
            RadioButton[] hfRadioButtons = { hfRadioButton1, hfRadioButton2, hfRadioButton3, hfRadioButton4, hfRadioButton5 };
            // hf_meth 1 to 5 checks the matching button, for example 3 checks hfRadioButton3; any
            // other value leaves all five unchecked.
            for (int i = 0; i < hfRadioButtons.Length; i++)
                hfRadioButtons[i].Checked = project.hf_meth == i + 1;
            // Only the value 2 checks the box; screenToProject writes 2 or 0 back.
            spatialSeparationCheckBox.Checked = project.horst_lens == 2;
            wplCheckBox.Checked = project.wpl_meth == 1;
            averagingLengthTextBox.Text = project.avrg_len.ToString();
            maxLackTextBox.Text = project.max_lack.ToString();
            binnedSpectraCheckBox.Checked = project.out_bin_sp == 1;
            binnedOgivesCheckBox.Checked = project.out_bin_og == 1;
            backSetting = false;
        }

        /// <summary>
        /// Writes the site and processing options back into the project and its metadata.
        /// </summary>
        private void screenToProject()
        {
            FileMetadata metadata = ecController.epINIFile;
            EPProjectFile project = ecController.projectFile;

            // TryParse writes 0 to the field when the text does not parse under the current
            // culture, so an empty or mistyped box stores 0 rather than keeping the old value.
            int.TryParse(altitudeTextBox.Text, out metadata.Altitude);
            double.TryParse(canopyHeightTextBox.Text, out metadata.canopy_height);
            double.TryParse(displacementHeightTextBox.Text, out metadata.displacement_height);
            double.TryParse(roughnessLengthTextBox.Text, out metadata.roughness_length);
            double.TryParse(measurementHeightTextBox.Text, out metadata.instruments[0].height);
            double.TryParse(sonicOrientationTextBox.Text, out metadata.instruments[0].north_offset);
            // The diagnostics flags go through the controller's setters rather than being written
            // to fields.
            ecController.setDoSonicDiag(sonicDiagnosticsCheckBox1.Checked);
            ecController.setDoIRGADiag(irgaDiagnosticsCheckBox.Checked);

            project.filter_sr = despikeCheckBox.Checked ? 1 : 0;
            int.TryParse(spikeCountTextBox.Text, out project.sr_num_spk);
            double.TryParse(spikeLimitTextBox.Text, out project.sr_lim_u);
            double.TryParse(spikeLimitHfTextBox.Text, out project.sr_lim_hf);
            project.rot_meth = rotationComboBox.SelectedIndex;
            project.tlag_meth = timeLagComboBox.SelectedIndex;
            RadioButton[] hfRadioButtons = { hfRadioButton1, hfRadioButton2, hfRadioButton3, hfRadioButton4, hfRadioButton5 };
            // When no button is checked, hf_meth keeps its previous value; otherwise the last
            // checked button, numbered from 1, wins.
            for (int i = 0; i < hfRadioButtons.Length; i++)
                if (hfRadioButtons[i].Checked)
                    project.hf_meth = i + 1;
            // Stored as 2 or 0, which is the same pair projectToScreen tests for.
            project.horst_lens = spatialSeparationCheckBox.Checked ? 2 : 0;
            project.wpl_meth = wplCheckBox.Checked ? 1 : 0;
            int.TryParse(averagingLengthTextBox.Text, out project.avrg_len);
            int.TryParse(maxLackTextBox.Text, out project.max_lack);
            project.out_bin_sp = binnedSpectraCheckBox.Checked ? 1 : 0;
            project.out_bin_og = binnedOgivesCheckBox.Checked ? 1 : 0;
            // The data files are named with the metadata id and looked up with the project id.
            metadata.id = project.project_id;
        }

        private void buildAndRun()
        {
            // Runs the same path as the build button: screen values into the project, export, then
            // the engines.
            buildProjectButton_Click_1(this, EventArgs.Empty);
        }

        /// <summary>
        /// Asks for a processing file and loads it with its project folder; returns whether a file
        /// was opened.
        /// </summary>
        private bool browseToOpenFile()
        {
            // Both processing file extensions are offered; Cancel returns false and changes
            // nothing.
            openFileDialog1.Filter = "Processing files (*.easyflux;*.eddypro)|*.easyflux;*.eddypro|All files (*.*)|*.*";
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return false;

            string fileName = openFileDialog1.FileName;
            explicitlyLoadedFile = true;
            // For a chosen file X\site\ini\processing.easyflux the folder passed is X\site\ini,
            // which LoadProject trims to X\site; that trimmed folder is what afterFileLoaded then
            // scans.
            string projectPath = LoadProject(this, Path.GetDirectoryName(fileName));
            explicitlyLoadedFile = false;
            // The chosen file is loaded after LoadProject has reset the controller, so its
            // settings are the ones that stay.
            ecController.loadProject(fileName);
            afterFileLoaded(projectPath);
            return true;
        }

        /// <summary>
        /// Shows the project folders of the recent project files, which lie in each folder's ini
        /// subfolder.
        /// </summary>
        private void displayRecentProjects()
        {
            // Up to five recent projects are shown; the order follows recentProjectList.fileNames.
            Label[] labels = { ProjectLabel1, ProjectLabel2, ProjectLabel3, ProjectLabel4, ProjectLabel5 };
            for (int i = 0; i < labels.Length; i++)
            {
                bool used = i < recentProjectList.fileNames.Count;
                if (used)
                    labels[i].Text = Path.GetDirectoryName(Path.GetDirectoryName(recentProjectList.fileNames[i]));
                // Labels past the end of the list are hidden, and entries past the fifth are not
                // shown.
                labels[i].Visible = used;
            }
        }

        private void displayOutputFiles()
        {
            outputFilesPathTextBox.Text = ecController.projectFile.out_path;
            // The file browser panel opens at the project's output folder.
            FileBrowser.Navigate(ecController.projectFile.out_path);
        }

        /// <summary>
        /// Highlights the page button of the current page.
        /// </summary>
        private void updateQuickMenuColors()
        {
            // In the order of the Pages values.
            Button[] pageButtons = { projectButton, inputsButton, siteButton, fileDefinitionButton, corrections1Button,
                corrections2Button, outputPageButton, outputConsolePageButton1, outputFilesPageButton };
            // Exactly one button is highlighted: with currentPage at value 3 only index 2,
            // siteButton, gets the highlight colours and the rest get the control colours.
            for (int i = 0; i < pageButtons.Length; i++)
            {
                bool current = i == (int)currentPage - 1;
                pageButtons[i].BackColor = current ? SystemColors.Highlight : SystemColors.Control;
                pageButtons[i].ForeColor = current ? SystemColors.HighlightText : SystemColors.ControlText;
            }
        }

        /// <summary>
        /// The column that holds the variable hands its settings to col and becomes an ignored
        /// column; where no column holds it, col takes the variable.
        /// </summary>
        private void moveColumn(string variable, ColumnDescription col)
        {
            // Find returns the first column that holds the variable, or null when none does.
            ColumnDescription holder = ecController.columns.Find(c => c.variable == variable);
            if (holder == null)
                col.variable = variable;
            else
                handOverColumn(holder, col);
        }

        private void moveColumn(ColumnType type, ColumnDescription col)
        {
            ColumnDescription holder = ecController.columns.Find(c => c.columnType == type);
            // When no column has the type, nothing changes here; the caller fills in the column's
            // settings afterwards.
            if (holder != null)
                handOverColumn(holder, col);
        }

        private void handOverColumn(ColumnDescription holder, ColumnDescription col)
        {
            // Without this return, ignoreColumn would wipe the settings just copied onto the same
            // object.
            if (holder == col)
                return;
            // All eight fields are copied and the holder is then reset, so a variable's settings
            // move to col instead of existing twice; col's own former settings are overwritten.
            col.EneName = holder.EneName;
            col.variable = holder.variable;
            col.unit_in = holder.unit_in;
            col.instrument = holder.instrument;
            col.measure_type = holder.measure_type;
            col.conversion = holder.conversion;
            col.ignored = holder.ignored;
            col.columnType = holder.columnType;
            ignoreColumn(holder);
        }

        private void ignoreColumn(ColumnDescription col)
        {
            // These are the values that mark a column as unassigned.
            col.EneName = "Not set";
            col.variable = "ignore";
            col.unit_in = "";
            col.instrument = "";
            col.measure_type = "";
            col.conversion = "";
            col.ignored = true;
            col.columnType = ColumnType.columnTypeUnknown;
        }

        /// <summary>
        /// Every column that holds the variable becomes an ignored column.
        /// </summary>
        private void resetColumn(string variable)
        {
            // FindAll returns a separate list, so resetting each column while looping is fine;
            // with no match nothing happens.
            foreach (ColumnDescription col in ecController.columns.FindAll(c => c.variable == variable))
                ignoreColumn(col);
        }

        /// <summary>
        /// True when name fits the prototype: same length, and each character equal or a digit
        /// where the prototype has y, M, d, H or m.
        /// </summary>
        private bool prototypeCompare(string name, string prototype)
        {
            // The lengths must match, so "1234-56.dat" can fit "yyyy-MM.dat" but "1234-567.dat"
            // cannot.
            if (name.Length != prototype.Length)
                return false;
            for (int i = 0; i < name.Length; i++)
            {
                // Against "yyyy-MM.dat", "1234-56.dat" passes because every y and M faces a digit;
                // "12a4-56.dat" fails at the 'a', and any other character must match exactly.
                if (name[i] != prototype[i] && !("yMdHm".IndexOf(prototype[i]) >= 0 && char.IsDigit(name[i])))
                    return false;
            }
            return true;
        }

        private void xwindcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                // Item 0 is the NA placeholder, so item k stands for columns[k-1]: choosing item 3
                // gives columns[2] the "u" settings. Choosing NA changes nothing.
                if (xwindcomboBox.SelectedIndex > 0)
                {
                    ColumnDescription col = ecController.columns[xwindcomboBox.SelectedIndex - 1];
                    moveColumn("u", col);
                }
            }
        }

        /// <summary>
        /// One page on or back runs the handler of that page's button.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            // The page value plus one names the next page; from value 2 this runs handler index 2,
            // siteButton_Click.
            showPage(currentPage + 1);
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            showPage(currentPage - 1);
        }

        private void showPage(Pages page)
        {
            EventHandler[] pageHandlers = { projectButton_Click, inputsButton_Click, siteButton_Click,
                fileDefinitionButton_Click, corrections1Button_Click, corrections2Button_Click, outputPageButton_Click,
                outputConsolePageButton1_Click, outputFilesPageButton_Click };
            // The page value must lie from 1 to 9, since it picks one of the nine handlers after
            // subtracting one.
            pageHandlers[(int)page - 1](this, EventArgs.Empty);
        }

        private void restoreDefaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the controller's values are reset; the page controls are refreshed if the
            // controller then raises a change notification.
            ecController.resetDefaults();
        }

        /// <summary>
        /// Converts each chosen TOB1 file to a .csv file beside it.
        /// </summary>
        private void convertFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog2.DefaultExt = "*.dat";
            openFileDialog2.FileName = "";
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                // Each of the selected files is converted in turn.
                foreach (string fileName in openFileDialog2.FileNames)
                {
                    convertToCSV(fileName);
                }
            }
        }

        private void convertToCSV(string fileName)
        {
            TOB1File tobFile = new TOB1File();
            // A file that does not open with success is skipped and no .csv is written for it.
            if (tobFile.OpenFile(fileName) != TOB1File.tob_open_file_results.dft_open_success)
                return;
            // openAppStream writes the header lines; each record then follows as one line.
            using (FileStream csvFile = tobFile.openAppStream(Path.ChangeExtension(fileName, ".csv")))
            {
                tobFile.seekToData();
                // frameCount records are read in order; each becomes one UTF-8 line ending in CR
                // LF.
                for (int i = 0; i < tobFile.frameCount; i++)
                {
                    Record rec;
                    tobFile.ReadNextRecord(out rec);
                    byte[] line = Encoding.UTF8.GetBytes(tobFile.recordToCSV(rec) + "\r\n");
                    csvFile.Write(line, 0, line.Length);
                }
            }
            // The TOB1 file is closed only after the using block has closed the .csv stream.
            tobFile.CloseFile();
        }

        /// <summary>
        /// Forces a reload of all files in working directory to reset column managements
        /// </summary>
        /// <param name="dataPath"></param>
        private void afterFileLoaded(string dataPath)
        {
            // Title and ID from the just-loaded project are shown first; the ID may be replaced
            // below from the data file names.
            projectTitleTextBox.Text = ecController.projectFile.project_title;
            projectIDTextBox.Text = ecController.projectFile.project_id;
            string[] filesInDirectory = null;
            try
            {
                // The listing runs against the new folder, dataPath. The pattern keeps only names
                // ending in the project ID: with ID "p1", "site_p1.dat" matches and "site_p2.dat"
                // does not.
                filesInDirectory = Directory.GetFiles(dataPath + "/", "*" + ecController.projectFile.project_id + ".dat");
            }
            catch (IOException)
            {
                // DirectoryNotFoundException derives from IOException, so a missing folder also
                // ends up as an empty list; exceptions outside IOException, such as
                // UnauthorizedAccessException, still propagate.
                filesInDirectory = new string[0];
            }

            // Any use of data_path from here on sees dataPath.
            ecController.projectFile.data_path = dataPath;
            projectDirectoryLabel.Text = ecController.projectFile.data_path;
            if (filesInDirectory.Length > 0)
            {
                // The ID taken from the first matching file name replaces the project's ID and is
                // shown in the box.
                string project_id = ecController.getProjectIdFromFilename(filesInDirectory[0]);
                ecController.projectFile.project_id = project_id;
                projectIDTextBox.Text = ecController.projectFile.project_id;
            }

            ecController.projectFile.data_path = dataPath;
            string file_prototype = ecController.projectFile.file_prototype;
            // A prototype such as yyyy-mm-ddTHHMM becomes yyyy-MM-ddTHHMM after the first replace
            // and yyyy-MM-ddTHHmm after the second.
            file_prototype = file_prototype.Replace("mm", "MM");
            file_prototype = file_prototype.Replace("HHMM", "HHmm");
            foreach (string fileName in filesInDirectory)
            {
                string shortName = Path.GetFileName(fileName);
                // Only names that fit the prototype character by character are opened; others with
                // the ID suffix are ignored.
                if (prototypeCompare(shortName, file_prototype))
                {
                    if (ecController.inputFiles.fileNames.IndexOf(fileName) == -1)// don't reopen the files, we need to maintain the column selections
                    {
                        // Each file gets its own TOB1File, which reflectDataFiles closes after
                        // use.
                        TOB1File tobFile = new TOB1File();
                        tobFile.OpenFile(fileName);
                        ecController.OpenFile(fileName);
                        reflectDataFiles(tobFile);
                    }
                }
            }
            if (filesInDirectory.Length > 0)
                ReflectProjectColumns();

            wizardPages1.Enabled = true;
            currentPage = Pages.filesPage;
            // Loading always ends on the files page with Back enabled and the export and tool menu
            // items unlocked.
            wizardPages1.SelectedIndex = (int)currentPage - 1;
            backButton.Enabled = true;
            exportProjectFileToolStripMenuItem.Enabled = true;
            exportFileMetadataToolStripMenuItem.Enabled = true;
            convertFileToolStripMenuItem.Enabled = true;
            restoreDefaultsToolStripMenuItem.Enabled = true;

            // The log name carries a timestamp of the form yyyy-MM-ddTHHmmss, so each load gets a
            // new log file name inside the ini folder.
            logfilename = folderBrowserDialog.SelectedPath + "\\ini\\processing" + DateTime.Now.ToString("yyyy-MM-ddTHHmmss") + ".log";
        }

        /// <summary>
        /// Applies loaded metadata columns to comboboxes
        /// </summary>
        private void ReflectProjectColumns()
        {
            // With no input files the comboboxes keep their selections.
            if (ecController.inputFiles.fileNames.Count > 0)
            {
                backSetting = true;
                // index is raised before use, so the first metadata column selects combobox item
                // 1, which matches the NA item at position 0.
                int index = 0;
                foreach (ColumnDescription var in ecController.epINIFile.columns)
                {
                    index++;
                    // When two columns carry the same variable the later one's position wins;
                    // variables not listed leave the comboboxes as they were.
                    switch (var.variable)
                    {
                        case "u": this.xwindcomboBox.SelectedIndex = index; break;
                        case "v": this.yaxiscomboBox.SelectedIndex = index; break;
                        case "w": this.zaxiscomboBox.SelectedIndex = index; break;
                        case "ts": this.sonicTemperatureComboBox.SelectedIndex = index; break;
                        case "Diag_Sonic": this.sonicDiagnosticComboBox.SelectedIndex = index; break;
                        case "CO2_Sig": this.co2SignalStrengthComboBox.SelectedIndex = index; break;
                        case "H2O_Sig": this.h2oSignalStrengthComboBox.SelectedIndex = index; break;
                        case "co2": this.co2DensityComboBox.SelectedIndex = index; break;
                        case "h2o": this.h2oDensityComboBox.SelectedIndex = index; break;
                        case "Diag_IRGA": this.IRGADiagnosticComboBox.SelectedIndex = index; break;
                        case "air_t": this.ambientTemperatureComboBox.SelectedIndex = index; break;
                        case "air_p": this.ambientPressureComboBox.SelectedIndex = index; break;
                        case "fast_t": this.FineWireTCComboBox.SelectedIndex = index; break;
                    }
                }
                // Cleared here only; if no input files are listed the flag was never set.
                backSetting = false;
            }
        }
        /// <summary>
        /// Loads files from the source folder listed on page 1 of the wizard
        /// </summary>
        ///         
        /// <remarks>
        /// This can be called as :
        /// 1.	A result of the Add Inputs button being pressed
        /// 2.	At project load time
        /// 3.	When the project directory button is pressed, and inputs from the last project are knowingly being retained.
        /// 
        /// IT SHOULD ONLY BE CALLED WHEN THE 1st TWO CASES LISTED ABOVE ARE REALIY HAPPENING!!
        /// It should not be called at the end of a successful run.
        /// </remarks>

        private void addFilesButton_Click(object sender, EventArgs e)
        {
            // Every file picked is checked for wind data before it joins the input list.
            openFileDialog2.DefaultExt = "*.dat";
            openFileDialog2.FileName = "";
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                foreach (string fileName in openFileDialog2.FileNames) 
                {
                    TOB1File tobFile = new TOB1File();
                    var result = tobFile.OpenFile(fileName);
                    // The "ux" test runs before the open result is looked at, so a file missing it
                    // is rejected with a warning whatever the result.
                    if (!tobFile.ColumnExists("ux"))
                    {
                        System.Windows.Forms.MessageBox.Show(String.Format("The file {0} does not have the expected file format.  Wind data is missing.", fileName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tobFile.CloseFile();
                    }
                    else if (result != TOB1File.tob_open_file_results.dft_open_failed)
                    {
                        // Only dft_open_failed is excluded; any other open result adds the file to
                        // the controller.
                        ecController.OpenFile(fileName);
                        reflectDataFiles(tobFile);
                    }
                }
            }
        }

        /// <summary>
        /// Fills all the column comboboxes (once only)
        /// </summary>
        /// <param name="tobFile"></param>
        private void fillComboboxes(TOB1File tobFile)
        {
            // Runs once: later calls neither add items nor read or close tobFile.
            if (!tabsFilled)
            {
                backSetting = true;
                // One shared TOB1Field named "NA" is item 0 of all thirteen boxes, which is why
                // every handler subtracts one from its index.
                TOB1Field tField = new TOB1Field();
                tField.Name = "NA";
                tField.position = 0;
                xwindcomboBox.Items.Add(tField);
                xwindcomboBox.SelectedIndex = 0;
                yaxiscomboBox.Items.Add(tField);
                yaxiscomboBox.SelectedIndex = 0;
                zaxiscomboBox.Items.Add(tField);
                zaxiscomboBox.SelectedIndex = 0;

                sonicTemperatureComboBox.Items.Add(tField);
                sonicTemperatureComboBox.SelectedIndex = 0;
                sonicDiagnosticComboBox.Items.Add(tField);
                sonicDiagnosticComboBox.SelectedIndex = 0;

                co2DensityComboBox.Items.Add(tField);
                co2DensityComboBox.SelectedIndex = 0;
                h2oDensityComboBox.Items.Add(tField);
                h2oDensityComboBox.SelectedIndex = 0;
                IRGADiagnosticComboBox.Items.Add(tField);
                IRGADiagnosticComboBox.SelectedIndex = 0;
                ambientTemperatureComboBox.Items.Add(tField);
                ambientTemperatureComboBox.SelectedIndex = 0;
                ambientPressureComboBox.Items.Add(tField);
                ambientPressureComboBox.SelectedIndex = 0;
                co2SignalStrengthComboBox.Items.Add(tField);
                co2SignalStrengthComboBox.SelectedIndex = 0;
                h2oSignalStrengthComboBox.Items.Add(tField);
                h2oSignalStrengthComboBox.SelectedIndex = 0;

                FineWireTCComboBox.Items.Add(tField);
                FineWireTCComboBox.SelectedIndex = 0;
                // Every box receives the same column names in controller order, so all boxes hold
                // the same number of items.
                for (int i = 0; i < ecController.columns.Count; i++)
                {
                    ColumnDescription col = ecController.columns[i];
                    xwindcomboBox.Items.Add(col.columnName);
                    yaxiscomboBox.Items.Add(col.columnName);
                    zaxiscomboBox.Items.Add(col.columnName);
                    sonicTemperatureComboBox.Items.Add(col.columnName);
                    sonicDiagnosticComboBox.Items.Add(col.columnName);
                    co2DensityComboBox.Items.Add(col.columnName);
                    h2oDensityComboBox.Items.Add(col.columnName);
                    IRGADiagnosticComboBox.Items.Add(col.columnName);
                    ambientTemperatureComboBox.Items.Add(col.columnName);
                    ambientPressureComboBox.Items.Add(col.columnName);
                    co2SignalStrengthComboBox.Items.Add(col.columnName);
                    h2oSignalStrengthComboBox.Items.Add(col.columnName);
                    FineWireTCComboBox.Items.Add(col.columnName);

                    // With saved selections, columns are matched by assigned variable; otherwise
                    // by the raw names in the data file. When several columns match, the last one
                    // stays selected.
                    if (ecController.columnsSelected)
                    {
                        if (col.variable.Equals("u"))
                            xwindcomboBox.SelectedIndex = xwindcomboBox.Items.Count - 1;
                        if (col.variable.Equals("v"))
                            yaxiscomboBox.SelectedIndex = yaxiscomboBox.Items.Count - 1;
                        if (col.variable.Equals("w"))
                            zaxiscomboBox.SelectedIndex = zaxiscomboBox.Items.Count - 1;
                        if (col.variable.Equals("ts"))
                            sonicTemperatureComboBox.SelectedIndex = sonicTemperatureComboBox.Items.Count - 1;
                        if (col.variable.Equals("Diag_Sonic"))
                            sonicDiagnosticComboBox.SelectedIndex = sonicDiagnosticComboBox.Items.Count - 1;
                        if (col.variable.Equals("co2"))
                            co2DensityComboBox.SelectedIndex = co2DensityComboBox.Items.Count - 1;
                        if (col.variable.Equals("h2o"))
                            h2oDensityComboBox.SelectedIndex = h2oDensityComboBox.Items.Count - 1;
                        if (col.variable.Equals("Diag_IRGA"))
                            IRGADiagnosticComboBox.SelectedIndex = IRGADiagnosticComboBox.Items.Count - 1;
                        if (col.variable.Equals("air_t"))
                            ambientTemperatureComboBox.SelectedIndex = ambientTemperatureComboBox.Items.Count - 1;
                        if (col.variable.Equals("air_p"))
                            ambientPressureComboBox.SelectedIndex = ambientPressureComboBox.Items.Count - 1;
                        if (col.variable.Equals("CO2_Sig"))
                            co2SignalStrengthComboBox.SelectedIndex = co2SignalStrengthComboBox.Items.Count - 1;
                        if (col.variable.Equals("H2O_Sig"))
                            h2oSignalStrengthComboBox.SelectedIndex = h2oDensityComboBox.Items.Count - 1;
                        if (col.variable.Equals("fast_t"))
                            FineWireTCComboBox.SelectedIndex = FineWireTCComboBox.Items.Count - 1;
                    }
                    else
                    {
                        if (col.columnName.Equals("Ux") && !ecController.columnsSelected)
                            xwindcomboBox.SelectedIndex = xwindcomboBox.Items.Count - 1;
                        if (col.columnName.Equals("Uy"))
                            yaxiscomboBox.SelectedIndex = yaxiscomboBox.Items.Count - 1;
                        if (col.columnName.Equals("Uz"))
                            zaxiscomboBox.SelectedIndex = zaxiscomboBox.Items.Count - 1;
                        if (col.columnName.Equals("Ts"))
                            sonicTemperatureComboBox.SelectedIndex = sonicTemperatureComboBox.Items.Count - 1;
                        if (col.columnName.Equals("diag_sonic"))
                            sonicDiagnosticComboBox.SelectedIndex = sonicDiagnosticComboBox.Items.Count - 1;
                        if (col.columnName.Equals("CO2"))
                            co2DensityComboBox.SelectedIndex = co2DensityComboBox.Items.Count - 1;
                        if (col.columnName.Equals("H2O"))
                            h2oDensityComboBox.SelectedIndex = h2oDensityComboBox.Items.Count - 1;
                        if (col.columnName.Equals("diag_irga"))
                            IRGADiagnosticComboBox.SelectedIndex = IRGADiagnosticComboBox.Items.Count - 1;
                        if (col.columnName.Equals("amb_tmpr"))
                            ambientTemperatureComboBox.SelectedIndex = ambientTemperatureComboBox.Items.Count - 1;
                        if (col.columnName.Equals("amb_press"))
                            ambientPressureComboBox.SelectedIndex = ambientPressureComboBox.Items.Count - 1;
                        if (col.columnName.Equals("CO2_sig_strgth"))
                            co2SignalStrengthComboBox.SelectedIndex = co2SignalStrengthComboBox.Items.Count - 1;
                        if (col.columnName.Equals("H2O_sig_strgth"))
                            h2oSignalStrengthComboBox.SelectedIndex = h2oDensityComboBox.Items.Count - 1;
                        if (col.columnName.Equals("fw"))
                            FineWireTCComboBox.SelectedIndex = FineWireTCComboBox.Items.Count - 1;
                    }
                }

                // One record is read and the file closed before the flags are reset.
                Record rec = null;
                tobFile.ReadNextRecord(out rec);
                tobFile.CloseFile();
                tabsFilled = true;
                backSetting = false;
            }
        }

        /// <summary>
        /// Fills and enables controls then initializes column selections
        /// </summary>
        private void reflectDataFiles(TOB1File tobFile)
        {
            // The list box is rebuilt from the controller's complete file list, not only the file
            // just added.
            fileListBox.Items.Clear();

            nextButton.Enabled = ecController.inputFiles.fileNames.Count > 0;
            updateButtons();

            foreach (string file in ecController.inputFiles.fileNames)
            {
                fileListBox.Items.Add(file);
            }
            // This passes tobFile on to be read, but only if the comboboxes have not been filled
            // yet; it is closed either way.
            fillComboboxes(tobFile);
            tobFile.CloseFile();
            // The acquisition frequency follows the input files' interval after every file added.
            ecController.epINIFile.acquisition_frequency = ecController.inputFiles.interval;
        }

        private void buildProjectButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads a project specified by the folder browser into the Form
        /// </summary>
        private void outputDirectoryButton_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current project folder when one is set, otherwise at a
            // fixed default folder.
            if (projectDirectoryLabel.Text != "")
                folderBrowserDialog.SelectedPath = projectDirectoryLabel.Text;
            else
                folderBrowserDialog.SelectedPath = @"C:\Velvinix\EasyFlux-PC\";


            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                string projectPath = folderBrowserDialog.SelectedPath;

                // The sender is passed on so that LoadProject can ask before loading when
                // newProjectButton started it.
                projectPath = LoadProject(sender, projectPath);
            }
        }

        private string LoadProject(object sender, string projectPath)
        {
            // A substring test on the whole path: any path containing "ini" steps up one folder,
            // so X\site\ini becomes X\site.
            if (projectPath.Contains("ini")) // treat a load as if they clicked on the project_x directory instead.
            {
                projectPath = Directory.GetParent(projectPath).FullName;
            }
            // Output folders step up one level as well: X\site\EasyFlux_output becomes X\site.
            if (projectPath.Contains("EasyFlux_output") || projectPath.Contains("EPOut")) // treat as if they clicked on the project_x directory instead.
            {
                projectPath = Directory.GetParent(projectPath).FullName;
            }

            // The controller is reset before the folder's paths are assigned, so nothing from the
            // previous project carries over.
            ecController.newProject();
            ecController.projectFile.data_path = projectPath;
            // The .eddypro file is used when it exists; otherwise the .easyflux name is set
            // whether or not that file exists.
            ecController.projectFile.file_name = projectPath + "\\ini\\processing.eddypro";
            if (!File.Exists(ecController.projectFile.file_name))
                ecController.projectFile.file_name = projectPath + "\\ini\\processing.easyflux";
            ecController.projectFile.proj_file = projectPath + "\\ini\\datafile.metadata";
            ecController.projectFile.out_path = projectPath + "\\EasyFlux_output";
            logfilename = projectPath + "\\EasyFlux_output\\processing.log";
            ecController.epINIFile.file_name = projectPath + "\\ini\\datafile.metadata";

            // The recent list stores the processing file path, which displayRecentProjects turns
            // back into the project folder.
            recentProjectList.addProject(ecController.projectFile.file_name);
            recentProjectList.savefileNames(false);
            displayRecentProjects();

            // Placeholder title and ID, kept only when no processing file is loaded below.
            ecController.projectFile.project_title = "project_1";
            ecController.projectFile.project_id = "p1";
            projectDirectoryLabel.Text = projectPath;
            projectTitleTextBox.Text = ecController.projectFile.project_title;
            projectIDTextBox.Text = ecController.projectFile.project_id;

            // The input list is emptied so that only this folder's data files are listed
            // afterwards.
            ecController.inputFiles.clear();
            fileListBox.Items.Clear();

            // Skipped when browseToOpenFile is loading a chosen file or when the folder has no
            // processing file; either way the returnToForm1 message refreshes the buttons.
            if (!explicitlyLoadedFile && File.Exists(ecController.projectFile.file_name))
            {
                // From newProjectButton the user is asked first; from any other sender the file is
                // loaded without asking.
                if (sender.Equals(newProjectButton))
                {
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("A project file was found in the selected directory.  Do you want to load it?", "Load Project", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        ecController.loadProject(ecController.projectFile.file_name, false);
                        projectTitleTextBox.Text = ecController.projectFile.project_title;
                        projectIDTextBox.Text = ecController.projectFile.project_id;
                    }
                }
                else
                {
                    ecController.loadProject(ecController.projectFile.file_name, false);
                    projectTitleTextBox.Text = ecController.projectFile.project_title;
                    projectIDTextBox.Text = ecController.projectFile.project_id;
                }

                // The scan uses projectPath, so a recent-project label and a trimmed "ini" or
                // output folder find the project's data files too.
                string[] filesInDirectory = Directory.GetFiles(projectPath + "/", "*.dat");
                if (filesInDirectory.Length > 0)
                {
                    // Here the ID comes from the first .dat file of any name, not only names
                    // ending in the current ID.
                    string project_id = ecController.getProjectIdFromFilename(filesInDirectory[0]);
                    ecController.projectFile.project_id = project_id;
                    projectIDTextBox.Text = ecController.projectFile.project_id;
                }

                // tobFile and result hold only the last file in the loop. Earlier files are handed
                // to the controller, not reflected individually, and closed.
                TOB1File tobFile = null;
                TOB1File.tob_open_file_results result = TOB1File.tob_open_file_results.dft_open_unknown_error;
                foreach (string path in filesInDirectory)
                {
                    // The previous file is closed only when it opened successfully.
                    if (result == TOB1File.tob_open_file_results.dft_open_success)
                        tobFile.CloseFile();
                    tobFile = new TOB1File();
                    result = tobFile.OpenFile(path);
                    if (result != TOB1File.tob_open_file_results.dft_open_failed)
                        ecController.OpenFile(path);
                }
                // Only the last file is reflected, and only if it opened with success;
                // reflectDataFiles closes it.
                if (result == TOB1File.tob_open_file_results.dft_open_success)
                    reflectDataFiles(tobFile);
                // Refreshes Next and the page buttons from the input list just rebuilt.
                observerNotify(this, new aEventArgs((int)Events.returnToForm1, null));
            }
            else
            {
                observerNotify(this, new aEventArgs((int)Events.returnToForm1, null));
            }

            ecController.projectFile.data_path = projectPath;
            ecController.projectFile.out_path = projectPath + "\\EasyFlux_output";
            // The output folder is created if missing, so the file browser below has somewhere to
            // open.
            Directory.CreateDirectory(ecController.projectFile.out_path);
            displayOutputFiles();

            projectDirectoryLabel.Text = projectPath;
            // Runs after the files are loaded, so the comboboxes follow the loaded metadata's
            // column variables.
            ReflectProjectColumns();
            currentPage = Pages.filesPage;
            wizardPages1.SelectedIndex = (int)currentPage - 1;
            backButton.Enabled = true;
            exportProjectFileToolStripMenuItem.Enabled = true;
            exportFileMetadataToolStripMenuItem.Enabled = true;
            convertFileToolStripMenuItem.Enabled = true;
            restoreDefaultsToolStripMenuItem.Enabled = true;
            updateQuickMenuColors();
            // The trimmed folder is returned; browseToOpenFile passes it to afterFileLoaded as the
            // data folder.
            return projectPath;
        }
        private void buildProjectButton_Click_1(object sender, EventArgs e)
        {
            // Screen values go into the project first, so the export writes what the user sees.
            screenToProject();
            progressForm = new ProgressForm(ecController);
            this.AddOwnedForm(progressForm);
            // Every build creates a new ProgressForm and attaches the handler to that instance.
            progressForm.filePreparationFinished += new EventHandler<System.EventArgs>(onFilePreparationFinished);
            progressForm.Show();
            // When file preparation ends, onFilePreparationFinished starts the engines; completion
            // comes back through obs_processingComplete.
            progressForm.exportFiles();
        }

        private void onFilePreparationFinished(object sender, System.EventArgs e)
        {
            // The engines are started with the project's data folder.
            ecController.ExecuteEngineVersion(ecController.projectFile.data_path);
        }

        private void inputsButton_Click(object sender, EventArgs e)
        {
            currentPage = Pages.filesPage;
            // The files page allows Next only when at least one input file is listed.
            nextButton.Enabled = ecController.inputFiles.fileNames.Count > 0;
            backButton.Enabled = true;
            wizardPages1.SelectedIndex = (int)currentPage - 1;
            updateQuickMenuColors();
        }

        private void siteButton_Click(object sender, EventArgs e)
        {
            currentPage = Pages.SiteInformationPage;
            // These middle pages enable Next and Back whatever the input count.
            nextButton.Enabled = true;
            backButton.Enabled = true;
            // currentPage is set before SelectedIndex so that wizardPages1_SelectedIndexChanged
            // loads the help for the new page.
            wizardPages1.SelectedIndex = (int)currentPage - 1;
            updateQuickMenuColors();
        }

        private void fileDefinitionButton_Click(object sender, EventArgs e)
        {
            currentPage = Pages.inputScreenPage;
            nextButton.Enabled = true;
            backButton.Enabled = true;
            wizardPages1.SelectedIndex = (int)currentPage - 1;
            updateQuickMenuColors();
        }

        private void corrections1Button_Click(object sender, EventArgs e)
        {
            currentPage = Pages.correctionsPage1;
            nextButton.Enabled = true;
            backButton.Enabled = true;
            wizardPages1.SelectedIndex = (int)currentPage - 1;
            updateQuickMenuColors();
        }

        private void corrections2Button_Click(object sender, EventArgs e)
        {
            currentPage = Pages.correctionsPage2;
            nextButton.Enabled = true;
            backButton.Enabled = true;
            wizardPages1.SelectedIndex = (int)currentPage - 1;
            updateQuickMenuColors();
        }

        private void outputPageButton_Click(object sender, EventArgs e)
        {
            currentPage = Pages.outputsPage;
            // The outputs page leaves Next and Back as they were.
            wizardPages1.SelectedIndex = (int)currentPage - 1;
            updateQuickMenuColors();
        }

        private void yaxiscomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                if (yaxiscomboBox.SelectedIndex > 0)
                {
                    ColumnDescription col = ecController.columns[yaxiscomboBox.SelectedIndex - 1];
                    // Same mapping as the x axis: item k gives columns[k-1] the "v" settings.
                    moveColumn("v", col);
                }
            }
        }

        private void zaxiscomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                if (zaxiscomboBox.SelectedIndex > 0)
                {
                    ColumnDescription col = ecController.columns[zaxiscomboBox.SelectedIndex - 1];
                    moveColumn("w", col);
                }
            }
        }

        private void sonicTemperatureComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                if (sonicTemperatureComboBox.SelectedIndex > 0)
                {
                    ColumnDescription col = ecController.columns[sonicTemperatureComboBox.SelectedIndex - 1];
                    // The column first takes over the "ts" settings, then fixed sonic temperature
                    // values overwrite them.
                    moveColumn("ts", col);
                    col.EneName = "Sonic Temperature";
                    col.variable = "ts";
                    col.unit_in = "celsius";
                    col.instrument = "csat3_1";
                    col.ignored = false;
                }
            }
        }

        private void sonicDiagnosticComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                if (sonicDiagnosticComboBox.SelectedIndex > 0)
                {
                    ColumnDescription col = ecController.columns[sonicDiagnosticComboBox.SelectedIndex - 1];
                    // The holder is found by column type, not by variable name.
                    moveColumn(ColumnType.columnTypeSonicDiagnostic, col);
                    col.EneName = "Not set";
                    col.variable = "Diag_Sonic";
                    col.unit_in = "dimensionless";
                    col.conversion = "gain_offset";
                    col.instrument = "csat3_1";
                    col.measure_type = "other";
                    col.ignored = false;
                    col.columnType = ColumnType.columnTypeSonicDiagnostic;
                    // The stored value is the combobox index, one more than the column's position:
                    // picking columns[4] stores 5.
                    ecController.inputFiles.col_diag_sonic = sonicDiagnosticComboBox.SelectedIndex;
                }
            }
        }

        private void co2DensityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                if (co2DensityComboBox.SelectedIndex > 0)
                {
                    ColumnDescription col = ecController.columns[co2DensityComboBox.SelectedIndex - 1];
                    // Only the settings move; with no "co2" holder the column gets just the
                    // variable name.
                    moveColumn("co2", col);
                    ecController.inputFiles.col_co2 = co2DensityComboBox.SelectedIndex;
                }
            }
        }

        private void h2oDensityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                if (h2oDensityComboBox.SelectedIndex > 0)
                {
                    ColumnDescription col = ecController.columns[h2oDensityComboBox.SelectedIndex - 1];
                    moveColumn("h2o", col);
                    ecController.inputFiles.col_h2o = h2oDensityComboBox.SelectedIndex;
                }
            }
        }

        private void IRGADiagnosticComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                if (IRGADiagnosticComboBox.SelectedIndex > 0)
                {
                    ColumnDescription col = ecController.columns[IRGADiagnosticComboBox.SelectedIndex - 1];
                    moveColumn("Diag_IRGA", col);
                    // ignored, measure_type and columnType are not set here, so they come from the
                    // former holder or keep the column's own values.
                    col.variable = "Diag_IRGA";
                    col.unit_in = "dimensionless";
                    col.conversion = "gain_offset";
                    col.instrument = "generic_open_path_1";
                    ecController.inputFiles.col_diag_irga = IRGADiagnosticComboBox.SelectedIndex;
                }
            }
        }

        private void ambientTemperatureComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                if (ambientTemperatureComboBox.SelectedIndex > 0)
                {
                    ColumnDescription col = ecController.columns[ambientTemperatureComboBox.SelectedIndex - 1];
                    moveColumn("air_t", col);
                    col.variable = "air_t";
                    col.unit_in = "celsius";
                    col.instrument = "generic_open_path_1";
                    col.ignored = false;
                    col.columnType = ColumnType.columnTypeUnknown;
                    // The combobox index is stored, including the one-item offset for NA.
                    ecController.inputFiles.col_air_t = ambientTemperatureComboBox.SelectedIndex;
                }
            }
        }

        private void ambientPressureComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                if (ambientPressureComboBox.SelectedIndex > 0)
                {
                    ColumnDescription col = ecController.columns[ambientPressureComboBox.SelectedIndex - 1];
                    moveColumn("air_p", col);
                    col.EneName = "Pe";
                    col.variable = "air_p";
                    col.unit_in = "kpa";
                    col.instrument = "generic_open_path_1";
                    col.ignored = false;
                    col.columnType = ColumnType.columnTypeUnknown;
                    // As above, the index stored is the combobox position, not the column
                    // position.
                    ecController.inputFiles.col_air_p = ambientPressureComboBox.SelectedIndex;
                }
            }
        }

        private void co2SignalStrengthComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                if (co2SignalStrengthComboBox.SelectedIndex > 0)
                {
                    ColumnDescription col = ecController.columns[co2SignalStrengthComboBox.SelectedIndex - 1];
                    // Signal strength columns store no index in inputFiles; only the column
                    // description changes.
                    moveColumn("CO2_Sig", col);
                    col.EneName = "Not set";
                    col.variable = "CO2_Sig";
                    col.unit_in = "dimensionless";
                    col.conversion = "gain_offset";
                    col.instrument = "generic_open_path_1";
                    col.measure_type = "other";
                    col.ignored = false;
                }
            }
        }

        private void h2oSignalStrengthComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                if (h2oSignalStrengthComboBox.SelectedIndex > 0)
                {
                    ColumnDescription col = ecController.columns[h2oSignalStrengthComboBox.SelectedIndex - 1];
                    moveColumn("H2O_Sig", col);
                    col.EneName = "Not set";
                    col.variable = "H2O_Sig";
                    col.unit_in = "dimensionless";
                    col.instrument = "generic_open_path_1";
                    col.measure_type = "other";
                    col.ignored = false;
                }
            }
        }

        private void FineWireTCComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                if (FineWireTCComboBox.SelectedIndex > 0)
                {
                    // Every column holding fast_t is reset first; the chosen column's former
                    // variable is then overwritten without being handed to another column.
                    resetColumn("fast_t");
                    ColumnDescription col = ecController.columns[FineWireTCComboBox.SelectedIndex - 1];
                    col.EneName = "Te";
                    col.variable = "fast_t";
                    col.unit_in = "celsius";
                    col.ignored = false;
                    col.columnType = ColumnType.columnTypeUnknown;
                }
            }
        }

        private void projectIDTextBox_TextChanged(object sender, EventArgs e)
        {
            // Runs on typing and on every programmatic Text change elsewhere, keeping project_id
            // equal to the box text.
            ecController.projectFile.project_id = projectIDTextBox.Text;
        }

        private void RenameFilesWithID()
        {
            // All .dat files in the data folder are considered, whatever their names.
            string[] filesInDirectory = Directory.GetFiles(ecController.projectFile.data_path + "/", "*.dat");
            if (filesInDirectory.Length > 0)
            {
                string project_id = ecController.getProjectIdFromFilename(filesInDirectory[0]);
                string project_id2 = project_id;
                // The IDs of the first two files are compared; with a single file it is compared
                // with itself.
                if (filesInDirectory.Length > 1)
                {
                    project_id2 = ecController.getProjectIdFromFilename(filesInDirectory[1]);
                }
                // Renaming happens only when both IDs agree and differ from the project's current
                // ID.
                if (project_id2 == project_id && !ecController.projectFile.project_id.Equals(project_id))
                {
                    // The input and column lists are emptied first, since every listed path is
                    // about to change.
                    ecController.inputFiles.Clear();
                    ecController.columns.Clear();
                    foreach (string filePath in filesInDirectory)
                    {
                        string backSlashedPath = filePath.Replace('/', '\\');
                        // Every occurrence of the old ID in the full path is replaced: with "p1"
                        // and a project ID of "p2", X\site_p1.dat becomes X\site_p2.dat.
                        string newPath = backSlashedPath.Replace(project_id, ecController.projectFile.project_id);

                        try
                        {
                            File.Move(backSlashedPath, newPath);
                        }
                        catch (IOException ex)
                        {
                            // A failed rename is reported and the loop goes on with the next file.
                            System.Windows.Forms.MessageBox.Show(String.Format(ex.Message + " Unable to rename {0} to {1}", backSlashedPath, newPath), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    // The folder is listed again; after the clear above, every .dat file is
                    // reopened and reflected.
                    string[] filesInDirectory2 = Directory.GetFiles(ecController.projectFile.data_path + "/", "*.dat");
                    foreach (string fileName in filesInDirectory2)
                    {
                        if (ecController.inputFiles.fileNames.IndexOf(fileName) == -1)
                        {
                            TOB1File tobFile = new TOB1File();
                            tobFile.OpenFile(fileName);
                            ecController.OpenFile(fileName);
                            reflectDataFiles(tobFile);
                        }
                    }
                }
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Neither radio handler tests Checked, and CheckedChanged is raised for the button
            // being cleared as well as the one being set.
            if (!backSetting)
            {
                // The EC150 layout also sets tlag_meth to 2; the Irgason handler leaves tlag_meth
                // as it is.
                ecController.epINIFile.useEC150();
                ecController.projectFile.tlag_meth = 2;
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (!backSetting)
            {
                ecController.epINIFile.useIrgason();
            }
 
        }

        // Create New Project button
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Only the project's paths are set: no files are loaded, no folders created, and the
            // shown ID is the current one.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                ecController.projectFile.data_path = folderBrowserDialog.SelectedPath;
                ecController.projectFile.file_name = folderBrowserDialog.SelectedPath + "\\ini/processing.easyflux";
                ecController.projectFile.proj_file = folderBrowserDialog.SelectedPath + "\\ini\\datafile.metadata";
                ecController.projectFile.out_path = folderBrowserDialog.SelectedPath + "\\EasyFlux_output";
                ecController.epINIFile.file_name = folderBrowserDialog.SelectedPath + "\\ini\\datafile.metadata";
                projectDirectoryLabel.Text = folderBrowserDialog.SelectedPath;
                projectIDTextBox.Text = ecController.projectFile.project_id;
            }
        }

        /// <summary>
        /// loads help info into the help panel (The docked member on the right)
        /// </summary>
        /// <param name="helpFileName"></param>
        void loadHelp(string helpFileName)
        {
            // Combine inserts the separator between the help folder and the page name.
            string file = System.IO.Path.Combine(HelpLibDir, helpFileName);
            // The help page is shown as a local file URI.
            this.WebDocView.Url = new Uri(String.Format("file:///" + file));
        }

        private void wizardPages1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The help panel is made visible on the first page change and left visible.
            if (!this.helppanel.Visible) this.helppanel.Visible = true; // Activate the help panel if not active.
            // The help is chosen by currentPage, not by the tab index, so handlers must set
            // currentPage before changing tabs.
            switch (currentPage)
            {
                case Pages.projectPage:
                    loadHelp("Project.htm");
                    break;

                case Pages.filesPage:
                    loadHelp(@"Select Files.htm");
                    break;

                case Pages.SiteInformationPage:
                    loadHelp(@"Site Information.htm");
                    break;

                case Pages.inputScreenPage:
                    loadHelp(@"File Definition.htm");
                    break;

                case Pages.correctionsPage1:
                    loadHelp(@"Despike and Rotation.htm");
                    break;

                case Pages.correctionsPage2:
                    loadHelp(@"Corrections.htm");
                    break;

                case Pages.outputsPage:
                    loadHelp(@"Output Options.htm");
                    break;

                case Pages.consolePage:
                    loadHelp(@"Output Console.htm");
                    break;

                case Pages.epoutPage:
                    loadHelp(@"Output Files.htm");
                    break;
            }
        }


        private void removeSelectedButton_Click(object sender, EventArgs e)
        {
            foreach (string file in fileListBox.SelectedItems)
            {
                // Files are removed from the controller's list; the list box is then rebuilt from
                // what remains.
                ecController.inputFiles.Remove(file);
            }
            fileListBox.Items.Clear();
            foreach (string file in ecController.inputFiles.fileNames)
            {
                fileListBox.Items.Add(file);
            }
            // Removing the last file disables Next and, through updateButtons, the later page
            // buttons.
            nextButton.Enabled = ecController.inputFiles.fileNames.Count > 0;
            updateButtons();
        }

        private void updateButtons()
        {
            // The later page buttons follow nextButton; projectButton and inputsButton are left as
            // they are.
            siteButton.Enabled = nextButton.Enabled;
            fileDefinitionButton.Enabled = nextButton.Enabled;
            corrections1Button.Enabled = nextButton.Enabled;
            corrections2Button.Enabled = nextButton.Enabled;
            outputPageButton.Enabled = nextButton.Enabled;
            outputConsolePageButton1.Enabled = nextButton.Enabled;
            outputFilesPageButton.Enabled = nextButton.Enabled;
            // The console shows the wait cursor while no input files are listed.
            consoleTextBox.UseWaitCursor = !nextButton.Enabled;
        }

        /// <summary>
        /// The help button in the menu strip has been pressed
        /// </summary>
        private void miHelp_Click(object sender, EventArgs e)
        {
            ShowHelp(); // this shows the document and the contents tab
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            // Shown modally, reusing the AboutBox created in the constructor.
            aboutBoxDialog.ShowDialog();
        }

        /// <summary>
        /// Load settings
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The settings file exists only after a first close; until then the designer's size
            // and position apply.
            if (System.IO.File.Exists(appSettingsFilename))
            {
                //Bring up the EasyFlux-PC in the last position and size.
                XElement xmlIn = XElement.Load(appSettingsFilename);
                loadSizeInfo(xmlIn);
            }
            // Dock the panel across the full form.  This is here in case we choose to hide or show it in the future
            // A hiden panel is sent to the bottom of the form for some reason.
            FileBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        //Save settings
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The root element is named after the product reported by AppInfo.
            XElement xmlSizeInfo = new XElement(MyAppInfo.Product);
            saveSizeInfo(xmlSizeInfo);

            // The folder is created first; CreateDirectory does nothing when it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(appSettingsFilename));
            // UTF8Encoding(false) writes no byte order mark, and false as the second argument
            // overwrites any old file.
            StreamWriter sw = new StreamWriter(appSettingsFilename, false, new UTF8Encoding(false));
            xmlSizeInfo.Save(sw);
            sw.Close();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which saves the window settings.
            this.Close();
        }
    }
    
}
