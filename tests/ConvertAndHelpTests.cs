/*
 * Checks Form1's CSV conversion of a TOB1 file, and that every help page the wizard pages and the
 * Help menu open exists on disk.
 */
using System;
using System.IO;
using Xunit;

namespace EasyFlux.Tests
{
    public class ConvertAndHelpTests
    {
        [Fact]
        public void ConvertFileWritesTheHeaderThenOneLinePerRecord()
        {
            // Ten samples per second, two records and two IEEE4 columns.
            string file = Tob1.WriteFlux(Path.Combine(Tob1.NewFolder(), "two.dat"), new DateTime(2024, 5, 1, 10, 0, 0), 10, 2, "Ux", "Uy");
            using (Form1 form = new Form1())
            {
                StartTests.Call(form, "convertToCSV", file);
            }
            string[] lines = File.ReadAllLines(Path.ChangeExtension(file, ".csv"));
            // The five header lines are copied as they are, then one line per record: 5 + 2 = 7.
            Assert.Equal(7, lines.Length);
            Assert.Equal("TOB1,station,CR6,1234,CR6.Std,prog.cr6,4321,ts_data", lines[0]);
            Assert.Equal("SECONDS,NANOSECONDS,RECORD,Ux,Uy", lines[1]);
            Assert.Equal("ULONG,ULONG,ULONG,IEEE4,IEEE4", lines[4]);
            // The timestamp is built from SECONDS and NANOSECONDS; at 10 Hz the second record is
            // 0.1 s later. Every data line ends with a separator after its last value.
            Assert.Equal("05/01/2024 10:00:00.000, 0, 0, 0, 1, ", lines[5]);
            Assert.Equal("05/01/2024 10:00:00.100, 1, 1, 0.01, 1.01, ", lines[6]);
        }

        [Fact]
        public void EveryPageHasItsHelpFileWhereLoadHelpLooks()
        {
            // The names wizardPages1_SelectedIndexChanged hands to loadHelp (Mono's WebBrowser keeps no Url).
            string[] pageHelp = { "Project.htm", "Select Files.htm", "Site Information.htm", "File Definition.htm",
                "Despike and Rotation.htm", "Corrections.htm", "Output Options.htm", "Output Console.htm", "Output Files.htm" };
            using (Form1 form = new Form1())
            {
                string helpLibDir = StartTests.Field<string>(form, "HelpLibDir");
                foreach (string name in pageHelp)
                    Assert.True(File.Exists(Path.Combine(helpLibDir, name)), name);
                // Built by plain concatenation, so the test expects FluxLibDir to end with a
                // separator.
                string helpMenuPage = StartTests.Field<string>(form, "FluxLibDir") + "HTML5\\Default.htm";
                Assert.True(File.Exists(helpMenuPage), helpMenuPage);
                Assert.True(File.Exists(Path.ChangeExtension(typeof(Form1).Assembly.Location, ".chm")));
            }
        }
    }
}
