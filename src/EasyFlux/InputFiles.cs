/*
 * Gathers data logger table files for processing and copies them into an output folder. fileNames
 * and fileInfoList are parallel lists: index i of one matches index i of the other, and Add,
 * Remove, SortFiles and the clear methods keep them that way. Add opens each file through TOB1File
 * and builds the controller's column list from the first file. It also widens firstTimeStamp and
 * lastTimeStamp across all files. WriteFilenames and ReadFilenames store and restore the lists in
 * a project INI file. The two export methods sort files by first timestamp and report progress
 * through obsNotify.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace EasyFlux
{
    public class InputFiles
    {
        /// <summary>
        /// Shared with the rest of the program: readColumnsFrom fills or renames its columns list,
        /// and selectedNames and selectedUnits read it.
        /// </summary>
        private ECController ecController = null;

        /// <summary>
        /// Holds paths as returned by Path.GetFullPath in Add, kept in step by index with
        /// fileInfoList.
        /// </summary>
        public List<string> fileNames { get; set; }
        
        public List<FileInfo> fileInfoList;
        /// <summary>
        /// Concatenation, with no separator, of the EneName of every column that readColumnsFrom
        /// leaves not ignored; includedUnits does the same with unit_in.
        /// </summary>
        public string includedNames = "";
        public string includedUnits = "";
        public string outputName = "";
        public string id1 = "";
        public string id2 = "";
        /// <summary>
        /// Goes into each exported file's name, after the timestamp part.
        /// </summary>
        public string projId = "";
        /// <summary>
        /// The first record time of the file that Add read last; it serves only as working state
        /// during Add.
        /// </summary>
        private DateTime timeStamp;
        /// <summary>
        /// Starts at the current time so that an earlier first record of any added file replaces
        /// it.
        /// </summary>
        public DateTime firstTimeStamp;
        public DateTime lastTimeStamp;
        /// <summary>
        /// Records per second, taken from the gap between a file's first two records by Add; it is
        /// 20 until a file sets it, and -1 when that gap has no millisecond part.
        /// </summary>
        public int interval = 20;
        /// <summary>
        /// Minutes from the first to the last record of the file Add read last; 1440 minutes is one
        /// day.
        /// </summary>
        public int fileDuration = 1440;
        /// <summary>
        /// Set by detectFileType and left unchanged when a header matches none of the known tags.
        /// </summary>
        public FileType fileType = FileType.ft_unknown;

        /// <summary>
        /// Percent from 0 to 100, read by listeners after each progress message.
        /// </summary>
        public double progressPercent = 0.0;

        public int col_co2 = 0;
        public int col_h2o = 0;
        public int col_air_t = 0;
        public int col_air_p = 0;
        public int col_ts = 0;
        public int col_diag_irga = 0;
        public int col_diag_sonic = 0;
        
        public InputFiles(ECController controller)
        {
            fileNames = new List<string>();
            fileInfoList = new List<FileInfo>();
            ecController = controller;
            firstTimeStamp = DateTime.Now;
            // A far-past starting value, so that the last record of an added file moves
            // lastTimeStamp later.
            lastTimeStamp = DateTime.Parse("01/01/1990 12:00:01am");
        }

        /// <summary>
        /// Performs the same reset as Clear: both lists are emptied and the timestamp starting
        /// values restored, while interval, fileDuration, fileType and the controller's columns
        /// stay as they are.
        /// </summary>
        public void clear()
        {
            fileNames.Clear();
            fileInfoList.Clear();
            firstTimeStamp = DateTime.Now;
            lastTimeStamp = DateTime.Parse("01/01/1990 12:00:01am");

        }

        public FileType detectFileType( string filename )
        {
            StreamReader reader = new StreamReader( filename );
            string header = reader.ReadLine();
            reader.Close();
            // Characters 1 to 4 of the first line hold the format tag, so a first line shorter
            // than five characters throws. For example, a header whose second to fifth characters
            // are TOB3 gives ft_tob3.
            string typeId = header.Substring(1,4);

            if (typeId.Equals("TOB1"))
            {
                fileType = FileType.ft_tob1;
            }
            else if (typeId.Equals("TOB3"))
            {
                fileType = FileType.ft_tob3;
            }
            else if (typeId.Equals("TOA5"))
            {
                fileType = FileType.ft_toa5;
            }

            return fileType;
        }

        public void WriteFilenames(string projectFile)
        {
            IniFile iniFile = new IniFile(projectFile);
            // Write passes a null key, which makes WritePrivateProfileString delete the whole
            // section, so entries from an earlier, longer list do not stay behind.
            iniFile.DeleteSection("Source_Files");

            int nFiles = this.fileNames.Count;
            for (int i = 0; i < nFiles; i++)
            {
                // Keys are numbered from 0 in list order, which is the order in which
                // ReadFilenames rebuilds the lists.
                iniFile.IniWriteValue("Source_Files", "SourceFile_" + i.ToString(), fileNames[i] );
            }

            // These two sections are not cleared first. Extra keys from an earlier save remain,
            // but ReadFilenames only reads indexes that have a source file key.
            nFiles = this.fileInfoList.Count;
            for (int i = 0; i < nFiles; i++)
            {
                iniFile.IniWriteValue("Original_Filenames", "oFile_" + i.ToString(), fileInfoList[i].OriginalFilename);
                iniFile.IniWriteValue("Assigned_Filenames", "aFile_" + i.ToString(), fileInfoList[i].AssignedFilename);
            }
            
        }

        public void ReadFilenames(string projectFile)
        {
            IniFile iniFile = new IniFile(projectFile);

            string s = "";
            string id = "";
            int count = 0;
            
            // Finds the first missing SourceFile_n key, starting at 1. With keys 0, 1 and 2
            // stored, count reaches 3, drops to 2, and indexes 0 to 2 are read. With none stored,
            // index 0 is read as an empty path, which File.Exists skips.
            while (!s.Equals("missing", StringComparison.Ordinal))
            {
                count++;
                id = "SourceFile_" + count.ToString();
                s = iniFile.IniReadValue("Source_Files", id, "missing");
            }
            count--;

            for (int i = 0; i <= count; i++)
            {
                s = iniFile.IniReadValue("Source_Files", "SourceFile_" + i.ToString(), "");
                // Paths that no longer exist are skipped, while later indexes still pair with
                // their own oFile and aFile keys through i.
                if (File.Exists(s))
                {
                    // Add also returns true when it skips an already represented file, so the
                    // growth of the list, not the return value, shows whether a FileInfo was
                    // added.
                    int before = fileInfoList.Count;
                    Add(s, false);
                    if ((fileInfoList.Count > before))
                    {
                        // The FileInfo just added is the last entry; a file Add rejected as a
                        // duplicate takes no names.
                        int nFiles = fileInfoList.Count - 1;
                        fileInfoList[nFiles].OriginalFilename = iniFile.IniReadValue("Original_Filenames", "oFile_" + i.ToString(), "");
                        fileInfoList[nFiles].AssignedFilename = iniFile.IniReadValue("Assigned_Filenames", "aFile_" + i.ToString(), "");
                    }
                }
            }
        }

        /// <summary>
        /// Two files count as the same data when station, table and first timestamp all match,
        /// whatever their paths.
        /// </summary>
        public Boolean fileRepresented(string stationName, string tableName, DateTime initialTimeStamp)
        {
            foreach (FileInfo f in this.fileInfoList)
            {
                if (f.stationName == stationName && f.tableName == tableName && f.FirstTimeStamp == initialTimeStamp)
                    return true;
            }
            return false;
        }

        public Boolean Add(string aFileName, Boolean setColumns )
        {
            // Normalizing the path makes the relative and absolute forms of one file compare equal
            // in fileNames.
            aFileName = Path.GetFullPath(aFileName);
            if (!fileNames.Contains( aFileName ))
            {
                // Only sets fileType here; the return value is not used, and the file is then
                // opened through TOB1File.
                detectFileType( aFileName );

                TOB1File dftFile = new TOB1File();
                dftFile.OpenFile(aFileName);
                // Columns are read only while the list is empty, that is, for the first file
                // added.
                if (this.fileInfoList.Count == 0)
                {
                    readColumnsFrom(dftFile, setColumns);
                }

                FileInfo f = new FileInfo(aFileName);
                // A file with the same station, table and first timestamp as one already listed is
                // not added, yet Add still returns true.
                if (!this.fileRepresented(dftFile.StationName, dftFile.TableName, f.FirstTimeStamp))
                {
                    fileNames.Add(aFileName);
                    this.fileInfoList.Add(f);

                    // Reading starts at the first data record, after the header.
                    dftFile.seekToData();
                    Record rec = null;
                    dftFile.ReadNextRecord(out rec);
                    if (dftFile.readResult == TOB1File.tob_read_record_results.dft_read_success)
                    {
                        timeStamp = rec.TimeStamp;
                        if (timeStamp < firstTimeStamp)
                        {
                            firstTimeStamp = timeStamp;
                        }
                        dftFile.ReadNextRecord(out rec);
                        TimeSpan timeDiff = rec.TimeStamp - timeStamp;
                        // A gap whose millisecond part is 0, as with records exactly one second
                        // apart, would make the division below divide by zero, so -1 is stored and
                        // false returned instead.
                        if (timeDiff.Milliseconds == 0)
                        {
                            interval = -1;
                            dftFile.CloseFile();
                            return false;
                        }
                        // With records 100 ms apart, interval is 1000 / 100 = 10; a 50 ms gap
                        // gives 20.
                        interval = 1000 / timeDiff.Milliseconds;
                        // The last record gives the file's span and may move lastTimeStamp later.
                        rec = dftFile.GetLastRecord();

                        TimeSpan duration = rec.TimeStamp - timeStamp;

                        if (rec.TimeStamp > lastTimeStamp)
                            lastTimeStamp = rec.TimeStamp;

                        // Rounded to whole minutes: a file spanning 23 h 59 min 50 s from its
                        // first record gives 1440.
                        fileDuration = (int)Math.Round(duration.TotalMinutes);
                    }
                }
                // Reached both for added and for skipped files, so the reader is closed either
                // way.
                dftFile.CloseFile();

                return true;
            }
            else
                return false;

            
        }

        public void Remove(string aFileName)
        {
            // The index is taken before the name is removed, so the FileInfo at the same position
            // is removed too.
            int i = fileNames.IndexOf(aFileName);
            fileNames.Remove(aFileName);
            FileInfo fileInfo = fileInfoList[i];
            fileInfoList.Remove(fileInfo);
        }

        public void Clear()
        {
            fileNames.Clear();
            fileInfoList.Clear();
            firstTimeStamp = DateTime.Now;
            lastTimeStamp = DateTime.Parse("01/01/1990 12:00:01am");
        }

        public InputFiles(ECController controller, string aFileName)
            :this(controller )
        {
            // setColumns is true here, so this first file's field names are mapped to variables,
            // units and instruments.
            Add(aFileName, true);
        }

        /// <summary>
        /// Message id 5; ProgressForm turns it into a ReportProgress call carrying the current
        /// progressPercent.
        /// </summary>
        private const int obs_progressChanged = 5;

        public void onProgressChanged()
        {
            // Does nothing when no handler is attached; the message carries no data.
            if (obsNotify != null)
                obsNotify(this, new aEventArgs(InputFiles.obs_progressChanged, null));
        }

        /// <summary>
        /// When ecController.columns is empty, builds one column per field in file order; otherwise
        /// only renames the existing columns by position. With setColumns false, a new column gets
        /// only its name.
        /// </summary>
        private void readColumnsFrom(TOB1File dftFile, bool setColumns)
        {
            if (ecController.columns.Count == 0)
            {
                // Remembers the sonic temperature column seen so far, for the fw case below.
                ColumnDescription tsColumn = null;
                for (int i = 0; i < dftFile.Fields.Count; i++)
                {
                    ColumnDescription column = new ColumnDescription();
                    column.columnName = dftFile.Fields[i].Name;
                    if (setColumns)
                    {
                        // Known field names map to a variable, unit and instrument. Every known
                        // name except Tc and air_t also sets ignored, and unknown names are
                        // ignored.
                        switch (dftFile.Fields[i].Name)
                        {
                            case "Ux":
                                column.EneName = "U";
                                column.variable = "u";
                                column.unit_in = "m_sec";
                                column.instrument = "csat3_1";
                                column.ignored = false;
                                break;
                            case "Uy":
                                column.EneName = "V";
                                column.variable = "v";
                                column.unit_in = "m_sec";
                                column.instrument = "csat3_1";
                                column.ignored = false;
                                break;
                            case "Uz":
                                column.EneName = "W";
                                column.variable = "w";
                                column.unit_in = "m_sec";
                                column.instrument = "csat3_1";
                                column.ignored = false;
                                break;
                            case "Ts":
                                column.EneName = "Sonic Temperature";
                                column.variable = "fast_t";
                                // A Ts unit other than C leaves unit_in at the column's starting
                                // value.
                                if (dftFile.Fields[i].Units.Equals("C") )
                                {
                                    column.unit_in = "celsius";
                                }
                                column.instrument = "csat3_1";
                                column.ignored = false;
                                tsColumn = column;
                                break;
                            case "T_SONIC":
                                column.EneName = "Sonic Temperature";
                                column.variable = "fast_t";
                                if (dftFile.Fields[i].Units.Equals("C"))
                                {
                                    column.unit_in = "celsius";
                                }
                                column.instrument = "csat3_1";
                                column.ignored = false;
                                tsColumn = column;
                                break;
                            case "CO2":
                                column.EneName = "CO2";
                                column.variable = "co2";
                                column.unit_in = "mg_m3";
                                column.instrument = "generic_open_path_1";
                                column.measure_type = "molar_density";
                                column.ignored = false;
                                ;
                                break;
                            case "CO2_density":
                                column.EneName = "CO2";
                                column.variable = "co2";
                                column.unit_in = "mg_m3";
                                column.instrument = "generic_open_path_1";
                                column.measure_type = "molar_density";
                                column.ignored = false;
                                ;
                                break;
                            case "H2O":
                                column.EneName = "H2O";
                                column.variable = "h2o";
                                column.unit_in = "g_m3";
                                column.measure_type = "molar_density";
                                column.instrument = "generic_open_path_1";
                                column.ignored = false;
                                break;
                            case "H2O_density":
                                column.EneName = "H2O";
                                column.variable = "h2o";
                                column.unit_in = "g_m3";
                                column.measure_type = "molar_density";
                                column.instrument = "generic_open_path_1";
                                column.ignored = false;
                                break;
                            case "amb_tmpr":
                                column.EneName = "Te";
                                column.variable = "air_t";
                                column.unit_in = "celsius";
                                column.instrument = "generic_open_path_1";
                                column.ignored = false;
                                break;
                            case "TA_1_1_1":
                                column.EneName = "Te";
                                column.variable = "air_t";
                                column.unit_in = "celsius";
                                column.instrument = "generic_open_path_1";
                                column.ignored = false;
                                break;
                            case "amb_press":
                                column.EneName = "Pe";
                                column.variable = "air_p";
                                column.unit_in = "kpa";
                                column.instrument = "generic_open_path_1";
                                column.ignored = false;
                                break;
                            case "PA":
                                column.EneName = "Pe";
                                column.variable = "air_p";
                                column.unit_in = "kpa";
                                column.instrument = "generic_open_path_1";
                                column.ignored = false;
                                break;
                            // Tc and air_t set no ignored flag, and Tc sets no EneName, so those
                            // keep the values a new ColumnDescription starts with.
                            case "Tc":
                                column.variable = "ts";
                                column.instrument = "csat3_1";
                                column.unit_in = "celsius";
                                break;
                            case "fw":
                                column.EneName = "Ti1";
                                column.variable = "fast_t";
                                column.instrument = "csat3_1";
                                column.unit_in = "celsius";
                                column.ignored = false;
                                // After a sonic temperature column, only that column keeps fast_t.
                                if (tsColumn != null)
                                {
                                    // Ts was already added to includedNames and includedUnits in
                                    // its own pass, so marking it ignored here does not take it
                                    // out of those strings. This applies only when Ts comes before
                                    // fw in field order.
                                    tsColumn.ignored = true;
                                    column.variable = "ignore";
                                }
                                break;
                            case "air_t":
                                column.EneName = "";
                                column.variable = "air_t";
                                column.unit_in = "celsius";
                                break;
                            case "diag_irga":
                                column.EneName = "Not set";
                                column.variable = "ignore";
                                column.unit_in = "";
                                column.ignored = true;
                                break;
                            case "diag_sonic":
                                column.EneName = "Not set";
                                column.variable = "ignore";
                                column.unit_in = "";
                                column.ignored = true;
                                break;
                            default:
                                column.EneName = "Not set";
                                column.variable = "ignore";
                                column.unit_in = "";
                                column.ignored = true;
                                break;
                        }
                    }

                    // Names and units are appended with no separator: U followed by V gives UV.
                    if (!column.ignored)
                    {
                        includedNames += column.EneName;
                        includedUnits += column.unit_in;
                    }
                    ecController.columns.Add(column);
                }
            }
            else
            {
                // Later loads keep the configured mappings and take only the new field names.
                // Fields past the column count add no column, and columns past the field count
                // keep their old names.
                for (int i = 0; i < dftFile.Fields.Count; i++)
                {
                    if (i < ecController.columns.Count)
                    {
                        ColumnDescription column = ecController.columns[i];
                        column.columnName = dftFile.Fields[i].Name;
                    }
                }
            } 
        }


        public event EventHandler<aEventArgs> obsNotify;

        /// <summary>
        /// Bubble sort by first timestamp. fileNames is reordered with fileInfoList, so each name
        /// keeps the index of its FileInfo.
        /// </summary>
        public void SortFiles()
        {
            bool swapped = true;
            while (swapped)
            {
                swapped = false;
                for (int i = 0; i < fileInfoList.Count - 1; i++)
                {
                    FileInfo f1 = fileInfoList[i];
                    FileInfo f2 = fileInfoList[i + 1];

                    // Each pass swaps out-of-order neighbours and repeats until a pass makes no
                    // swap; the strict comparison keeps files with equal first timestamps in their
                    // current order.
                    if (f1.FirstTimeStamp > f2.FirstTimeStamp)
                    {
                        this.fileInfoList[i] = f2;
                        this.fileInfoList[i + 1] = f1;
                        fileNames[i] = f2.Filename;
                        fileNames[i + 1] = f1.Filename;
                        swapped = true;
                    }
                }
            }
        }

        /// <summary>
        /// Joins with commas the values from index 2 up whose index is in includedColumns, and the
        /// largest included index gets no trailing comma. For {2, 4, 5} and values a to f this
        /// gives c,e,f. An empty set returns an empty string without Max being called.
        /// </summary>
        public string selectedFields( HashSet<int> includedColumns, Record rec)
        {
            string s = "";
            for (int i = 2; i < rec.Values.Count; i++)
            {
                if (includedColumns.Contains(i))
                {
                    object val = rec.Values[i];
                    // If the largest included index lies beyond the record's values, the last
                    // value written keeps its comma: {2, 9} with six values gives c, with a
                    // trailing comma.
                    if (i < includedColumns.Max())
                    {
                        s += val.ToString() + ",";
                    }
                    else
                    {
                        s += val.ToString();
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Same rule as selectedFields, applied to ecController.columns and joining EneName values
        /// with a comma and space; indexes 0 and 1 are skipped here too.
        /// </summary>
        public string selectedNames(HashSet<int> includedColumns)
        {
            string s = "";
            ColumnDescription c;
            for (int i = 2; i < ecController.columns.Count; i++)
            {
                if (includedColumns.Contains(i))
                {
                    c = ecController.columns[i];
                    if (i < includedColumns.Max())
                    {
                        s += c.EneName + ", ";
                    }
                    else
                    {
                        s += c.EneName;
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Like selectedNames, but with unit_in.
        /// </summary>
        public string selectedUnits(HashSet<int> includedColumns)
        {
            string s = "";
            ColumnDescription c;
            for (int i = 2; i < ecController.columns.Count; i++)
            {
                if (includedColumns.Contains(i))
                {
                    c = ecController.columns[i];
                    if (i < includedColumns.Max())
                    {
                        s += c.unit_in + ", ";
                    }
                    else
                    {
                        s += c.unit_in;
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Copies each file's header bytes and records into a new file named after its first
        /// record's time: outputDirectory, a slash, the timestamp as yyyy-MM-dd_HHmm_, projId and
        /// .dat.
        /// </summary>
        public void WriteFilesNew(string outputDirectory)
        {
            // Sorting first writes the files in time order, and fileIndex then gives the progress
            // position.
            this.SortFiles();

            Record record;

            long recordCount = 0;
            progressPercent = 0;

            if (fileInfoList.Count > 0)
            {
                Boolean sameName;
                for (int fileIndex = 0; fileIndex < fileInfoList.Count; fileIndex++)
                {
                    TOB1File dftFile = new TOB1File();

                    
                    FileInfo fileInfo = fileInfoList[fileIndex];
                    progressPercent = fileIndex / fileInfoList.Count;
                    sameName = false;

                    TOB1File.tob_open_file_results openResult = dftFile.OpenFile(fileInfo.Filename);
                    if (openResult == TOB1File.tob_open_file_results.dft_open_success)
                    {
                        byte[] header; UInt32 header_len = 0;
                        FileStream fileStream = null;
                        // The input and output files are closed also when the copy fails.
                        try
                        {
                            dftFile.getHeader(out header, out header_len);
                            int frame_count = dftFile.frameCount;
                            recordCount = 0;

                            // The first record is read only to name the output; seekToData runs
                            // again before copying so that this record is copied as well.
                            dftFile.seekToData();

                            if (!sameName)
                            {
                                recordCount++;
                                if (dftFile.ReadNextRecord(out record) == TOB1File.tob_read_record_results.dft_read_success)
                                {
                                    DateTime timestamp = record.TimeStamp;
                                    string tableOutputFile = outputDirectory + "/" + timestamp.ToString("yyyy-MM-dd_HHmm_") + projId + ".dat";
                                
                                    // The comparison is an exact string match. When the output
                                    // path equals the input path nothing is written, since
                                    // File.Create would truncate the file being read.
                                    if (fileInfo.Filename.Equals(tableOutputFile))
                                    {
                                        sameName = true;
                                    }
                                    else
                                    {
                                        string d = Path.GetDirectoryName(tableOutputFile);
                                        if (!Directory.Exists(d))
                                        {
                                            Directory.CreateDirectory(d);
                                        }
                                        // File.Create replaces any existing file of that name.
                                        fileStream = File.Create(tableOutputFile);
                                        fileStream.Write(header, 0, (int)header_len);
                                    }

                                }

                                if (!sameName && fileStream != null)
                                {
                                    int framesRead = 0;
                                    dftFile.seekToData();
                                    framesRead++; // gambiarra; para corrigo desalineamento 
                                    // framesRead is 1 on entry, so the loop writes exactly
                                    // frame_count records: with frame_count 3, framesRead goes
                                    // from 1 to 4 over three writes.
                                    do
                                    {
                                        byte[] record_dat;
                                        dftFile.getNextRecord(out record_dat);
                                        // Writes record_len raw bytes per record, with no
                                        // conversion.
                                        fileStream.Write(record_dat, 0, dftFile.record_len);
                                        framesRead++;
                                        recordCount++;
                                        // Progress goes out every 100 records. With 4 files,
                                        // fileIndex 1 and 50 of 100 frames read, it is 25 + 0.5 ×
                                        // 0.25 × 100 = 37.5.
                                        if (recordCount % 100 == 0)
                                        {
                                            progressPercent = ((double)fileIndex / fileInfoList.Count) * 100.0 + ((double)framesRead / frame_count) * (1.0 / fileInfoList.Count) * 100.0;
                                            onProgressChanged();
                                        }
                                    } while (!(framesRead > frame_count));
                                }
                            }
                        }
                        finally
                        {
                            if ( fileStream != null )
                                fileStream.Close();
                            dftFile.CloseFile();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies each input file whole with File.Copy instead of rewriting records, and stores the
        /// target path in AssignedFilename for WriteFilenames.
        /// </summary>
        public void WriteFilesNew2(string outputDirectory)
        {
            this.SortFiles();

            progressPercent = 0;

            if (fileInfoList.Count > 0)
            {
                Record record;
                Boolean sameName;
                for (int fileIndex = 0; fileIndex < fileInfoList.Count; fileIndex++)
                {
                    TOB1File dftFile = new TOB1File();


                    FileInfo fileInfo = fileInfoList[fileIndex];
                    progressPercent = fileIndex / fileInfoList.Count;
                    sameName = false;

                    TOB1File.tob_open_file_results openResult = dftFile.OpenFile(fileInfo.Filename);
                    if (openResult == TOB1File.tob_open_file_results.dft_open_success)
                    {
                        byte[] header; UInt32 header_len = 0;
                        dftFile.getHeader(out header, out header_len);

                        // Only the first record is read, to build the output name from its time.
                        dftFile.seekToData();

                        if (!sameName)
                        {
                            string tableOutputFile= "";
                            if (dftFile.ReadNextRecord(out record) == TOB1File.tob_read_record_results.dft_read_success)
                            {
                                DateTime timestamp = record.TimeStamp;
                                tableOutputFile = outputDirectory + "/" + timestamp.ToString("yyyy-MM-dd_HHmm_") + projId + ".dat";
                                // Set even when the target already exists or equals the input, so
                                // every file whose first record was read gets its target saved.
                                fileInfo.AssignedFilename = tableOutputFile;
                                
                                if (fileInfo.Filename.Equals(tableOutputFile))
                                {
                                    sameName = true;
                                }
                                else
                                {
                                    string d = Path.GetDirectoryName(tableOutputFile);
                                    if (!Directory.Exists(d))
                                    {
                                        Directory.CreateDirectory(d);
                                    }
                                }

                            }

                            // The input is closed before File.Copy reads it.
                            dftFile.CloseFile();

                            if (!sameName)
                            {
                                // An existing output file is kept and the file is skipped, with no
                                // progress message.
                                if (!File.Exists(tableOutputFile))
                                {
                                    // Copy failures are swallowed and the loop goes on; this
                                    // includes an empty target left when no first record could be
                                    // read.
                                    try
                                    {
                                        File.Copy(fileInfo.Filename, tableOutputFile);
                                    }
                                    catch(Exception)
                                    {
                                    }
                                    // Progress counts whole files: after the second of four files
                                    // it is 50.
                                    progressPercent = ((double)(fileIndex+1) / fileInfoList.Count)*100.0;
                                    onProgressChanged();
                                }
                            }
                        }
                    }
                }
            }
        }


    }
}
