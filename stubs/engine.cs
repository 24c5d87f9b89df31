// Stand-in for the two processing engines that ECController starts, eddypro_rp.exe and
// eddypro_fcc.exe (this one program, built under both names). It computes no fluxes: the first
// reads the processing file, takes the data files that fit its file prototype and writes one row
// per file with its record count and the mean of each IEEE4 column; the second turns the newest
// of those results into a second result file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

static class Engine
{
    static int Main(string[] args)
    {
        string name = Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetEntryAssembly().Location);
        if (args.Length == 1 && args[0] == "-v")
        {
            Console.WriteLine(name + " stand-in 1.0");
            return 0;
        }
        string processingFile = UnixPath(args[args.Length - 1]);
        if (!File.Exists(processingFile))
        {
            Console.WriteLine("Processing file not found: " + processingFile);
            return 1;
        }
        Dictionary<string, string> ini = ReadIni(processingFile);
        string id = Value(ini, "Project", "project_id");
        string outPath = UnixPath(Value(ini, "Project", "out_path"));
        string stamp = DateTime.Now.ToString("yyyy-MM-ddTHHmmss");
        return name.EndsWith("fcc") ? Fcc(id, outPath, stamp) : RawProcess(ini, id, outPath, stamp);
    }

    static int RawProcess(Dictionary<string, string> ini, string id, string outPath, string stamp)
    {
        string dataPath = UnixPath(Value(ini, "RawProcess_General", "data_path"));
        string prototype = Value(ini, "Project", "file_prototype");
        string[] files = Directory.Exists(dataPath)
            ? Directory.GetFiles(dataPath).Where(f => Fits(Path.GetFileName(f), prototype)).OrderBy(f => f).ToArray()
            : new string[0];
        if (files.Length == 0)
        {
            Console.WriteLine("No raw file in " + dataPath + " fits " + prototype);
            return 1;
        }
        List<string> columns = null;
        List<string> rows = new List<string>();
        foreach (string file in files)
        {
            Console.WriteLine("Processing " + Path.GetFileName(file));
            List<string> names;
            string row = Summarise(file, out names);
            columns = columns ?? names;
            rows.Add(Path.GetFileName(file) + "," + DateOf(Path.GetFileName(file), prototype) + "," + row);
        }
        Directory.CreateDirectory(outPath);
        string result = Path.Combine(outPath, "eddypro_" + id + "_full_output_" + stamp + "_adv.csv");
        List<string> lines = new List<string> { "file_info,stand-in engine" };
        lines.Add("filename,date,time,records," + string.Join(",", columns));
        lines.Add("[#],[yyyy-mm-dd],[HH:MM],[#]" + string.Concat(columns.Select(c => ",[mean]")));
        lines.AddRange(rows);
        File.WriteAllLines(result, lines);
        Console.WriteLine("Wrote " + Path.GetFileName(result));
        return 0;
    }

    static int Fcc(string id, string outPath, string stamp)
    {
        string full = Directory.Exists(outPath)
            ? Directory.GetFiles(outPath, "eddypro_" + id + "_full_output_*.csv").OrderBy(f => File.GetLastWriteTime(f)).LastOrDefault()
            : null;
        if (full == null)
        {
            Console.WriteLine("No full output in " + outPath);
            return 1;
        }
        List<string> lines = File.ReadAllLines(full).ToList();
        if (lines.Count > 0 && lines[0].StartsWith("file_info"))
            lines.RemoveAt(0);
        File.WriteAllLines(Path.Combine(outPath, "eddypro_" + id + "_fcc_output_" + stamp + ".csv"), lines);
        Console.WriteLine("Wrote " + Math.Max(lines.Count - 2, 0) + " averaging periods");
        return 0;
    }

    /// <summary>
    /// Record count and the mean of each IEEE4 column of a TOB1 file; names gets those columns.
    /// </summary>
    static string Summarise(string file, out List<string> names)
    {
        byte[] data = File.ReadAllBytes(file);
        int pos = 0;
        string[][] header = new string[5][];
        for (int line = 0; line < 5; line++)
        {
            int end = Array.IndexOf(data, (byte)'\n', pos);
            header[line] = Encoding.ASCII.GetString(data, pos, end - pos).TrimEnd('\r').Replace("\"", "").Split(',');
            pos = end + 1;
        }
        string[] types = header[4];
        int[] offsets = new int[types.Length];
        int recordLength = 0;
        for (int i = 0; i < types.Length; i++)
        {
            offsets[i] = recordLength;
            recordLength += Length(types[i]);
        }
        int records = (data.Length - pos) / recordLength;
        names = new List<string>();
        StringBuilder row = new StringBuilder(records.ToString());
        for (int i = 0; i < types.Length; i++)
        {
            if (!types[i].StartsWith("IEEE4"))
                continue;
            names.Add(header[1][i]);
            double sum = 0;
            for (int r = 0; r < records; r++)
                sum += BitConverter.ToSingle(data, pos + r * recordLength + offsets[i]);
            row.Append(",").Append((records > 0 ? sum / records : 0).ToString("0.####", CultureInfo.InvariantCulture));
        }
        return row.ToString();
    }

    static int Length(string type)
    {
        if (type.StartsWith("ASCII("))
            return int.Parse(type.Substring(6, type.Length - 7));
        switch (type)
        {
            case "FP2": case "USHORT": return 2;
            case "IEEE8": case "SecNano": return 8;
            case "BOOL": return 1;
            default: return 4;
        }
    }

    /// <summary>
    /// y, m, d, H and M of the prototype stand for digits; the rest must be equal.
    /// </summary>
    static bool Fits(string name, string prototype)
    {
        if (name.Length != prototype.Length)
            return false;
        for (int i = 0; i < name.Length; i++)
            if (name[i] != prototype[i] && !("ymdHM".IndexOf(prototype[i]) >= 0 && char.IsDigit(name[i])))
                return false;
        return true;
    }

    static string DateOf(string name, string prototype)
    {
        Func<char, string> part = c => new string(name.Where((ch, i) => prototype[i] == c && char.IsDigit(ch)).ToArray());
        return part('y') + "-" + part('m') + "-" + part('d') + "," + part('H') + ":" + part('M');
    }

    static Dictionary<string, string> ReadIni(string file)
    {
        Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        string section = "";
        foreach (string raw in File.ReadAllLines(file))
        {
            string line = raw.Trim();
            if (line.StartsWith("["))
                section = line.Trim('[', ']');
            else if (line.Contains("="))
                values[section + "/" + line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
        }
        return values;
    }

    static string Value(Dictionary<string, string> ini, string section, string key)
    {
        string value;
        return ini.TryGetValue(section + "/" + key, out value) ? value : "";
    }

    static string UnixPath(string path)
    {
        return path.Replace('\\', '/');
    }
}
