/*
 * Tests how ECController.OpenFile and InputFiles.Add accept data files. It covers the sampling
 * rates taken, the project period and file duration worked out from the files, and the order and
 * names kept when files arrive out of time order. It also covers the refusal of 1 Hz files and
 * files already listed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace EasyFlux.Tests
{
    public class InputFilesTests
    {
        [Fact]
        public void OpenFileTakesFiveTenAndTwentyHertzAndSetsTheProjectPeriod()
        {
            string folder = Tob1.NewFolder();
            CultureInfo culture = CultureInfo.CurrentCulture;
            // A machine whose own short time is "10:00 AM".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Each file holds hz * 120 records, two minutes at any rate: for example 20 Hz gives
            // 2400 records, matching file_duration 2.
            foreach (int hz in new[] { 5, 10, 20 })
            {
                ECController controller = Tob1.NewController();
                controller.OpenFile(Tob1.WriteFlux(Path.Combine(folder, hz + "_a.dat"), new DateTime(2024, 5, 1, 10, 0, 0), hz, hz * 120, "Ux"));
                controller.OpenFile(Tob1.WriteFlux(Path.Combine(folder, hz + "_b.dat"), new DateTime(2024, 5, 2, 23, 0, 0), hz, hz * 120, "Ux"));
                Assert.Equal(2, controller.inputFiles.fileNames.Count);
                Assert.Equal(hz, controller.inputFiles.interval);
                Assert.Equal("2024-05-01", controller.projectFile.pr_start_date);
                Assert.Equal("2024-05-02", controller.projectFile.pr_end_date);
                // Times are expected in 24-hour form whatever the culture. The end time 23:01
                // matches the last record of the second file, 119.9 s after 23:00 at 10 Hz, cut to
                // the minute.
                Assert.Equal("10:00", controller.projectFile.pr_start_time);
                Assert.Equal("23:01", controller.projectFile.pr_end_time);
                Assert.Equal(2, controller.epINIFile.file_duration);
            }
            Thread.CurrentThread.CurrentCulture = culture;
        }

        [Fact]
        public void FilesAddedOutOfTimeOrderKeepTheirOwnNamesWhenSortedSavedAndRemoved()
        {
            string project;
            string[] inputs;
            ECController controller = Tob1.NewProject(out project, out inputs);
            // Removing and re-adding the first input makes it the last one added, though it is the
            // earliest in time.
            controller.inputFiles.Remove(inputs[0]);
            controller.OpenFile(inputs[0]);

            controller.ExportFiles(project);
            IniFile processing = new IniFile(project + "/ini/processing.eddypro");
            // After export it must still be listed first in both sections and under its own name,
            // so the list is ordered by time, not by the order of adding.
            Assert.Equal(inputs[0], processing.IniReadValue("Source_Files", "SourceFile_0"));
            Assert.Equal(inputs[0], processing.IniReadValue("Original_Filenames", "oFile_0"));
            // Removing inputs[1] must drop that file's own entry and not one picked by position.
            controller.inputFiles.Remove(inputs[1]);
            Assert.Equal(inputs[0], controller.inputFiles.fileInfoList.Single().Filename);
        }

        [Fact]
        public void AddRefusesOneHertzAndDoesNotListTheSameRecordsTwice()
        {
            string folder = Tob1.NewFolder();
            InputFiles slow = Tob1.NewController().inputFiles;
            Assert.False(slow.Add(Tob1.WriteFlux(Path.Combine(folder, "slow.dat"), new DateTime(2024, 5, 1), 1, 10, "Ux"), true));
            Assert.Equal(-1, slow.interval);

            InputFiles files = Tob1.NewController().inputFiles;
            DateTime start = new DateTime(2024, 5, 1, 10, 0, 0);
            string first = Tob1.WriteFlux(Path.Combine(folder, "first.dat"), start, 10, 20, "Ux");
            // Same start, rate and record count as first, so the same records under another name;
            // Add reports success for it, yet the list keeps only first.
            string copy = Tob1.WriteFlux(Path.Combine(folder, "copy.dat"), start, 10, 20, "Ux");
            Assert.True(files.Add(first, true));
            Assert.False(files.Add(first, true));
            Assert.True(files.Add(copy, true));
            Assert.Equal(new[] { first }, files.fileNames);
        }
    }
}
