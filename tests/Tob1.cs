/*
 * Builds TOB1 binary files and ready-made ECController projects for the tests. Write assembles the
 * five header lines, each one quoted, comma-separated and ended with CRLF, then appends each
 * record's bytes exactly as given. WriteFlux generates such records from a start time and a rate
 * and hands them to Write. NewProject combines WriteFlux, NewController and NewFolder into a
 * controller with project paths and two inputs. Folders are never deleted here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EasyFlux.Tests
{
    /// <summary>
    /// Writes TOB1 test files: five CRLF header lines, then little-endian records.
    /// </summary>
    static class Tob1
    {
        /// <summary>
        /// Units are "C" for a column named Ts and empty for every other column, and each process
        /// entry is "Smp". The types line comes last among the headers. The record bytes are not
        /// checked against it, so their layout must match the types given.
        /// </summary>
        public static void Write(string path, string[] names, string[] types, IEnumerable<byte[]> records)
        {
            string[] units = new string[names.Length];
            string[] process = new string[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                units[i] = names[i] == "Ts" ? "C" : "";
                process[i] = "Smp";
            }
            using (FileStream fs = File.Create(path))
            {
                // The first header line is a fixed environment line; the names, units, process and
                // types lines follow it.
                string header = "\"TOB1\",\"station\",\"CR6\",\"1234\",\"CR6.Std\",\"prog.cr6\",\"4321\",\"ts_data\"\r\n"
                    + Line(names) + Line(units) + Line(process) + Line(types);
                byte[] bytes = Encoding.ASCII.GetBytes(header);
                fs.Write(bytes, 0, bytes.Length);
                foreach (byte[] record in records)
                    fs.Write(record, 0, record.Length);
            }
        }

        static string Line(string[] items)
        {
            return "\"" + string.Join("\",\"", items) + "\"\r\n";
        }

        /// <summary>
        /// A flux file: SECONDS, NANOSECONDS, RECORD, then one IEEE4 column per name, sampled at hz
        /// from start; column c of record r holds c + r / 100.
        /// </summary>
        public static string WriteFlux(string path, DateTime start, int hz, int count, params string[] columns)
        {
            List<string> names = new List<string> { "SECONDS", "NANOSECONDS", "RECORD" };
            List<string> types = new List<string> { "ULONG", "ULONG", "ULONG" };
            names.AddRange(columns);
            foreach (string column in columns)
                types.Add("IEEE4");
            List<byte[]> records = new List<byte[]>();
            for (int r = 0; r < count; r++)
            {
                // The offset is computed in ticks with integer division. For hz 10 and r 3 it is
                // 10,000,000 × 3 / 10 = 3,000,000 ticks, which is 0.3 s.
                DateTime time = start.AddTicks(TimeSpan.TicksPerSecond * r / hz);
                MemoryStream record = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(record);
                // Whole seconds since 1990-01-01, truncated to uint.
                writer.Write((uint)(time - new DateTime(1990, 1, 1)).TotalSeconds);
                // Ticks within the second are 100 ns units, so × 100 gives nanoseconds. For
                // example, 0.3 s is 3,000,000 ticks, which becomes 300,000,000 ns.
                writer.Write((uint)(time.Ticks % TimeSpan.TicksPerSecond * 100));
                writer.Write((uint)r);
                for (int c = 0; c < columns.Length; c++)
                    writer.Write((float)(c + r / 100.0));
                records.Add(record.ToArray());
            }
            Write(path, names.ToArray(), types.ToArray(), records);
            return path;
        }

        /// <summary>
        /// A controller as LoadProject, addFilesButton_Click and screenToProject leave it for a new
        /// project folder, with two 10 Hz input files (kept in a folder of their own) added.
        /// </summary>
        public static ECController NewProject(out string project, out string[] inputs)
        {
            project = NewFolder();
            // The inputs live in a folder separate from the project folder.
            string raw = NewFolder();
            // Each file holds 100 records at 10 Hz, which covers 10 s. The two files start 30
            // minutes apart and share the same six columns.
            inputs = new[] {
                WriteFlux(Path.Combine(raw, "site_a.dat"), new DateTime(2024, 5, 1, 10, 0, 0), 10, 100, "Ux", "Uy", "Uz", "Ts", "CO2", "H2O"),
                WriteFlux(Path.Combine(raw, "site_b.dat"), new DateTime(2024, 5, 1, 10, 30, 0), 10, 100, "Ux", "Uy", "Uz", "Ts", "CO2", "H2O") };
            ECController controller = NewController();
            controller.projectFile.data_path = project;
            // The paths are joined with backslashes, the Windows form.
            controller.projectFile.file_name = project + "\\ini\\processing.easyflux";
            controller.projectFile.proj_file = project + "\\ini\\datafile.metadata";
            controller.projectFile.out_path = project + "\\EasyFlux_output";
            controller.epINIFile.file_name = project + "\\ini\\datafile.metadata";
            // Only the output folder is created here.
            Directory.CreateDirectory(controller.projectFile.out_path);
            foreach (string input in inputs)
                controller.OpenFile(input);
            controller.projectFile.project_title = "Site A";
            controller.projectFile.project_id = "p1";
            // The metadata id is copied from the project id.
            controller.epINIFile.id = controller.projectFile.project_id;
            return controller;
        }

        public static ECController NewController()
        {
            ECController controller = new ECController();
            controller.newProject();
            controller.newIni();
            return controller;
        }

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no dashes, so every call makes a new, unique
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "easyflux_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
