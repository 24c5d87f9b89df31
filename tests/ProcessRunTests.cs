/*
 * Runs a project through ECController's engine pipeline and through ProgressForm's file
 * preparation. Exporting writes the processing file, both engines run in turn, and their CSV
 * results come back as TOA5 .dat files. File preparation reports the files ready only after an
 * export that finishes. An abort during the first engine keeps the second from starting. Progress
 * arrives through obsNotify: the handlers here treat code 3 as console text and code 4 as
 * completion.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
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
            // Assigned names point into the project folder, while the source names stay those of
            // the inputs.
            Assert.Equal(project + "/2024-05-01_1030_p1.dat", processing.IniReadValue("Assigned_Filenames", "aFile_1"));

            ManualResetEvent complete = new ManualResetEvent(false);
            // Registered before the run starts, because the test then waits for completion on
            // another thread's notification.
            controller.obsNotify += (sender, e) => { if (e.obsMessage == 4) complete.Set(); };
            controller.ExecuteEngineVersion(project);
            Assert.True(complete.WaitOne(60000), "no processing-complete notification");

            string output = Path.Combine(project, "EasyFlux_output");
            // The engines write CSV files; exactly one TOA5 .dat file per pattern is expected in
            // EasyFlux_output.
            foreach (string pattern in new[] { "easyflux_p1_full_output_*_adv.dat", "easyflux_p1_fcc_output_*.dat" })
            {
                string[] lines = File.ReadAllLines(Directory.GetFiles(output, pattern).Single());
                Assert.StartsWith("\"TOA5\"", lines[0]);
                Assert.StartsWith("\"TIMESTAMP\",\"RECORD\",\"records\",\"Ux\"", lines[1]);
                // Four TOA5 header lines plus one row per input file: 4 + 2 = 6.
                Assert.Equal(6, lines.Length);
                // The Ux values rise by 0.01 per record from 0, so the mean of 100 records is (0 +
                // 0.99) / 2 = 0.495; RECORD counts the rows from 0.
                Assert.StartsWith("\"2024-05-01 10:00\",0,100,0.495,", lines[4]);
                Assert.StartsWith("\"2024-05-01 10:30\",1,100,", lines[5]);
            }
        }

        /// <summary>
        /// buildProjectButton_Click_1's file preparation, optionally with Cancel clicked while it
        /// runs; returns whether the files were reported ready.
        /// </summary>
        static bool Prepare(ECController controller, bool cancel, out string status)
        {
            // Lets work that is posted to this thread run while Application.DoEvents pumps
            // messages below.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            bool ready = false;
            // The export waits at its first progress step until Cancel is clicked.
            ManualResetEvent clicked = new ManualResetEvent(!cancel);
            // Once clicked is set, the handler returns at once for every later progress step.
            EventHandler<aEventArgs> waitForClick = (sender, e) => clicked.WaitOne();
            controller.inputFiles.obsNotify += waitForClick;
            ProgressForm form = new ProgressForm(controller);
            form.filePreparationFinished += (sender, e) => ready = true;
            form.Show();
            form.exportFiles();
            if (cancel)
                StartTests.Call(form, "closeButton_Click", form, EventArgs.Empty);
            // Released only after the click, so the export can go on and either finish or stop.
            clicked.Set();
            // Pumps messages until the form reports workDone or 60 s pass; a timeout fails no
            // assertion but leaves ready false.
            for (DateTime until = DateTime.Now.AddSeconds(60); !form.workDone && DateTime.Now < until; Thread.Sleep(10))
                Application.DoEvents();
            status = StartTests.Field<TextBox>(form, "progressStatusTextBox").Text;
            form.Dispose();
            // Removed because the same controller is prepared again by the next call.
            controller.inputFiles.obsNotify -= waitForClick;
            return ready;
        }

        [Fact]
        public void FilePreparationReportsTheFilesReadyOnlyWhenTheExportFinishes()
        {
            string project;
            string[] inputs;
            ECController controller = Tob1.NewProject(out project, out inputs);
            string status;
            Assert.True(Prepare(controller, false, out status));
            Assert.Equal("Finished", status);
            Assert.False(Prepare(controller, true, out status));

            // A file path is given where the data folder is expected, so the export must not reach
            // "Finished".
            controller.projectFile.data_path = inputs[0];
            Assert.False(Prepare(controller, false, out status));
            Assert.NotEqual("Finished", status);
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
            // Waits 5 s for a completion message that must not arrive.
            Assert.False(complete.WaitOne(5000), "the second engine ran after the abort");
            Assert.Empty(Directory.GetFiles(Path.Combine(project, "EasyFlux_output"), "*fcc_output*"));
            // The abort is expected to leave the EasyFlux processing file in ini, but no
            // processing.eddypro there.
            Assert.True(File.Exists(project + "/ini/processing.easyflux"));
            Assert.False(File.Exists(project + "/ini/processing.eddypro"));
        }
    }
}
