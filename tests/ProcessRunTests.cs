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
            string project;
            string[] inputs;
            ECController controller = Tob1.NewProject(out project, out inputs);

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

        [Fact]
        public void AbortingWhileTheFirstEngineRunsStartsNoSecondEngine()
        {
            string project;
            string[] inputs;
            ECController controller = Tob1.NewProject(out project, out inputs);
            controller.ExportFiles(project);

            ManualResetEvent firstEngineExited = new ManualResetEvent(false);
            ManualResetEvent complete = new ManualResetEvent(false);
            controller.obsNotify += (sender, e) =>
            {
                if (e.obsMessage == 3 && e.data.StartsWith("Processing "))
                    controller.AbortRun();
                if (e.obsMessage == 3 && e.data.StartsWith("process exited"))
                    firstEngineExited.Set();
                if (e.obsMessage == 4)
                    complete.Set();
            };
            controller.ExecuteEngineVersion(project);
            Assert.True(firstEngineExited.WaitOne(60000), "the first engine did not exit");
            Assert.False(complete.WaitOne(5000), "the second engine ran after the abort");
            Assert.Empty(Directory.GetFiles(Path.Combine(project, "EasyFlux_output"), "*fcc_output*"));
        }
    }
}
