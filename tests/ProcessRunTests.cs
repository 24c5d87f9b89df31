using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace EasyFlux.Tests
{
    public class ProcessRunTests
    {
        [Fact]
        public void RunExportsTheProjectRunsBothEnginesAndConvertsTheirResults()
        {
            string project = Tob1.NewFolder();
            string[] inputs = {
                Tob1.WriteFlux(Path.Combine(project, "site_a.dat"), new DateTime(2024, 5, 1, 10, 0, 0), 10, 100, "Ux", "Uy", "Uz", "Ts", "CO2", "H2O"),
                Tob1.WriteFlux(Path.Combine(project, "site_b.dat"), new DateTime(2024, 5, 1, 10, 30, 0), 10, 100, "Ux", "Uy", "Uz", "Ts", "CO2", "H2O") };

            // The controller as LoadProject, addFilesButton_Click and screenToProject leave it.
            ECController controller = new ECController();
            controller.newProject();
            controller.newIni();
            controller.projectFile.data_path = project;
            controller.projectFile.file_name = project + "\\ini\\processing.easyflux";
            controller.projectFile.proj_file = project + "\\ini\\datafile.metadata";
            controller.projectFile.out_path = project + "\\EasyFlux_output";
            controller.epINIFile.file_name = project + "\\ini\\datafile.metadata";
            Directory.CreateDirectory(controller.projectFile.out_path);
            foreach (string input in inputs)
                controller.OpenFile(input);
            controller.projectFile.project_id = "p1";
            controller.epINIFile.id = controller.projectFile.project_id;

            controller.ExportFiles(project);
            IniFile processing = new IniFile(project + "/ini/processing.eddypro");
            Assert.Equal(inputs[0], processing.IniReadValue("Source_Files", "SourceFile_0"));
            Assert.Equal(inputs[1], processing.IniReadValue("Source_Files", "SourceFile_1"));
            Assert.Equal(project + "/2024-05-01_1030_p1.dat", processing.IniReadValue("Assigned_Filenames", "aFile_1"));

            ManualResetEvent complete = new ManualResetEvent(false);
            controller.obsNotify += (sender, e) => { if (e.obsMessage == 4) complete.Set(); };
            controller.ExecuteEngineVersion(project);
            Assert.True(complete.WaitOne(60000), "no processing-complete notification");

            string output = Path.Combine(project, "EasyFlux_output");
            foreach (string pattern in new[] { "easyflux_p1_full_output_*_adv.dat", "easyflux_p1_fcc_output_*.dat" })
            {
                string[] lines = File.ReadAllLines(Directory.GetFiles(output, pattern).Single());
                Assert.StartsWith("\"TOA5\"", lines[0]);
                Assert.StartsWith("\"TIMESTAMP\",\"RECORD\",\"records\",\"Ux\"", lines[1]);
                Assert.Equal(6, lines.Length);
                Assert.StartsWith("\"2024-05-01 10:00\",0,100,0.495,", lines[4]);
                Assert.StartsWith("\"2024-05-01 10:30\",1,100,", lines[5]);
            }
        }
    }
}
