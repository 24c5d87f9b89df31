/*
 * Event handlers for the main window of a wizard-style application. Page changes set currentPage
 * and select tab currentPage - 1. Project data is edited and saved through ecController, and
 * processing runs are started, paused and stopped from here. processButton_Click locks navigation
 * and menus, opens a timestamped log and calls buildAndRun; stopButton_Click aborts the run
 * through ecController and calls unlockControls to undo that locking. Other handlers copy text-box
 * values into ecController's project and INI objects, and browser controls list output files and
 * send non-file links to the system.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using ZENLELIX.Forms;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

namespace EasyFlux
{
    public partial class Form1 : ZenlelixMainForm
    {
        private void exportFileMetadataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = ecController.projectFile.project_id + ".metadata";
            saveFileDialog1.DefaultExt = "metadata";
            // FilterIndex is one-based, so this selects the third entry of the dialog's filter
            // list.
            saveFileDialog1.FilterIndex = 3;
            // This assignment comes last, so the dialog proposes proj_file rather than the
            // id-based name set above.
            saveFileDialog1.FileName = ecController.projectFile.proj_file;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ecController.saveMetadata(saveFileDialog1.FileName, true);
            }

        }
        private void aboutEasyFluxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aboutBoxDialog.ShowDialog();
        }

        private void projectIDTextBox_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the ID box rather than on each keystroke, so renaming happens
            // once per edit.
            RenameFilesWithID();
        }

        private void projectTitleTextBox_TextChanged(object sender, EventArgs e)
        {
            ecController.projectFile.project_title = projectTitleTextBox.Text;
            // epINIFile can be null, and then only the project file receives the new title.
            if (ecController.epINIFile != null)
            {
                ecController.epINIFile.Title = projectTitleTextBox.Text;
            }

        }

        private void hfRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Options 1 to 3 disable the spatial separation box and options 4 and 5 enable it. No
            // handler reads Checked, so each one also runs when its button is cleared.
            spatialSeparationCheckBox.Enabled = false;
        }

        private void hfRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            spatialSeparationCheckBox.Enabled = false;
        }

        private void hfRadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            spatialSeparationCheckBox.Enabled = false;
        }

        private void hfRadioButton4_CheckedChanged(object sender, EventArgs e)
        {
            spatialSeparationCheckBox.Enabled = true;
        }

        private void hfRadioButton5_CheckedChanged(object sender, EventArgs e)
        {
            spatialSeparationCheckBox.Enabled = true;
        }
        private void FilenameButton_Click(object sender, EventArgs e)
        {
            // Only a successful browse moves to the files page and enables the export, convert and
            // restore menu items.
            if (browseToOpenFile())
            {
                    currentPage = Pages.filesPage;
                    // Pages values sit one above the tab indices, so filesPage maps to tab
                    // (int)filesPage - 1.
                    wizardPages1.SelectedIndex = (int)currentPage - 1;
                    exportProjectFileToolStripMenuItem.Enabled = true;
                    exportFileMetadataToolStripMenuItem.Enabled = true;
                    backButton.Enabled = true;
                    convertFileToolStripMenuItem.Enabled = true;
                    restoreDefaultsToolStripMenuItem.Enabled = true;
                    updateQuickMenuColors();
            }

        }

        private void processButton_Click(object sender, EventArgs e)
        {
            consoleTextBox.UseWaitCursor = true;
            // The timestamp pattern has no colons, which Windows file names cannot contain, and it
            // gives each run its own log under data_path\ini.
            logfilename = ecController.projectFile.data_path + "\\ini\\processing" + DateTime.Now.ToString("yyyy-MM-ddTHHmmss") + ".log";
            if (Directory.Exists(ecController.projectFile.out_path))
            {
                string[] files = Directory.GetFiles(ecController.projectFile.out_path);
                // removeFiles is assigned only when earlier output exists; otherwise it keeps
                // whatever value it already had.
                if (files.Length != 0)
                {
                    DialogResult res = MessageBox.Show("There are output files from a prior run in the output directory.  Do you want to remove the existing files?", "Remove existing output files?", MessageBoxButtons.YesNo);
                    ecController.removeFiles = res == DialogResult.Yes;
                }
            }
            projectButton.Enabled = false;
            backButton.Enabled = false;            
            nextButton.Enabled = false;
            fileToolStripMenuItem.Enabled = false;
            helpToolStripMenuItem.Enabled = false;
            processButton.Enabled = false;
            stopButton.Enabled = true;
            pauseButton.Enabled = true;
            pauseButton.Text = "Pause";
            // nextButton was just disabled, so inputsButton is disabled too.
            inputsButton.Enabled = nextButton.Enabled;
            updateButtons();
            consoleTextBox.Clear();
            // A new writer is opened only when none exists, so a writer left from an earlier run
            // is reused and the name computed above goes unused.
            if (logfile == null)
            {
                string logDir = Path.GetDirectoryName(logfilename);
                // The writer does not create folders, so the ini directory is created first.
                if (!(Directory.Exists(logDir)))
                {
                    Directory.CreateDirectory(logDir);
                }
                try
                {
                    // If access is denied, logfile stays null.
                    logfile = new StreamWriter(logfilename, false);
                }
                
                catch (UnauthorizedAccessException)
                {
                }


            }

            // The run starts only after every control that could change the project mid-run has
            // been locked.
            buildAndRun();

        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // The controller aborts before the controls unlock, so the user cannot start another
            // run while this one is still stopping.
            ecController.AbortRun();
            unlockControls();
        }

        /// <summary>
        /// Unlocks the controls that a run locks.
        /// </summary>
        private void unlockControls()
        {
            projectButton.Enabled = true;
            backButton.Enabled = true;
            nextButton.Enabled = true;
            fileToolStripMenuItem.Enabled = true;
            helpToolStripMenuItem.Enabled = true;
            processButton.Enabled = true;
            stopButton.Enabled = false;
            pauseButton.Enabled = false;
            // nextButton was just re-enabled, so inputsButton becomes enabled as well.
            inputsButton.Enabled = nextButton.Enabled;
            updateButtons();

        }

        private void outputConsolePageButton1_Click(object sender, EventArgs e)
        {
            currentPage = Pages.consolePage;
            nextButton.Enabled = true;
            backButton.Enabled = true;

            wizardPages1.SelectedIndex = (int)currentPage - 1;
            updateQuickMenuColors();


        }
        private void outputFilesPageButton_Click(object sender, EventArgs e)
        {
            // The output-files page has no later page, so Next is disabled.
            currentPage = Pages.epoutPage;
             nextButton.Enabled = false;
             backButton.Enabled = true;

            wizardPages1.SelectedIndex = (int)currentPage - 1;

            updateQuickMenuColors();

            // Docking fills the page with the file browser each time the page is shown.
            FileBrowser.Dock = DockStyle.Fill;
        }

        private void pauseButton_Click(object sender, EventArgs e)
        {
            ecController.pause();
            // The label is set from enginePaused after pause() returns, so it shows the state the
            // controller actually reached.
            if (ecController.enginePaused)
            {
                pauseButton.Text = "Resume";
            }
            else
            {
                pauseButton.Text = "Pause";
            }
            // The wait cursor appears only while the engine is running.
            consoleTextBox.UseWaitCursor = !ecController.enginePaused;

        }

        private void openToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            browseToOpenFile();

        }

        private void exportProjectFileToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // All three paths are saved so that, after the export, the open project still points
            // at its own files.
            string saveoldfile = ecController.projectFile.file_name;
            string saveoldMetadatafile = ecController.projectFile.proj_file;
            string saveoldIniFile = ecController.epINIFile.file_name;
            saveFileDialog1.FileName = ecController.projectFile.project_title + ".easyflux";
            saveFileDialog1.DefaultExt = "easyflux";
            saveFileDialog1.FilterIndex = 2;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Choosing D:\x\site.easyflux, for example, also writes D:\x\site.metadata beside
                // it.
                string newMetadataFile = Path.ChangeExtension(saveFileDialog1.FileName, ".metadata");
                ecController.projectFile.proj_file = newMetadataFile;
                ecController.epINIFile.file_name = saveFileDialog1.FileName;
                ecController.saveProject(saveFileDialog1.FileName, true);
                ecController.saveMetadata(newMetadataFile, true);
                ecController.projectFile.proj_file = saveoldMetadatafile;
                ecController.projectFile.file_name = saveoldfile;    // restore old files
                ecController.epINIFile.file_name = saveoldIniFile;

            }
        }

        private void projectButton_Click(object sender, EventArgs e)
        {
            currentPage = Pages.projectPage;
            backButton.Enabled = false;
            wizardPages1.SelectedIndex = (int)currentPage - 1;
            // The recent-projects list is refreshed each time the project page is shown.
            displayRecentProjects();
            updateQuickMenuColors();
        }

        private void FileBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            String url;
            url = FileBrowser.Url.ToString().Replace("file:///", "");
            url = url.Replace("/", @"\");
            outputFilesPathTextBox.Text = url;
            // Up follows the browser's history, so it steps back to the last page visited, not
            // necessarily the parent folder.
            UpButton.Enabled = FileBrowser.CanGoBack;
        }

        private void UpButton_Click(object sender, EventArgs e)
        {
            FileBrowser.GoBack();
        }
        private void sonicOrientationTextBox_TextChanged(object sender, EventArgs e)
        {
            // While backSetting is true the box is being filled by code, and no instrument value
            // changes.
            if (!backSetting && ecController.epINIFile.instruments.Count > 0)
            {
                // TryParse writes 0 into north_offset when the text is not a number.
                double.TryParse(sonicOrientationTextBox.Text, out ecController.epINIFile.instruments[0].north_offset);
                //Update separation distance based on instrument heading.
                if (ecController.epINIFile.instruments.Count > 1 && ecController.epINIFile.instruments[1].northward_separation != 0.01)
                {


                    // The new north_offset changes the heading, so both separation components of
                    // the gas analyser are recomputed from a fixed 4.997 distance at bearing north_offset + 144.456
                    // degrees. With north_offset 0, northward is about 4.997 * cos(144.456°) ≈
                    // -4.07 and eastward about 4.997 * sin(144.456°) ≈ 2.90.
                    ecController.epINIFile.instruments[1].northward_separation = 4.997 * Math.Cos((ecController.epINIFile.instruments[0].north_offset + 144.456) * Math.PI / 180);
                    ecController.epINIFile.instruments[1].eastward_separation = 4.997 * Math.Sin((ecController.epINIFile.instruments[0].north_offset + 144.456) * Math.PI / 180);

                }
            }
        }
        private void ProjectLabel1_Click(object sender, EventArgs e)
        {
            // Each recent-project label holds a directory path as its text, so one handler serves
            // all the labels.
            Label lab = (Label)sender;
            if (Directory.Exists(lab.Text))
            {
                LoadProject(sender, lab.Text);
            }
            else
            {
                MessageBox.Show("The selected project directory cannot be found!");
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the recent-projects list when the window closes.
            recentProjectList.savefileNames(true);
        }

        private void sonicDiagnosticsCheckBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void WebDocView_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Don't permit navigation to anything but file portion of the document
            if (!e.Url.IsFile)
            {
                // Non-file links open in the system's default handler, and navigation inside the
                // control is cancelled.
                System.Diagnostics.Process.Start(e.Url.ToString());
                e.Cancel = true;
            }
        }

        private void easyFluxPCHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help folder is built by plain concatenation, so FluxLibDir must end with a path
            // separator.
            var helpDir = FluxLibDir + "HTML5\\";
            var docPath = System.IO.Path.Combine(helpDir, "Default.htm");
            // String.Format is given no arguments, so the path is used as it stands.
            var docUrl = new Uri(String.Format("file:///" + docPath));
            System.Diagnostics.Process.Start(docUrl.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; base.Dispose runs in every case after
            // they are released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
