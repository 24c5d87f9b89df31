/*
 * Round-trips project settings. Values set on ECController's projectFile and epINIFile are saved
 * with saveProject and saveMetadata, then read back through EPProjectFile and FileMetadata. It
 * also checks that loading a processing file with its path updated gives the original inputs, and
 * that rewriting the file list with fewer files leaves no stale entries.
 */
using System;
using System.IO;
using Xunit;

namespace EasyFlux.Tests
{
    public class ProjectFileTests
    {
        [Fact]
        public void ExportedProjectAndMetadataFilesReadBackWithTheSameValues()
        {
            string project;
            string[] inputs;
            ECController controller = Tob1.NewProject(out project, out inputs);
            controller.projectFile.avrg_len = 15;
            controller.projectFile.sr_lim_u = 4.5;
            controller.projectFile.l_day_bot_gain = 0.9;
            controller.projectFile.biom_file = "biomet.csv";
            controller.epINIFile.Title = "Site A";
            controller.epINIFile.Altitude = 250;
            controller.epINIFile.canopy_height = 1.5;
            // Nothing else here sets instrument positions, so the separations checked for
            // instruments[1] below are expected from this call.
            controller.epINIFile.useEC150();
            controller.columns[4].variable = "ignore";

            // exportProjectFileToolStripMenuItem_Click after its dialog.
            string exported = Path.Combine(Tob1.NewFolder(), "site.easyflux");
            // proj_file is set before saveProject, so the saved project points to the metadata
            // file written next to it.
            string metadata = Path.ChangeExtension(exported, ".metadata");
            controller.projectFile.proj_file = metadata;
            controller.saveProject(exported, true);
            controller.saveMetadata(metadata, true);

            EPProjectFile projectFile = new EPProjectFile(exported);
            Assert.Equal(exported, projectFile.file_name);
            Assert.Equal("Site A", projectFile.project_title);
            Assert.Equal("p1", projectFile.project_id);
            Assert.Equal(15, projectFile.avrg_len);
            Assert.Equal(4.5, projectFile.sr_lim_u);
            Assert.Equal(0.9, projectFile.l_day_bot_gain);
            Assert.Equal("biomet.csv", projectFile.biom_file);
            // creation_date must parse in this exact format and fall within the last five minutes.
            Assert.InRange(DateTime.ParseExact(projectFile.creation_date, "yyyy-MM-ddTHH:mm:ss", null), DateTime.Now.AddMinutes(-5), DateTime.Now);
            Assert.Equal(controller.projectFile.pr_start_date, projectFile.pr_start_date);
            // Backslashes are replaced before comparing, since saved paths may use Windows
            // separators; out_path and data_path still refer to the project folder, not to where
            // the file was exported.
            Assert.Equal(metadata, projectFile.proj_file.Replace('\\', '/'));
            Assert.Equal(project + "/EasyFlux_output", projectFile.out_path.Replace('\\', '/'));
            Assert.Equal(project, projectFile.data_path.Replace('\\', '/'));

            FileMetadata read = new FileMetadata(new ECController(), metadata);
            Assert.Equal("Site A", read.Title);
            Assert.Equal("p1", read.id);
            Assert.Equal(250, read.Altitude);
            Assert.Equal(1.5, read.canopy_height);
            // Matches the 10 Hz rate of the project's data files.
            Assert.Equal(10, read.acquisition_frequency);
            Assert.Equal(controller.columns.Count, read.columns.Count);
            Assert.Equal("u", read.columns[3].variable);
            Assert.Equal("ignore", read.columns[4].variable);
            Assert.Equal("m_sec", read.columns[3].unit_in);
            Assert.Equal(-4.07, read.instruments[1].northward_separation);
            Assert.Equal(2.91, read.instruments[1].eastward_separation);
            Assert.InRange(DateTime.ParseExact(read.creation_date, "yyyy-MM-ddTHH:mm:ss", null), DateTime.Now.AddMinutes(-5), DateTime.Now);
            Assert.Equal(",", new IniFile(metadata).IniReadValue("FileDescription", "separator"));
        }

        [Fact]
        public void AProjectLoadedWithItsPathUpdatedReadsItsOwnProcessingFile()
        {
            string project;
            string[] inputs;
            ECController controller = Tob1.NewProject(out project, out inputs);
            controller.ExportFiles(project);

            ECController loaded = Tob1.NewController();
            // With the path update requested, the file list read back must equal the inputs in
            // their order.
            loaded.loadProject(project + "/ini/processing.eddypro", true);
            Assert.Equal(inputs, loaded.inputFiles.fileNames);
        }

        [Fact]
        public void AShorterFileListLeavesNoEarlierEntryBehind()
        {
            string project;
            string[] inputs;
            ECController controller = Tob1.NewProject(out project, out inputs);
            string processing = Path.Combine(project, "processing.easyflux");
            controller.saveProject(processing);
            // Written first with both files, then with one; reading back must not find the earlier
            // second entry.
            controller.inputFiles.WriteFilenames(processing);
            controller.inputFiles.Remove(inputs[1]);
            controller.inputFiles.WriteFilenames(processing);

            InputFiles read = Tob1.NewController().inputFiles;
            read.ReadFilenames(processing);
            Assert.Equal(new[] { inputs[0] }, read.fileNames);
        }
    }
}
