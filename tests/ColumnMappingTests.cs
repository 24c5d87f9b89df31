/*
 * Drives Form1's variable combo boxes against a loaded TOB1 file and checks how
 * ECController.columns changes. The chosen column takes the variable, unit and type, and the
 * column that held it before falls back to "ignore". saveMetadata must then write these to
 * FileDescription under 1-based column numbers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EasyFlux.Tests
{
    public class ColumnMappingTests
    {
        // Columns: SECONDS, NANOSECONDS, RECORD, Ux, Uy, Uz, Ts, diag_a, diag_b, spare; combobox item i is column i - 1.
        static Form1 FormWithFile(out ECController controller)
        {
            // Ten samples per second and 20 records; the seven named columns follow SECONDS,
            // NANOSECONDS and RECORD.
            string file = Tob1.WriteFlux(Path.Combine(Tob1.NewFolder(), "cols.dat"), new DateTime(2024, 5, 1, 10, 0, 0), 10, 20,
                "Ux", "Uy", "Uz", "Ts", "diag_a", "diag_b", "spare");
            Form1 form = new Form1();
            controller = StartTests.Field<ECController>(form, "ecController");
            // reflectDataFiles fills the form from its own TOB1File, while the controller opens
            // the same file separately so that controller.columns exists for the assertions.
            TOB1File tobFile = new TOB1File();
            tobFile.OpenFile(file);
            controller.OpenFile(file);
            StartTests.Call(form, "reflectDataFiles", tobFile);
            return form;
        }

        [Fact]
        public void ChoosingAColumnForAVariableMovesItsSettingsAndIgnoresTheOldColumn()
        {
            ECController controller;
            using (Form1 form = FormWithFile(out controller))
            {
                // Item 10 is columns[9] ("spare"); the former holder of "u" is columns[3] (Ux),
                // which must become ignored.
                StartTests.Field<ComboBox>(form, "xwindcomboBox").SelectedIndex = 10;
                Assert.Equal("u", controller.columns[9].variable);
                Assert.Equal("m_sec", controller.columns[9].unit_in);
                Assert.False(controller.columns[9].ignored);
                Assert.Equal("ignore", controller.columns[3].variable);
                Assert.True(controller.columns[3].ignored);

                string metadata = Path.Combine(Tob1.NewFolder(), "datafile.metadata");
                controller.saveMetadata(metadata);
                IniFile ini = new IniFile(metadata);
                // Keys are 1-based, so columns[9] is written as col_10 and columns[3] as col_4.
                Assert.Equal("u", ini.IniReadValue("FileDescription", "col_10_variable"));
                Assert.Equal("m_sec", ini.IniReadValue("FileDescription", "col_10_unit_in"));
                Assert.Equal("ignore", ini.IniReadValue("FileDescription", "col_4_variable"));
            }
        }

        [Fact]
        public void ASecondChoiceOfTheSameKindLeavesOneColumnHoldingIt()
        {
            ECController controller;
            using (Form1 form = FormWithFile(out controller))
            {
                // Sonic diagnostic: moved by column type.
                ComboBox sonicDiagnostic = StartTests.Field<ComboBox>(form, "sonicDiagnosticComboBox");
                // Item 8 is diag_a (columns[7]) and item 9 is diag_b (columns[8]); after the
                // second choice diag_a must lose both the variable and the diagnostic type.
                sonicDiagnostic.SelectedIndex = 8;
                sonicDiagnostic.SelectedIndex = 9;
                Assert.Equal("Diag_Sonic", controller.columns[8].variable);
                Assert.Equal(ColumnType.columnTypeSonicDiagnostic, controller.columns[8].columnType);
                Assert.Equal("ignore", controller.columns[7].variable);
                Assert.Equal(ColumnType.columnTypeUnknown, controller.columns[7].columnType);

                // H2O signal strength: moved by variable.
                ComboBox h2oSignal = StartTests.Field<ComboBox>(form, "h2oSignalStrengthComboBox");
                // Item 1 is SECONDS (columns[0]) and item 2 is NANOSECONDS (columns[1]); any two
                // columns serve to show the move.
                h2oSignal.SelectedIndex = 1;
                h2oSignal.SelectedIndex = 2;
                Assert.Equal("H2O_Sig", controller.columns[1].variable);
                Assert.Equal("ignore", controller.columns[0].variable);

                // Fine-wire temperature: every column holding fast_t, the sonic's Ts too, is reset first.
                StartTests.Field<ComboBox>(form, "FineWireTCComboBox").SelectedIndex = 10;
                // Item 10 is columns[9]; columns[6] is Ts, which must end up ignored.
                Assert.Equal("fast_t", controller.columns[9].variable);
                Assert.Equal("ignore", controller.columns[6].variable);
                Assert.True(controller.columns[6].ignored);
            }
        }
    }
}
