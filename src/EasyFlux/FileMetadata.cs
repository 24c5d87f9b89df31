/*
 * Holds project, site, timing, instrument and column settings and moves them to and from a
 * sectioned key/value metadata file through IniFile. Instruments and columns are stored as
 * numbered keys (instr_N_…, col_N_…). They are read back by probing numbers from 1 until a model
 * or variable key returns "missing", and written in list order by each description's writeToIni.
 * The column list is the ECController's own list, so loading or clearing columns changes the
 * controller's list too. Once createDefaultInstruments or readFromFile has run, inst2 is the same
 * object as the second instrument, so useIrgason and useEC150 edit that list entry in place.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

namespace EasyFlux
{
    public class FileMetadata
    { 
        public string id = "EP1";
        public string Title;
        /// <summary>
        /// Both dates are local time in yyyy-MM-ddTHH:mm:ss, taken when the object is built.
        /// readFromFile replaces them with the stored values, or with empty strings when the keys
        /// are absent.
        /// </summary>
        public string creation_date = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        public string last_change_date = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        public string start_date;
        public string end_date;
        /// <summary>
        /// Path of the metadata file. readFromFile opens this path and then overwrites it with the
        /// stored Project file_name value, and writeToFile stores it with '/' separators.
        /// </summary>
        public string file_name = "c:\\velvinix\\EP1\\ini\\datafile.metadata";
        public string sw_version = "6.2.0";
        public string ini_version = "3.2.1";
        
        //files
        public string data_path = "";
        public int saved_native = 0;
        public int timestamp = 0;
        public int iso_format = 0;
        public string end_of_line = "lf";
        public int enable_processing = 1;
        /// <summary>
        /// Loaded through ConvertToInt32, so any fraction is lost: a stored "0.6" loads as 1.
        /// </summary>
        public float tstamp_end = 0;

        //site
        public string Site_name = "";
        public string Site_id = "";
        public int Altitude = 0;
        public Double Latitude;
        public Double Longitude;
        public Double canopy_height = 0;
        public Double displacement_height = 0;
        public Double roughness_length = 0;

        //station
        public string station_name;
        public string station_id;

        //timing
        public int acquisition_frequency = 10;
        public int file_duration;
        public string pc_time_settings = "local";

        //instrument_1 - sonic
        public string instr_1_manufacturer = "zenlelix";
        public string instr_1_model = "csat3_1";
        public int instr_1_id;
        public double instr_1_height = 3;
        public string instr_1_wformat = "uvw";
        public int instr_1_wref;
        public Double instr_1_north_offset = 0;
        
        /// <summary>
        /// Target of the useIrgason and useEC150 presets. It is not in instruments until
        /// createDefaultInstruments adds it, and readFromFile repoints it at instruments[1].
        /// </summary>
        InstrumentDescription inst2 = new InstrumentDescription();
        public Double instr_1_northward_separation = 0;
        public Double instr_1_eastward_separation = 0;
        public Double instr_1_vertical_separation = 0;
        public Double instr_1_vpath_length = 1;
        public Double instr_1_hpath_length = 1;
        public Double instr_1_tau = 0.00796;
        
        //file descriptions
        public string separator = ",";
        public int header_rows = 5;
        public string data_label = "Not set";
        /// <summary>
        /// Both constructors assign controller.columns here, so this is the controller's list
        /// object and not a copy.
        /// </summary>
        public List<ColumnDescription> columns { get; set; }

        public List<InstrumentDescription> instruments { get; set; }

        /// <summary>
        /// Reset all values to default values
        /// </summary>
        public void resetDefaults()
        {
            Altitude = 0;
            canopy_height = 0;
            displacement_height = 0;
            roughness_length = 0;
            // Indexing 0 and 1 throws ArgumentOutOfRangeException unless at least two instruments
            // are present. Call this after createDefaultInstruments, or after a readFromFile that
            // loaded two instruments.
            instruments[0].height = 0;
            instruments[1].height = 0;
            acquisition_frequency = 10;
            instruments[0].north_offset = 0;
            // useIrgason rewrites inst2, which is instruments[1] after either of those calls, so
            // the second instrument also gets the Irgason preset.
            useIrgason();
        }


        /// <summary>
        /// Convert to an INT32, ignoring decimal components
        /// </summary>
        static int ConvertToInt32(string numericStr, int defVal)
        {
            int retVal;

            // Values with a decimal point go through double first because Convert.ToInt32 on a
            // string rejects fractions. Convert.ToInt32(double) then rounds to nearest with ties
            // to even, so "3.7" gives 4 and "2.5" gives 2.
            if (numericStr.Contains("."))
            {
                try
                {
                    double doubleVal = Convert.ToDouble(numericStr);
                    retVal = Convert.ToInt32(doubleVal);
                }
                catch
                {
                    retVal = defVal;
                }
            }
            else
            {
                try
                {
                    retVal = Convert.ToInt32(numericStr);
                }
                catch
                {
                    // Any parse or overflow failure returns defVal. This includes the empty string
                    // that readFromFile passes to IniReadValue as the fallback, so absent keys
                    // take the caller's default.
                    retVal = defVal;
                }
            }

            return retVal;
        }

        static double ConvertToDouble(string numericStr, double defVal)
        {
            double retVal;

            try
            {
                retVal = Convert.ToDouble(numericStr);
            }
            catch
            {
               retVal = defVal;
            }

            return retVal;
        }

        /// <summary>
        /// Overwrites every field of inst2 except wref and north_offset. useEC150 sets the same
        /// values except the northward and eastward separations (0.01 and 0.01 here, -4.07 and 2.91
        /// there), so switching presets changes only those offsets.
        /// </summary>
        public void useIrgason()
        {
            inst2.manufacturer = "other_irga";
            inst2.model = "generic_open_path_1";
            // Because id is not 0, writeToIni takes its non-sonic branch. Tube, kw and ko keys are
            // written for this instrument, while height, wformat, wref and north_offset are not.
            inst2.id = 1;
            inst2.height = 0;
            inst2.wformat = "";
            inst2.northward_separation = 0.01; 
            inst2.eastward_separation = 0.01;
            inst2.vertical_separation = .0;
            inst2.vpath_length = 15.37;
            inst2.hpath_length = 1.91;
            inst2.tau = 0.00796;
            inst2.sw_version = "0.0.0";
            inst2.tube_length = 0;
            inst2.tube_diameter = 0;
            inst2.tube_flowrate = 0;
            inst2.kw = 0.15;
            inst2.ko = 0.0085;
            inst2.instType = 1;
        }
        public void useEC150()
        {
            inst2.manufacturer = "other_irga";
            inst2.model = "generic_open_path_1";
            inst2.sw_version = "0.0.0";
            inst2.wformat = "";
            inst2.id = 1;
            inst2.height = 0;            
            inst2.tube_length = 0;
            inst2.tube_diameter = 0;
            inst2.tube_flowrate = 0;
            inst2.northward_separation = -4.07;
            inst2.eastward_separation = 2.91;
            inst2.vertical_separation = .0;
            inst2.vpath_length = 15.37;
            inst2.hpath_length = 1.91;
            inst2.tau = 0.00796;
            inst2.kw = 0.15;
            inst2.ko = 0.0085;
            inst2.instType = 1;
        }
        /// <summary>
        ///  CTOR needs an ECController passed more FileMetadata information
        /// </summary>
        public FileMetadata(ECController controller)
        {
            columns = controller.columns;
            // Instruments start empty. createDefaultInstruments or readFromFile must fill them
            // before resetDefaults can index them.
            instruments = new List<InstrumentDescription>();
        }

        /// <summary>
        ///  CTOR needs an ECController and a filename passed and reads from file
        /// </summary>
        public FileMetadata(ECController controller, string Filename)
        {
            // file_name is set first because readFromFile opens that path. When the file does not
            // exist, the object keeps its field defaults with an empty instrument list.
            file_name = Filename;
            columns = controller.columns;
            instruments = new List<InstrumentDescription>();
            if (File.Exists(file_name))
            {
                readFromFile();
            }
        }
        /// <summary>
        /// add new stuff to the object model
        /// </summary>
        /// <param name="instrument"></param>
        public void addInstrument(InstrumentDescription instrument)
        {
            instruments.Add(instrument);
        }
        /// <summary>
        /// add new stuff to the object model
        /// </summary>
        /// <param name="columndesc"></param>

        public void addColumnDescription(ColumnDescription columndesc)
        {
            // Because columns is the controller's list, the new description appears there as well.
            columns.Add(columndesc); 
        }
        public bool readFromFile()
        {
            // Every key is read with a fallback, so an absent key yields the literal default or,
            // for numeric keys, the defVal given to ConvertToInt32 or ConvertToDouble. The method
            // returns true whenever it finishes without throwing.
            IniFile ini = new IniFile(file_name);

            Title = ini.IniReadValue("Project", "title", "");
            id = ini.IniReadValue("Project", "id", "EP1"); 
            creation_date = ini.IniReadValue("Project", "creation_date", "");
            last_change_date = ini.IniReadValue("Project", "last_change_date", "");
            start_date = ini.IniReadValue("Project", "start_date", "");
            end_date = ini.IniReadValue("Project", "end_date", "");
            // Replaces the path just opened with the stored one, or with an empty string if the
            // key is absent. The '/'-to-'\' swap undoes the conversion made in writeToFile.
            file_name = ini.IniReadValue("Project", "file_name", "");
            file_name = file_name.Replace("/", "\\");
            sw_version = ini.IniReadValue("Project", "sw_version", "");
            ini_version = ini.IniReadValue("Project", "ini_version", "");

            data_path = ini.IniReadValue("Files", "data_path", "");
            saved_native = ConvertToInt32(ini.IniReadValue("Files", "saved_native", ""), 0);
            // header_rows is the only FileDescription scalar read back. separator and data_label
            // are written but keep their field values after a load.
            header_rows = ConvertToInt32(ini.IniReadValue("FileDescription", "header_rows", ""), 5);
            timestamp = ConvertToInt32(ini.IniReadValue("Files", "timestamp", ""), 0);
            iso_format = ConvertToInt32(ini.IniReadValue("Files", "iso_format", ""),0);
            end_of_line = ini.IniReadValue("Files", "end_of_line", "lf");
            enable_processing = ConvertToInt32(ini.IniReadValue("Files", "enable_processing", ""), 1);
            tstamp_end = ConvertToInt32(ini.IniReadValue("Files", "tstamp_end", ""), 0);

            Site_name = ini.IniReadValue("Site", "site_name", "");
            Site_id = ini.IniReadValue("Site", "site_id", "");
            Altitude = ConvertToInt32(ini.IniReadValue("Site", "altitude", ""), 0);
            Latitude = ConvertToDouble(ini.IniReadValue("Site", "latitude", ""), 0);
            Longitude = ConvertToDouble(ini.IniReadValue("Site", "longitude", ""), 0);
            canopy_height = ConvertToDouble(ini.IniReadValue("Site", "canopy_height", ""), 0);
            displacement_height = ConvertToDouble(ini.IniReadValue("Site", "displacement_height", ""), 0);
            roughness_length = ConvertToDouble(ini.IniReadValue("Site", "roughness_length", ""), 0);

            station_name = ini.IniReadValue("Station", "station_name", "");
            station_id = ini.IniReadValue("Station", "station_id", "");

            // writeToFile stores 10 as "10.000". The '.' sends it through the double path of
            // ConvertToInt32, which yields 10 again.
            acquisition_frequency = ConvertToInt32(ini.IniReadValue("Timing", "acquisition_frequency", ""), 10);
            file_duration = ConvertToInt32(ini.IniReadValue("Timing", "file_duration", ""), 2528);
            pc_time_settings = ini.IniReadValue("Timing", "pc_time_settings", "");

            //Instruments only support sonic and irga in this case
            string valueName = "";
            string valueToRead = "";
            int counter = 0;
            // Probes instr_1_model, instr_2_model, and so on until a read returns "missing". With
            // two instruments stored, the probe of instr_3 stops the loop at counter 3, and the
            // decrement below leaves 2. Numbering must be contiguous from 1, and a stored value
            // that is literally "missing" also ends the scan.
            while (!valueName.Equals("missing"))
            {
                counter++;
                valueToRead = "instr_" + counter.ToString() + "_model";
                valueName = ini.IniReadValue("Instruments", valueToRead, "missing");
            }
            counter--;
            // Loaded instruments replace whatever the list held before, including entries added by
            // createDefaultInstruments.
            instruments.Clear();
            for (int i = 1; i <= counter; i++)
            {
                InstrumentDescription inst = new InstrumentDescription();
                inst.manufacturer = ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_manufacturer", "");
                inst.model = ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_model", "");
                inst.id = ConvertToInt32(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_id", ""), 0);
                inst.height = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_height", ""), 0);
                inst.wformat = ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_wformat", "");
                inst.wref = ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_wref", "");
                inst.north_offset = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_north_offset", ""), 130);
                inst.northward_separation = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_northward_separation", ""), 0);
                inst.eastward_separation = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_eastward_separation", ""), 0);
                inst.vertical_separation = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_vertical_separation", ""), 0);
                inst.vpath_length = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_vpath_length", ""), 1);
                inst.hpath_length = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_hpath_length", ""), 1);
                inst.tau = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_tau", ""), 0.00796);
                inst.sw_version = ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_sw_version", "0.0.0");
                inst.tube_length = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_tube_length", ""), 0);
                inst.tube_diameter = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_tube_diameter", ""), 0);
                inst.tube_flowrate = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_tube_flowrate", ""), 0);
                inst.kw = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_kw", ""), 0.15);
                inst.ko = ConvertToDouble(ini.IniReadValue("Instruments", "instr_" + i.ToString() + "_ko", ""), 0.0085);

                instruments.Add(inst);
            }
            // Needs at least two instruments in the file, otherwise indexing 1 throws. Afterwards,
            // the preset methods edit this loaded entry directly.
            inst2 = instruments[1];

            //columns
            valueName = "";
            valueToRead = "";
            counter = 0;
            // Same contiguous probing as for instruments, this time on col_N_variable keys in the
            // FileDescription section.
            while (!valueName.Equals("missing"))
            {
                counter++;
                valueToRead = "col_" + counter.ToString() + "_variable";
                valueName = ini.IniReadValue("FileDescription", valueToRead, "missing");
            }
            counter--;
            // columns is the controller's list, so clearing and refilling it here changes what the
            // controller sees.
            columns.Clear();
            for (int i = 1; i <= counter; i++)
            {
                ColumnDescription col = new ColumnDescription();
                col.variable = ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_variable", "ignore");
                col.instrument = ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_instrument", "");
                col.measure_type = ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_measure_type", "");
                col.unit_in = ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_unit_in", "");
                col.min_value = ConvertToDouble(ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_min_value", ""), 0);
                col.max_value = ConvertToDouble(ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_max_value", ""), 0);
                col.conversion = ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_conversion", "");
                col.unit_out = ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_unit_out", "");
                col.a_value = ConvertToDouble(ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_a_value", ""), 1);
                col.b_value = ConvertToDouble(ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_b_value", ""), 0);
                col.nom_timelag = ConvertToDouble(ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_nom_timelag", ""), 0);
                col.min_timelag = ConvertToDouble(ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_min_timelag", ""), 0);
                col.max_timelag = ConvertToDouble(ini.IniReadValue("FileDescription", "col_" + i.ToString() + "_max_timelag", ""), 0);
                columns.Add(col);
            }
            return true;
        }
        /// <summary>
        /// Clears the data but not the file metatdata
        /// </summary>
        public void clearColumnData()
        {
            // Resets the ini-bound fields of existing entries in place without removing any.
            // conversion becomes "0", which ColumnDescription.writeToIni emits as an empty value.
            int numCols = this.columns.Count;
            for (int i = 1; i<numCols ; i++)
            {
                ColumnDescription col = columns[i];
                col.variable = "ignore";
                col.instrument = "";
                col.measure_type = "";
                col.unit_in = "";
                col.min_value = 0;
                col.max_value = 0;
                col.conversion = "0";
                col.unit_out = "";
                col.a_value = 1;
                col.b_value = 0;
                col.nom_timelag = 0;
                col.min_timelag = 0;
                col.max_timelag = 0;
            }
        }
        public void createDefaultInstruments()
        {
            // Empties the column list shared with the controller, then appends the sonic and inst2
            // to instruments without clearing that list. The list ends with exactly two entries
            // only if it started empty.
            columns.Clear();
            InstrumentDescription inst1 = new InstrumentDescription();
            
            // id 0 makes writeToIni emit the sonic-only keys (wformat, wref, north_offset, height)
            // for this instrument.
            inst1.instType = 0;
            inst1.manufacturer = "zenlelix";
            inst1.model = "csat3_1";
            inst1.id = 0;
            inst1.height = 0;
            inst1.wformat = "uvw";
            inst1.wref = "";
            inst1.north_offset = 0;
            inst1.northward_separation = 0;
            inst1.eastward_separation = 0;
            inst1.vertical_separation = 0;
            inst1.vpath_length = 1;
            inst1.hpath_length = 1;
            inst1.tau = 0.00796;
            instruments.Add(inst1);

            // useIrgason fills inst2 before it is added. The list then holds that same object, so
            // later preset calls change the stored entry.
            useIrgason();

            instruments.Add(inst2);
        }
        public bool writeToFile(string outputFileName, bool overwrite = true)
        {
            IniFile ini;
            int counter;
            // writing out standard ini file, with all the defaults set. 
            if (overwrite) File.WriteAllLines(outputFileName, new string[] { ";GHG_METADATA" } );

            ini = new IniFile(outputFileName);

            ini.IniWriteValue("Project", "title", Title);
            ini.IniWriteValue("Project", "id", id);
            ini.IniWriteValue("Project", "start_date", start_date);
            ini.IniWriteValue("Project", "end_date", end_date);
            ini.IniWriteValue("Project", "file_name", file_name.Replace("\\", "/"));
            ini.IniWriteValue("Project", "sw_version", sw_version);
            ini.IniWriteValue("Project", "ini_version", ini_version);
            ini.IniWriteValue("Project", "creation_date", creation_date);
            ini.IniWriteValue("Project", "last_change_date", last_change_date);
            ini.IniWriteValue("Project", "start_date", start_date);
            ini.IniWriteValue("Project", "end_date", end_date);

            ini.IniWriteValue("Files", "data_path", data_path);
            ini.IniWriteValue("Files", "saved_native", saved_native.ToString());
            ini.IniWriteValue("Files", "timestamp", timestamp.ToString());
            ini.IniWriteValue("Files", "iso_format", iso_format.ToString());
            ini.IniWriteValue("Files", "saved_native", saved_native.ToString());
            ini.IniWriteValue("Files", "end_of_line", end_of_line);
            ini.IniWriteValue("Files", "enable_processing", enable_processing.ToString());
            ini.IniWriteValue("Files", "tstamp_end", tstamp_end.ToString());

            ini.IniWriteValue("Site", "site_name", Site_name);
            ini.IniWriteValue("Site", "site_id", Site_id.ToString());
            ini.IniWriteValue("Site", "altitude", Altitude.ToString());
            ini.IniWriteValue("Site", "latitude", Latitude.ToString());
            ini.IniWriteValue("Site", "longitude", Longitude.ToString());
            ini.IniWriteValue("Site", "canopy_height", canopy_height.ToString());
            ini.IniWriteValue("Site", "displacement_height", displacement_height.ToString());
            ini.IniWriteValue("Site", "roughness_length", roughness_length.ToString());

            ini.IniWriteValue("Station", "station_name", station_name);
            ini.IniWriteValue("Station", "station_id", station_id);

            ini.IniWriteValue("Timing", "acquisition_frequency", acquisition_frequency.ToString("0.000"));
            ini.IniWriteValue("Timing", "file_duration", file_duration.ToString());
            ini.IniWriteValue("Timing", "pc_time_settings", pc_time_settings);

            ini.IniWriteValue("FileDescription", "separator", separator);
            ini.IniWriteValue("FileDescription", "header_rows", header_rows.ToString());
            ini.IniWriteValue("FileDescription", "data_label", data_label);

            // Columns and instruments are numbered from 1 in list order, giving the contiguous
            // numbering that readFromFile scans for.
            counter = 0;
            foreach (ColumnDescription colDesc in columns)
            {
                counter++;
                colDesc.writeToIni(ini, counter.ToString());
            }
            counter = 0;
            foreach (InstrumentDescription inst in instruments)
            {
                counter++;
                inst.writeToIni(ini, counter.ToString());
            }


            return true;
        }
    }


    /// <summary>
    /// Class to hold  the Instrument settings for the site
    /// </summary>
    public class InstrumentDescription
    {
        /// <summary>
        /// Selects which optional keys writeToIni emits: 0 gives the sonic set, any other value
        /// gives the tube and kw/ko set.
        /// </summary>
        public int id;
        public int instType = 0;
        public string manufacturer = "zenlelix";
        public string model = "csat3_1";
        public string sw_version = "0.0.0";
        public Double tube_length = 0;
        public Double tube_diameter = 0;
        public Double tube_flowrate = 0;
        public Double height = 0;
        public string wformat = "uvw";
        public string wref = "";
        public Double north_offset = 0;
        public Double northward_separation = 0;
        public Double eastward_separation = 0;
        public Double vertical_separation = 0;
        public Double vpath_length = 1;
        public Double hpath_length = 1;
        public Double tau = 0.00796;
        public Double kw = 0.15;
        public Double ko = 0.0085;

        /// <summary>
        /// Creates a default object, needs variables set before write to file
        /// </summary>
        public InstrumentDescription()
        {
        }

        /// <summary>
        /// Writes ini settings to the Instruments section
        /// </summary>
        /// <param name="ini"></param>
        /// <param name="prefixNum"></param>
        public void writeToIni(IniFile ini, string prefixNum)
        {
            ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_manufacturer", manufacturer);
            ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_model", model);
            ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_id", id.ToString()) ;
            // Separations are written only for the instrument in position 2. For any other
            // position they are left out and read back as 0.
            if (prefixNum == "2")
            {
            ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_northward_separation", northward_separation.ToString("0.000"));
            ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_eastward_separation", eastward_separation.ToString("0.000"));
            ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_vertical_separation", vertical_separation.ToString("0.000"));
            }

            ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_vpath_length", vpath_length.ToString("0.0000"));
            ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_hpath_length", hpath_length.ToString("0.0000"));
            ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_tau", tau.ToString("0.00000"));
            ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_sw_version", sw_version);

            // Keys skipped by one branch come back through readFromFile's defaults. A non-sonic
            // entry reloads with height 0 and north_offset 130, and a sonic entry reloads with kw
            // 0.15 and ko 0.0085.
            if (id == 0)
            {
                ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_wformat", wformat);
                ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_wref", wref);
                ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_north_offset", north_offset.ToString("0.0"));
                ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_height", height.ToString("0.00"));
            }
            else //irga
            {
                ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_tube_length", tube_length.ToString("0.0"));
                ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_tube_diameter", tube_diameter.ToString("0.0"));
                ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_tube_flowrate", tube_flowrate.ToString("0.00"));
                ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_kw", kw.ToString("0.000000"));
                ini.IniWriteValue("Instruments", "instr_" + prefixNum + "_ko", ko.ToString("0.000000"));
            }
        }
    }


    /// <summary>
    /// Holds a description of a column in the file. Used to read files where the descriptions are stored in the file
    /// </summary>
    public class ColumnDescription
    {
        /// <summary>
        /// column, columnName, EneName, ignored and columnType are not written by writeToIni. Only
        /// the fields from variable onward go to the metadata file.
        /// </summary>
        public int column;
        public string columnName;
        public string EneName;      // Used by import/export tools
        public bool ignored = true;     // column is not visible on screen
        public ColumnType columnType = ColumnType.columnTypeUnknown;

        public string variable = "ignore";
        public string instrument = "";
        public string measure_type = "";
        public string unit_in = "";
        public Double min_value = 0;
        public Double max_value = 0;
        public string conversion = "";
        public string unit_out = "";
        public Double a_value = 1;
        public Double b_value = 0;
        public Double nom_timelag = 0;
        public Double min_timelag = 0;
        public Double max_timelag = 0;

        public ColumnDescription()
        {

        }

        /// <summary>
        /// Chains to the parameterless constructor so the field initialisers still apply, and only
        /// the position and the two names are set here.
        /// </summary>
        public ColumnDescription(int colNum, string colName, string outName) : this()
        {
            column = colNum;
            columnName = colName;
            EneName = outName;
        }





        public void writeToIni(IniFile ini, string prefixNum)
        {
            // Uses the same col_N_ key names under FileDescription that FileMetadata.readFromFile
            // reads back.
            ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_variable", variable);
            ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_instrument", instrument);
            ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_measure_type", measure_type);
            ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_unit_in", unit_in);
            // Limits and coefficients are fixed to six decimals and timelags to two, so a timelag
            // of 1.234 is stored as "1.23".
            ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_min_value", min_value.ToString("0.000000")); 
            ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_max_value", max_value.ToString("0.000000"));
            // clearColumnData sets conversion to "0", so every cleared column comes out here with
            // an empty conversion key.
            if (conversion == "0")
            {
                // EP will fail if conversion is (linear)0 - so set empty
                ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_conversion", "");
            } else
            {
                ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_conversion", conversion);
            }
            ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_unit_out", unit_out.ToString());
            ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_a_value", a_value.ToString("0.000000"));
            ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_b_value", b_value.ToString("0.000000"));
            ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_nom_timelag", nom_timelag.ToString("0.00"));
            ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_min_timelag", min_timelag.ToString("0.00"));
            ini.IniWriteValue("FileDescription", "col_" + prefixNum + "_max_timelag", max_timelag.ToString("0.00"));
        }
    }
}
