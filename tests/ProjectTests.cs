/*
 * Opens an exported project through Form1 the way the UI does, either from a recent-project label
 * or from a chosen processing file, and checks the form fields, the file list and the wizard page.
 * It also checks that a moved project takes the data files in its new folder, and that leaving the
 * ID box renames the data files to the new ID.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyFlux.Tests
{
    public class ProjectTests
    {
        static string ExportedProject(out string[] inputs)
        {
            string project;
            // Exporting writes ini/processing.eddypro, which the openings below rely on.
            Tob1.NewProject(out project, out inputs).ExportFiles(project);
            return project;
        }

        static Form1 OpenedFromRecentLabel(string project)
        {
            Form1 form = new Form1();
            Label label = StartTests.Field<Label>(form, "ProjectLabel1");
            // The label holds the project folder, and its click handler is called directly as a
            // click would.
            label.Text = project;
            StartTests.Call(form, "ProjectLabel1_Click", label, EventArgs.Empty);
            return form;
        }

        [Fact]
        public void ARecentProjectLabelLoadsTheProjectFolder()
        {
            string[] inputs;
            string project = ExportedProject(out inputs);
            using (Form1 form = OpenedFromRecentLabel(project))
            {

                ECController controller = StartTests.Field<ECController>(form, "ecController");
                Assert.Equal("Site A", StartTests.Field<TextBox>(form, "projectTitleTextBox").Text);
                Assert.Equal("p1", StartTests.Field<TextBox>(form, "projectIDTextBox").Text);
                Assert.Equal("u", controller.epINIFile.columns[3].variable);
                Assert.Equal(inputs, StartTests.Field<ListBox>(form, "fileListBox").Items.Cast<string>());
                // After loading, the wizard shows its second page with Next enabled.
                Assert.Equal(1, StartTests.Field<TabControl>(form, "wizardPages1").SelectedIndex);
                Assert.True(StartTests.Field<Button>(form, "nextButton").Enabled);
            }
        }

        /// <summary>
        /// browseToOpenFile after its dialog.
        /// </summary>
        static Form1 OpenedFromProcessingFile(string processingFile, out string projectPath)
        {
            Form1 form = new Form1();
            StartTests.SetField(form, "explicitlyLoadedFile", true);
            projectPath = (string)StartTests.Call(form, "LoadProject", form, Path.GetDirectoryName(processingFile));
            StartTests.SetField(form, "explicitlyLoadedFile", false);
            StartTests.Field<ECController>(form, "ecController").loadProject(processingFile);
            StartTests.Call(form, "afterFileLoaded", projectPath);
            return form;
        }

        [Fact]
        public void OpeningAProcessingFileLoadsItsTitleIdAndDataFiles()
        {
            string[] inputs;
            string project = ExportedProject(out inputs);
            string projectPath;
            using (Form1 form = OpenedFromProcessingFile(project + "/ini/processing.eddypro", out projectPath))
            {
                Assert.Equal(project, projectPath);
                Assert.Equal("Site A", StartTests.Field<TextBox>(form, "projectTitleTextBox").Text);
                Assert.Equal("p1", StartTests.Field<TextBox>(form, "projectIDTextBox").Text);
                Assert.Equal(inputs, StartTests.Field<ListBox>(form, "fileListBox").Items.Cast<string>());
            }
        }

        [Fact]
        public void OpeningAMovedProjectTakesTheDataFilesOfItsNewFolder()
        {
            string[] inputs;
            string project = ExportedProject(out inputs);
            // With the originals deleted, the file list can only come from the copies.
            foreach (string input in inputs)
                File.Delete(input);
            string moved = Tob1.NewFolder();
            // File.Copy does not create folders, so ini must exist before the copies keep their
            // paths relative to the old project folder.
            Directory.CreateDirectory(moved + "/ini");
            foreach (string file in Directory.GetFiles(project, "*", SearchOption.AllDirectories))
                File.Copy(file, moved + file.Substring(project.Length));

            string projectPath;
            using (Form1 form = OpenedFromProcessingFile(moved + "/ini/processing.eddypro", out projectPath))
            {
                Assert.Equal(new[] { moved + "/2024-05-01_1000_p1.dat", moved + "/2024-05-01_1030_p1.dat" },
                    StartTests.Field<ListBox>(form, "fileListBox").Items.Cast<string>().OrderBy(n => n));
            }
        }

        [Fact]
        public void LeavingTheIdBoxRenamesTheDataFilesToTheNewId()
        {
            string[] inputs;
            string project = ExportedProject(out inputs);
            using (Form1 form = OpenedFromRecentLabel(project))
            {
                // The Leave handler is called directly after the text changes; the names keep
                // their date and time and swap p1 for tower2, as in 2024-05-01_1000_p1.dat to
                // 2024-05-01_1000_tower2.dat.
                StartTests.Field<TextBox>(form, "projectIDTextBox").Text = "tower2";
                StartTests.Call(form, "projectIDTextBox_Leave", form, EventArgs.Empty);
            }
            Assert.Equal(new[] { "2024-05-01_1000_tower2.dat", "2024-05-01_1030_tower2.dat" },
                Directory.GetFiles(project, "*.dat").Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}
