using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EasyFlux.Tests
{
    public class SiteOptionsTests
    {
        [Fact]
        public void TheSonicHeadingTurnsTheGasAnalyserSeparation()
        {
            string metadata = Path.Combine(Tob1.NewFolder(), "datafile.metadata");
            using (Form1 form = new Form1())
            {
                StartTests.Field<RadioButton>(form, "radioButton1").Checked = true;
                StartTests.Field<TextBox>(form, "sonicOrientationTextBox").Text = "90";
                StartTests.Field<ECController>(form, "ecController").saveMetadata(metadata);
            }
            IniFile ini = new IniFile(metadata);
            double bearing = (90 + 144.456) * Math.PI / 180;
            Assert.Equal((4.997 * Math.Cos(bearing)).ToString("0.000"), ini.IniReadValue("Instruments", "instr_2_northward_separation"));
            Assert.Equal((4.997 * Math.Sin(bearing)).ToString("0.000"), ini.IniReadValue("Instruments", "instr_2_eastward_separation"));
            Assert.Equal("90.0", ini.IniReadValue("Instruments", "instr_1_north_offset"));
        }
    }
}
