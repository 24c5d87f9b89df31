/*
 * Drives Form1 through its private controls, using the reflection helpers in StartTests, and
 * checks what its ECController writes, reads back and resets. Where the controller must hold
 * screen values, a test sets controls, calls screenToProject, then saves or acts. Results are read
 * either from the written files, from a second fresh form that loads them, or from controller
 * fields and controls after the restore-defaults handler runs. Each form is disposed by its using
 * block, after the files it needs are written.
 */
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
            // The expected pair is the polar point of radius 4.997 at angle orientation + 144.456
            // degrees. For orientation 90 that angle is 234.456 degrees, so northward is about
            // 4.997 × -0.581 = -2.905 and eastward about 4.997 × -0.814 = -4.066. Both are
            // compared as text with three decimals.
            double bearing = (90 + 144.456) * Math.PI / 180;
            Assert.Equal((4.997 * Math.Cos(bearing)).ToString("0.000"), ini.IniReadValue("Instruments", "instr_2_northward_separation"));
            Assert.Equal((4.997 * Math.Sin(bearing)).ToString("0.000"), ini.IniReadValue("Instruments", "instr_2_eastward_separation"));
            // The orientation typed as "90" is expected back with one decimal.
            Assert.Equal("90.0", ini.IniReadValue("Instruments", "instr_1_north_offset"));
        }

        static void Set(Form1 form, string name, string text)
        {
            StartTests.Field<TextBox>(form, name).Text = text;
        }

        static string Text(Form1 form, string name)
        {
            return StartTests.Field<TextBox>(form, name).Text;
        }

        static bool Checked(Form1 form, string name)
        {
            object control = StartTests.Field<object>(form, name);
            // Only CheckBox and RadioButton are handled; any other control type fails the cast to
            // RadioButton.
            return control is CheckBox ? ((CheckBox)control).Checked : ((RadioButton)control).Checked;
        }

        [Fact]
        public void SiteAndProcessingOptionsComeBackFromTheWrittenFiles()
        {
            string folder = Tob1.NewFolder();
            string processing = Path.Combine(folder, "processing.easyflux");
            using (Form1 form = new Form1())
            {
                Set(form, "altitudeTextBox", "250");
                Set(form, "canopyHeightTextBox", "1.5");
                Set(form, "displacementHeightTextBox", "1");
                Set(form, "roughnessLengthTextBox", "0.15");
                Set(form, "measurementHeightTextBox", "3.25");
                StartTests.Field<CheckBox>(form, "despikeCheckBox").Checked = false;
                Set(form, "spikeCountTextBox", "5");
                Set(form, "spikeLimitTextBox", "4.5");
                Set(form, "spikeLimitHfTextBox", "2");
                StartTests.Field<ComboBox>(form, "rotationComboBox").SelectedIndex = 3;
                StartTests.Field<ComboBox>(form, "timeLagComboBox").SelectedIndex = 4;
                StartTests.Field<RadioButton>(form, "hfRadioButton4").Checked = true;
                StartTests.Field<CheckBox>(form, "spatialSeparationCheckBox").Checked = false;
                StartTests.Field<CheckBox>(form, "wplCheckBox").Checked = false;
                Set(form, "averagingLengthTextBox", "15");
                Set(form, "maxLackTextBox", "5");
                StartTests.Field<CheckBox>(form, "binnedOgivesCheckBox").Checked = false;
                StartTests.Field<CheckBox>(form, "sonicDiagnosticsCheckBox1").Checked = false;
                StartTests.Field<CheckBox>(form, "irgaDiagnosticsCheckBox").Checked = false;

                // Copies the control values into the controller before anything is saved.
                StartTests.Call(form, "screenToProject");
                ECController controller = StartTests.Field<ECController>(form, "ecController");
                // proj_file points at the metadata file written next, in the same folder as the
                // processing file.
                controller.projectFile.proj_file = Path.Combine(folder, "datafile.metadata");
                controller.saveMetadata(controller.projectFile.proj_file);
                controller.saveProject(processing);
            }
            // A second, fresh form is used, so every value asserted below has to come from the
            // loaded processing file and not from leftover control state.
            using (Form1 form = new Form1())
            {
                StartTests.Field<ECController>(form, "ecController").loadProject(processing);
                Assert.Equal("250", Text(form, "altitudeTextBox"));
                Assert.Equal("1.5", Text(form, "canopyHeightTextBox"));
                Assert.Equal("1", Text(form, "displacementHeightTextBox"));
                Assert.Equal("0.15", Text(form, "roughnessLengthTextBox"));
                Assert.Equal("3.25", Text(form, "measurementHeightTextBox"));
                Assert.False(Checked(form, "despikeCheckBox"));
                Assert.Equal("5", Text(form, "spikeCountTextBox"));
                Assert.Equal("4.5", Text(form, "spikeLimitTextBox"));
                Assert.Equal("2", Text(form, "spikeLimitHfTextBox"));
                Assert.Equal(3, StartTests.Field<ComboBox>(form, "rotationComboBox").SelectedIndex);
                Assert.Equal(4, StartTests.Field<ComboBox>(form, "timeLagComboBox").SelectedIndex);
                Assert.True(Checked(form, "hfRadioButton4"));
                Assert.False(Checked(form, "spatialSeparationCheckBox"));
                Assert.False(Checked(form, "wplCheckBox"));
                Assert.Equal("15", Text(form, "averagingLengthTextBox"));
                Assert.Equal("5", Text(form, "maxLackTextBox"));
                // binnedSpectraCheckBox and radioButton2 were never touched in the first form, yet
                // both are expected to come back checked.
                Assert.True(Checked(form, "binnedSpectraCheckBox"));
                Assert.False(Checked(form, "binnedOgivesCheckBox"));
                Assert.False(Checked(form, "sonicDiagnosticsCheckBox1"));
                Assert.False(Checked(form, "irgaDiagnosticsCheckBox"));
                Assert.True(Checked(form, "radioButton2"));
            }
        }

        [Fact]
        public void RestoreDefaultsPutsBackTheDefaultsAndShowsThem()
        {
            using (Form1 form = new Form1())
            {
                StartTests.Field<RadioButton>(form, "radioButton1").Checked = true;
                Set(form, "altitudeTextBox", "250");
                Set(form, "sonicOrientationTextBox", "45");
                Set(form, "averagingLengthTextBox", "15");
                StartTests.Field<ComboBox>(form, "rotationComboBox").SelectedIndex = 3;
                StartTests.Field<RadioButton>(form, "hfRadioButton5").Checked = true;
                // Pushes the non-default values into the controller first, so the assertions show
                // that the handler really resets them.
                StartTests.Call(form, "screenToProject");

                // The form is passed as sender with EventArgs.Empty, just as a menu click would
                // pass them to the handler.
                StartTests.Call(form, "restoreDefaultsToolStripMenuItem_Click", form, EventArgs.Empty);

                ECController controller = StartTests.Field<ECController>(form, "ecController");
                Assert.Equal(0, controller.epINIFile.Altitude);
                // With radioButton1 checked and an orientation of 45, this separation would be
                // rotated. After the restore it is expected to be back at 0.01.
                Assert.Equal(0.01, controller.epINIFile.instruments[1].northward_separation);
                Assert.Equal(30, controller.projectFile.avrg_len);
                // The controls must show the defaults too, not just the controller fields.
                Assert.Equal("0", Text(form, "altitudeTextBox"));
                Assert.Equal("0", Text(form, "sonicOrientationTextBox"));
                Assert.Equal("30", Text(form, "averagingLengthTextBox"));
                Assert.Equal(1, StartTests.Field<ComboBox>(form, "rotationComboBox").SelectedIndex);
                Assert.Equal(2, StartTests.Field<ComboBox>(form, "timeLagComboBox").SelectedIndex);
                Assert.True(Checked(form, "hfRadioButton1"));
                Assert.True(Checked(form, "radioButton2"));
            }
        }
    }
}
