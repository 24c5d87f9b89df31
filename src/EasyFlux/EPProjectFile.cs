/*
 * Holds every setting of a flux-processing project as public fields, loads them from an ini-style
 * project file plus a side settings file in the same folder, and writes them back. The path
 * constructor binds an IniFile to the project file and another to the side file, then calls
 * readFromFile when the project file exists. writeToFile can recreate the project file at a new
 * path and rebind both IniFile objects before writing each key. The fields ini_file, easyIniFile
 * and file_name are shared by all three, so readFromFile needs ini_file to be bound first. Paths
 * are kept with backslashes in memory and written with forward slashes.
 */
using System;
using System.Windows;
using Microsoft.Win32;
using System.IO;
using System.IO.Compression;

namespace EasyFlux
{
    /// <summary>
    /// This class is used to hold variables for an EPProject file.  Setting is 
    /// it's default values generates an appropriate EddyPro.ini file.
    /// </summary>
    public class EPProjectFile
    {
        /// <summary>
        /// Convert a string to an integer.  If there is any conversion
        /// error, then return the default value.
        /// </summary>
        /// <param name="numericStr"></param>
        /// <param name="defVal"></param>
        /// <returns></returns>
        static int ConvertToInt32(string numericStr, int defVal)
        {
            int iRV;

            // Convert.ToInt32 on a string parses integer text in the current culture, and leading
            // or trailing spaces are allowed, so " 7 " gives 7. Empty or non-integer text such as
            // "" or "12.5" throws FormatException, and text beyond the int range such as
            // "3000000000" throws OverflowException. Both exceptions land in the catch below. A
            // null string does not throw; Convert.ToInt32 returns 0 for it, so null yields 0
            // rather than defVal.
            try
            {
                iRV = Convert.ToInt32(numericStr);
            }
            catch (Exception)
            {
                // Every exception type is caught, so this helper never throws. readFromFile passes
                // "" as the ini fallback and puts the real numeric default here.
                // ConvertToInt32("", 10) therefore returns 10, and a stored "abc" also returns 10,
                // with no sign to the caller that the text was unusable.
                iRV = defVal;
            }

            // The result is either the parsed value or defVal, and nothing records which of the
            // two it was.
            return iRV;
        }

        /// <summary>
        /// Convert a string to a number (double).  If there is any conversion
        /// error, then return the default value.
        /// </summary>
        /// <param name="numericStr"></param>
        /// <param name="defVal"></param>
        /// <returns></returns>
        static double ConvertToDouble(string numericStr, double defVal)
        {
            double dRV;

            try
            {
                dRV = Convert.ToDouble(numericStr);
            }
            catch (Exception)
            {
                // Any failure falls back to defVal. In readFromFile, ConvertToDouble("", 0.005)
                // returns 0.005, and so does a stored value that is not a number. Integer text is
                // accepted here too, so "2" becomes 2.0.
                dRV = defVal;
            }

            return dRV;
        }

        /// <summary>
        /// Resets twelve settings to values equal to their field initializers: the spike-removal
        /// count and limits, rotation, the correction methods, averaging length, allowed missing
        /// data, the two binned-output flags and the time-lag method. All other fields keep their
        /// current values. Nothing is written to disk, so a later writeToFile is needed to persist
        /// the reset.
        /// </summary>
        public void restoreDefaults()
        {
            // The assignments are independent of each other, so their order does not matter. To
            // add a field to the reset, give it the same value as its initializer so that a reset
            // object matches a freshly built one.
            this.filter_sr = 1;
            this.sr_num_spk = 3;
            this.sr_lim_u = 3.5;
            this.rot_meth = 1;
            this.hf_meth = 1;
            this.wpl_meth = 1;
            this.sr_lim_hf = 1.0;
            this.avrg_len = 30;
            this.max_lack = 10;
            this.out_bin_og = 1;
            this.out_bin_sp = 1;
            this.tlag_meth = 2;
        }

        /// <summary>
        /// Set once when the object is built, as the date, a literal T, and a 24-hour time, for
        /// example a build at 14:05:09 gives a value ending in "T14:05:09". readFromFile replaces
        /// it with the stored text, with "" as the fallback, and writeToFile stores it unchanged.
        /// </summary>
        public string creation_date = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        /// <summary>
        /// Nothing in this class refreshes this value when saving. writeToFile stores the field as
        /// it stands, so a caller that wants a new change time must set it before calling
        /// writeToFile.
        /// </summary>
        public string last_change_date = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");

        //[Project]
        public string file_name = @"c:\Velvinix\EP1\ini\processing.easyflux";
        /// <summary>
        /// From here down the fields follow the ini sections named in the marker comments.
        /// readFromFile and writeToFile use each field's own name as its key, except for the four
        /// filter settings kept in the side file.
        /// </summary>
        public int run_mode = 0;
        public int run_fcc = 0;
        public string project_title = "Project_1";
        public string sw_version = "6.2.0";
        public string ini_version = "4.4.2";
        public string project_id = "P1";
        /// <summary>
        /// file_type starts at 2, but readFromFile falls back to 0 when the stored value is missing
        /// or cannot be parsed. A loaded file without this key therefore differs from a new object.
        /// </summary>
        public int file_type = 2;
        public string file_prototype = "yyyy-mm-dd_HHMM_EP1.dat";   // May not be used.
        public int use_pfile = 1;
        public string proj_file = @"C:\Velvinix\EP1\ini\datafile.metadata";
        /// <summary>
        /// The initializer is 0, but readFromFile falls back to 1 for this key, so the value after
        /// a load depends on whether the key was present.
        /// </summary>
        public int use_dyn_md_file = 0;
        public string dyn_metadata_file = "";                   // Not set to a default.
        /// <summary>
        /// These four binary-layout integers start at -1 and also fall back to -1 on read.
        /// writeToFile stores them with plain ToString, so -1 is saved as "-1".
        /// </summary>
        public int binary_hnlines = -1;
        public int binary_eol = -1;
        public int binary_nbytes = -1;
        public int binary_little_end = -1;
        public string master_sonic = "csat3_1";          // A constant.
        /// <summary>
        /// Column numbers for the gas and auxiliary channels, all starting at 0. readFromFile also
        /// falls back to 0 for each one, so a missing key and a stored 0 cannot be told apart.
        /// </summary>
        public int col_co2 = 0;
        public int col_h2o = 0;
        public int col_ch4 = 0;
        public int col_n2o = 0;
        public int col_int_t_1 = 0;
        public int col_int_t_2 = 0;
        public int col_int_p = 0;
        public int col_air_t = 0;
        public int col_air_p = 0;
        public int col_cell_t = 0;
        public int col_diag_75 = 0;
        public int col_diag_72 = 0;
        public int col_diag_77 = 0;
        public int col_diag_anem = 0;
        /// <summary>
        /// Both start at -1 and fall back to -1 on read. writeToFile formats gas_mw with four
        /// decimals and gas_diff with five, so -1 is stored as "-1.0000" and "-1.00000".
        /// </summary>
        public double gas_mw = -1;                              // Not set to a default.
        public double gas_diff = -1;                            // Not set to a default.
        /// <summary>
        /// writeToFile stores the literal "0" for this key and does not look at this field, while
        /// readFromFile still loads whatever the file holds into it.
        /// </summary>
        public int col_ts = 0;                                  // Always be 0; almost certainly going to be derived or estimated.

        /// <summary>
        /// Output switches stored as 0 or 1. Each falls back to 1 on read, matching its
        /// initializer.
        /// </summary>
        public int out_ghg_eu = 1;
        public int out_amflux = 1;
        public int out_rich = 1;
        public int out_metadata = 1;
        /// <summary>
        /// writeToFile stores this switch later in the Project section, after the biomet file
        /// settings, rather than next to the other output switches.
        /// </summary>
        public int out_biomet = 1;                              // Not set to a default.

        public int make_dataset = 1;
        /// <summary>
        /// pr_subset starts at 0, but readFromFile falls back to 1 when the key is missing or
        /// unparsable.
        /// </summary>
        public int pr_subset = 0;

        /// <summary>
        /// The processing window is kept as plain text for date and time, and is written back
        /// exactly as it was read. Nothing here checks its format.
        /// </summary>
        public string pr_start_date = "2001-01-01";             // Not set to a default.
        public string pr_start_time = "00:00";                  // Not set to a default.
        public string pr_end_date = "2014-05-21";               // Not set to a default.
        public string pr_end_time = "00:00";                    // Not set to a default.
        /// <summary>
        /// hf_meth and wpl_meth are also reset by restoreDefaults. lf_meth is not reset there, so
        /// after a reset it keeps any value loaded from a file.
        /// </summary>
        public int hf_meth = 1;
        public int lf_meth = 1;
        public int wpl_meth = 1;

        public int foot_meth = 1;                               // Not set to a default.

        /// <summary>
        /// tob1_format starts at 1, but readFromFile falls back to 0, so a file without this key
        /// loads as 0.
        /// </summary>
        public int tob1_format = 1;
        public string out_path = "C:/Velvinix/ep1/Output";   // Not set to a default.
        public int fix_out_format = 0;
        public string err_label = "NaN";                        // Not set to a default.
        /// <summary>
        /// qc_meth starts at 2, but readFromFile falls back to 1 for a missing or unparsable value.
        /// </summary>
        public int qc_meth = 2;

        /// <summary>
        /// use_biom and biom_rec start at 0 and fall back to 0. The biomet file, folder and
        /// extension are stored verbatim, with no slash conversion, unlike out_path and data_path.
        /// </summary>
        public int use_biom = 0;
        public string biom_file = "";                           // Not set to a default.
        public string biom_dir = "";                            // Not set to a default.
        public int biom_rec = 0;
        public string biom_ext = ".txt";                        // Not set to a default.
        public int out_mean_cosp = 1;
        public int bin_sp_avail = 0;
        public int full_sp_avail = 0;
        /// <summary>
        /// files_found starts at 1, but readFromFile falls back to 21. Neither value is changed
        /// anywhere else in this class.
        /// </summary>
        public int files_found = 1;
        public int out_mean_spec = 1;
        public int hf_correct_ghg_ba = 1;
        public int hf_correct_ghg_zoh = 1;
        /// <summary>
        /// Starts at -1 and falls back to -1 on read, and is written back with plain ToString.
        /// </summary>
        public int sonic_output_rate = -1;

        //[FluxCorrection_SpectralAnalysis_General]
        public string sa_start_date = "2000-01-01";             // Not set to a default.
        /// <summary>
        /// Unlike the other window fields, this initializer comes from the clock at construction
        /// and includes a time part. readFromFile replaces it with the stored text or a fixed
        /// fallback.
        /// </summary>
        public string sa_end_date = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");               // Not set to a default.
        public string sa_start_time = "00:00";                  // Not set to a default.
        public string sa_end_time = "00:00";                    // Not set to a default.
        public int sa_mode = 1;
        public string sa_file = "";                             // Not set to a default.
        /// <summary>
        /// Read as an integer with fallback 10 and written with plain ToString.
        /// </summary>
        public int sa_min_smpl = 10;
        /// <summary>
        /// The spectral frequency limits below are doubles written with four decimals, for example
        /// 0.005 is stored as "0.0050" and 2 as "2.0000". Any value finer than four decimals is
        /// lost on save: 0.00004 is written as "0.0000" and reads back as 0.
        /// </summary>
        public double sa_fmin_co2 = 0.005;
        public double sa_fmin_h2o = 0.005;
        public double sa_fmin_ch4 = 0.005;
        public double sa_fmin_gas4 = 0.005;
        public double sa_fmax_co2 = 2;
        public double sa_fmax_h2o = 2;
        public double sa_fmax_ch4 = 2;
        public double sa_fmax_gas4 = 2;
        public double sa_hfn_co2_fmin = 1;
        public double sa_hfn_h2o_fmin = 1;
        public double sa_hfn_ch4_fmin = 1;
        public double sa_hfn_gas4_fmin = 1;
        public double sa_min_st_co2 = 0.5;
        public double sa_min_st_ch4 = 0.005;
        public double sa_min_st_gas4 = 0.005;
        public double sa_min_st_le = 3;
        public double sa_min_st_h = 5;
        /// <summary>
        /// add_sonic_lptf and horst_lens are integer switches written with plain ToString. Their
        /// read fallbacks, 1 and 2, match the initializers.
        /// </summary>
        public int add_sonic_lptf = 1;
        public int horst_lens = 2;
        /// <summary>
        /// These four paths start empty and are read and written verbatim. No slash conversion is
        /// applied to them.
        /// </summary>
        public string ex_file = "";                             // Not set to a default.
        public string sa_bin_spectra = "";                      // Not set to a default.
        public string sa_full_spectra = "";                     // Not set to a default.
        public string ex_dir = "";                              // Not set to a default.
        /// <summary>
        /// sa_subset starts at 0, but readFromFile falls back to 1 for it.
        /// </summary>
        public int sa_subset = 0;
        public int sa_use_vm_flags = 1;
        /// <summary>
        /// The minimum and maximum thresholds below are doubles written with four decimals, so 0.05
        /// is stored as "0.0500" and 1000 as "1000.0000".
        /// </summary>
        public double sa_min_st_ustar = 0.05;
        public double sa_min_un_ustar = 0.2;
        public double sa_min_un_h = 20;
        public double sa_min_un_le = 20;
        public double sa_min_un_co2 = 2;
        public double sa_min_un_ch4 = 0.01;
        public double sa_min_un_gas4 = 0.01;

        public double sa_max_ustar = 5;
        public double sa_max_h = 1000;
        public double sa_max_le = 1000;
        public double sa_max_co2 = 100;
        public double sa_max_ch4 = 20;
        public double sa_max_gas4 = 20;
        public int sa_use_foken_low = 1;
        public int sa_use_foken_mid = 0;

        /// <summary>
        /// Start and stop pairs for three gases, each read as an integer with fallbacks 1 and 12
        /// and written with plain ToString.
        /// </summary>
        public int sa_co2_g1_start = 1;
        public int sa_co2_g1_stop = 12;
        public int sa_ch4_g1_start = 1;
        public int sa_ch4_g1_stop = 12;
        public int sa_gas4_g1_start = 1;
        public int sa_gas4_g1_stop = 12;

        //[RawProcess_General]

        public string data_path = "";                           // Not set to a default.
        /// <summary>
        /// recurse starts at 0, but readFromFile falls back to 1 for it.
        /// </summary>
        public int recurse = 0;
        /// <summary>
        /// use_geo_north and mag_dec are integers that fall back to 0 on read. A fractional mag_dec
        /// in the file would fail integer conversion and become 0.
        /// </summary>
        public int use_geo_north = 0;
        public int mag_dec = 0;
        /// <summary>
        /// Uses the current culture's short date pattern at construction time. readFromFile passes
        /// this current value as its own fallback, so a file without dec_date keeps the
        /// construction date.
        /// </summary>
        public string dec_date = DateTime.Now.ToShortDateString();
        /// <summary>
        /// Ten flag triplets follow, each made of a column, a threshold and an upper switch. All
        /// columns start at 0, but the read fallbacks for flags 1 to 6 are columns 8, 11, 14, 15, 9
        /// and 10, so loading a file without these keys gives different columns than a new object.
        /// </summary>
        public int flag1_column = 0;
        /// <summary>
        /// Thresholds are doubles written with ten decimals, so 0.75 is stored as "0.7500000000".
        /// </summary>
        public double flag1_threshold = 0;
        public int flag1_upper = 0;
        public int flag2_column = 0;
        public double flag2_threshold = 0;
        public int flag2_upper = 0;
        public int flag3_column = 0;
        public double flag3_threshold = 0;
        /// <summary>
        /// The upper switch starts at 0 for flags 1 and 2 and at 1 for flags 3 to 10. readFromFile
        /// uses the same split for its fallbacks.
        /// </summary>
        public int flag3_upper = 1;
        public int flag4_column = 0;
        public double flag4_threshold = 0;
        public int flag4_upper = 1;
        public int flag5_column = 0;
        public double flag5_threshold = 0;
        public int flag5_upper = 1;
        public int flag6_column = 0;
        public double flag6_threshold = 0;
        public int flag6_upper = 1;
        public int flag7_column = 0;
        public double flag7_threshold = 0;
        public int flag7_upper = 1;
        public int flag8_column = 0;
        public double flag8_threshold = 0;
        public int flag8_upper = 1;
        public int flag9_column = 0;
        public double flag9_threshold = 0;
        public int flag9_upper = 1;
        public int flag10_column = 0;
        public double flag10_threshold = 0;
        public int flag10_upper = 1;

        /// <summary>
        /// These four filter switches are stored in the side settings file, in section
        /// EasyFlux_Settings, and not in the project file. Their keys there differ from the field
        /// names, for example this one is filter_CO2_sig_strength. Each falls back to 1 on read.
        /// </summary>
        public int filterUsingCO2SignalStrength = 1;
        public int filterUsingH2OSignalStrength = 1;
        public int filterImplausibleCO2 = 1;
        public int filterImplausibleH2O = 1;

        //[RawProcess_Settings]
        public int max_lack = 10;
        /// <summary>
        /// The three wind offsets are integers, so a fractional value in the file fails conversion
        /// and becomes 0.
        /// </summary>
        public int u_offset = 0;
        public int v_offset = 0;
        public int w_offset = 0;
        public int cross_wind = 0;
        public int flow_distortion = 0;
        /// <summary>
        /// rot_meth and tlag_meth are also reset by restoreDefaults, to 1 and 2. detrend_meth is
        /// not reset there.
        /// </summary>
        public int rot_meth = 1;
        public int detrend_meth = 0;
        public int gill_wm_wboost = 0;
        /// <summary>
        /// Written with one decimal, so 250 is stored as "250.0" and 12.345 as "12.3". Reading
        /// falls back to 250 when the text is missing or unparsable.
        /// </summary>
        public double timeconst = 250;
        public int tlag_meth = 2;
        public int tap_win = 3;
        public int nbins = 50;
        /// <summary>
        /// avrg_len, out_bin_sp and out_bin_og are also reset by restoreDefaults, to 30, 1 and 1.
        /// </summary>
        public int avrg_len = 30;
        public int out_bin_sp = 1;
        public int out_bin_og = 1;
        /// <summary>
        /// The full-spectrum output switches for each variable start at 0, fall back to 0 and are
        /// written with plain ToString.
        /// </summary>
        public int out_full_sp_u = 0;
        public int out_full_sp_v = 0;
        public int out_full_sp_w = 0;
        public int out_full_sp_ts = 0;
        public int out_full_sp_co2 = 0;
        public int out_full_sp_h2o = 0;
        public int out_full_sp_ch4 = 0;
        public int out_full_sp_n2o = 0;
        /// <summary>
        /// Seven statistics output switches are on by default and fall back to 1 on read.
        /// </summary>
        public int out_st_1 = 1;
        public int out_st_2 = 1;
        public int out_st_3 = 1;
        public int out_st_4 = 1;
        public int out_st_5 = 1;
        public int out_st_6 = 1;
        public int out_st_7 = 1;
        /// <summary>
        /// The raw-level output switches are off by default, except out_raw_ts, which starts at 1
        /// and falls back to 1.
        /// </summary>
        public int out_raw_1 = 0;
        public int out_raw_2 = 0;
        public int out_raw_3 = 0;
        public int out_raw_4 = 0;
        public int out_raw_5 = 0;
        public int out_raw_6 = 0;
        public int out_raw_7 = 0;
        public int out_raw_u = 0;
        public int out_raw_v = 0;
        public int out_raw_w = 0;
        public int out_raw_ts = 1;
        public int out_raw_co2 = 0;
        public int out_raw_h2o = 0;
        public int out_raw_ch4 = 0;
        public int out_raw_gas4 = 0;
        public int out_raw_t_air = 0;
        public int out_raw_p_air = 0;
        /// <summary>
        /// The full-cospectrum switches for w paired with each variable all start and fall back at
        /// 0.
        /// </summary>
        public int out_full_cosp_w_u = 0;
        public int out_full_cosp_w_v = 0;
        public int out_full_cosp_w_ts = 0;
        public int out_full_cosp_w_co2 = 0;
        public int out_full_cosp_w_h2o = 0;
        public int out_full_cosp_w_ch4 = 0;
        public int out_full_cosp_w_n2o = 0;
        /// <summary>
        /// filter_sr is also reset by restoreDefaults. filter_al is not, so a loaded 0 for it
        /// survives a reset.
        /// </summary>
        public int filter_sr = 1;
        public int filter_al = 1;
        /// <summary>
        /// bu_corr and bu_multi are integer switches that start and fall back at 0.
        /// </summary>
        public int bu_corr = 0;
        public int bu_multi = 0;
        /// <summary>
        /// Six gain and offset pairs, for day and night, each for bot, top and spar. They are
        /// written with eight decimals, so 0.944 is stored as "0.94400000" and -0.41 as
        /// "-0.41000000".
        /// </summary>
        public double l_day_bot_gain = 0.944;
        public double l_day_bot_offset = 2.57;
        public double l_day_top_gain = 1.005;
        public double l_day_top_offset = 0.24;
        public double l_day_spar_gain = 1.01;
        public double l_day_spar_offset = 0.36;
        public double l_night_bot_gain = 0.883;
        public double l_night_bot_offset = 2.17;
        public double l_night_top_gain = 1.008;
        public double l_night_top_offset = -0.41;
        public double l_night_spar_gain = 1.01;
        public double l_night_spar_offset = -0.17;
        /// <summary>
        /// Six groups of four coefficients, for day and night, each for bot, top and spar, make 24
        /// doubles. Each is written with eight decimals, so -0.0681 is stored as "-0.06810000" and
        /// 2.8 as "2.80000000".
        /// </summary>
        public double m_day_bot1 = 2.8;
        public double m_day_bot2 = -0.0681;
        public double m_day_bot3 = 0.0021;
        public double m_day_bot4 = -0.334;
        public double m_day_top1 = -0.1;
        public double m_day_top2 = -0.0044;
        public double m_day_top3 = 0.0011;
        public double m_day_top4 = -0.022;
        public double m_day_spar1 = 0.3;
        public double m_day_spar2 = -0.0007;
        public double m_day_spar3 = 0.0006;
        public double m_day_spar4 = -0.044;
        public double m_night_bot1 = 0.5;
        public double m_night_bot2 = -0.116;
        public double m_night_bot3 = 0.0087;
        public double m_night_bot4 = -0.206;
        public double m_night_top1 = -1.7;
        public double m_night_top2 = -0.016;
        public double m_night_top3 = 0.0051;
        public double m_night_top4 = -0.029;
        public double m_night_spar1 = -2.1;
        public double m_night_spar2 = -0.02;
        public double m_night_spar3 = 0.007;
        public double m_night_spar4 = 0.026;
        /// <summary>
        /// out_qc_details starts at 0 and power_of_two at 1, and the read fallbacks match these
        /// initializers.
        /// </summary>
        public int out_qc_details = 0;
        public int power_of_two = 1;

        //[RawProcess_Tests]
        public int test_sr = 1;
        public int test_ar = 0;
        public int test_do = 0;
        public int test_al = 0;
        public int test_sk = 0;
        public int test_ds = 0;
        public int test_tl = 0;
        public int test_aa = 0;
        public int test_ns = 1;

        //[RawProcess_ParameterSettings]
        public int sr_num_spk = 3;
        /// <summary>
        /// The spike limits are written with one decimal, so 3.5 is stored as "3.5" and 5 as "5.0".
        /// A value such as 3.25 loses its second decimal when saved.
        /// </summary>
        public double sr_lim_u = 3.5;
        public double sr_lim_w = 5;
        public double sr_lim_co2 = 3.5;
        public double sr_lim_h2o = 3.5;
        public double sr_lim_ch4 = 8;
        public double sr_lim_n2o = 8;
        public double sr_lim_hf = 1;
        /// <summary>
        /// ar_lim is a double written with one decimal. ar_bins and ar_hf_lim are integers, so a
        /// fractional value in the file fails conversion and takes the integer fallback.
        /// </summary>
        public double ar_lim = 7;
        public int ar_bins = 100;
        public int ar_hf_lim = 70;
        /// <summary>
        /// do_extlim_dw is an integer, while the two do_hf limits are doubles written with one
        /// decimal, so 10 is stored as "10.0".
        /// </summary>
        public int do_extlim_dw = 10;
        public double do_hf1_lim = 10;
        public double do_hf2_lim = 6;
        /// <summary>
        /// The wind and temperature bounds are written with one decimal, but the gas bounds from
        /// al_co2_min onward use three, so 0.17 is stored as "0.170" and 0.032 as "0.032".
        /// </summary>
        public double al_u_max = 30;
        public double al_w_max = 5;
        public double al_tson_min = -40;
        public double al_tson_max = 50;
        public double al_co2_min = 200;
        public double al_co2_max = 900;
        public double al_h2o_min = 0;
        public double al_h2o_max = 40;
        public double al_ch4_min = 0.17;
        public double al_ch4_max = 1000;
        public double al_n2o_min = 0.032;
        public double al_n2o_max = 1000;
        /// <summary>
        /// Skewness and kurtosis bounds come in hf and sf pairs and are written with one decimal,
        /// so -2 is stored as "-2.0".
        /// </summary>
        public double sk_hf_skmin = -2;
        public double sk_hf_skmax = 2;
        public double sk_sf_skmin = -1;
        public double sk_sf_skmax = 1;
        public double sk_hf_kumin = 1;
        public double sk_hf_kumax = 8;
        public double sk_sf_kumin = 2;
        public double sk_sf_kumax = 5;
        /// <summary>
        /// These limits are written with two decimals, so 3.26 is stored as "3.26" and 40 as
        /// "40.00". A third decimal is lost on save.
        /// </summary>
        public double ds_hf_uv = 4;
        public double ds_hf_w = 2;
        public double ds_hf_t = 4;
        public double ds_hf_co2 = 40;
        public double ds_hf_h2o = 3.26;
        public double ds_hf_ch4 = 40;
        public double ds_hf_n2o = 40;
        public double ds_hf_var = 3;
        public double ds_sf_uv = 2.7;
        public double ds_sf_w = 1.3;
        public double ds_sf_t = 2.7;
        public double ds_sf_co2 = 27;
        public double ds_sf_h2o = 2.2;
        public double ds_sf_ch4 = 30;
        public double ds_sf_n2o = 30;
        public double ds_sf_var = 2;
        /// <summary>
        /// despike_vm is an integer switch that starts and falls back at 0.
        /// </summary>
        public int despike_vm = 0;
        /// <summary>
        /// The tl limits and defaults are doubles written with one decimal. The four tl_def values
        /// start at 0 and fall back to 0.
        /// </summary>
        public double tl_hf_lim = 20;
        public double tl_sf_lim = 10;
        public double tl_def_co2 = 0;
        public double tl_def_h2o = 0;
        public double tl_def_ch4 = 0;
        public double tl_def_n2o = 0;
        /// <summary>
        /// The aa bounds and limit are written with one decimal, so -30 is stored as "-30.0".
        /// </summary>
        public double aa_min = -30;
        public double aa_max = 30;
        public double aa_lim = 10;
        public double ns_hf_lim = 0.5;

        //[RawProcess_TiltCorrection_Settings]
        public string pf_start_date = "2000-01-01";
        public string pf_end_date = "2013-12-24";
        public string pf_start_time = "00:00";
        public string pf_end_time = "00:00";
        /// <summary>
        /// pf_mode, pf_north_offset and pf_min_num_per_sec are integers. pf_w_max and pf_u_min are
        /// doubles written with three decimals, so 5 is stored as "5.000".
        /// </summary>
        public int pf_mode = 1;
        public int pf_north_offset = 0;
        public int pf_min_num_per_sec = 6;
        public double pf_w_max = 5;
        public double pf_u_min = 1;
        /// <summary>
        /// pf_file is read and written verbatim, and pf_fix and pf_subset are integer switches with
        /// fallback 0.
        /// </summary>
        public string pf_file = "";
        public int pf_fix = 0;
        public int pf_subset = 0;
        public int pf_sect_1_width = 90;
        public int pf_sect_1_exclude = 0;
        public int pf_sect_2_width = 90;
        public int pf_sect_2_exclude = 0;
        public int pf_sect_3_width = 90;
        public int pf_sect_3_exclude = 0;
        public int pf_sect_4_width = 90;
        public int pf_sect_4_exclude = 0;

        //[RawProcess_TimelagOptimization_Settings]
        public string to_start_date = "2000-01-01";
        public string to_end_date = "2013-12-24";
        public string to_start_time = "00:00";
        public string to_end_time = "00:00";
        public int to_mode = 1;
        public string to_file = "";
        /// <summary>
        /// to_h2o_nclass is an integer. The minimum fluxes are written with three decimals, except
        /// to_le_min_flux, which uses one, so 0.02 is stored as "0.020" and 20 as "20.0".
        /// </summary>
        public int to_h2o_nclass = 10;
        public double to_co2_min_flux = 2;
        public double to_ch4_min_flux = 0.2;
        public double to_gas4_min_flux = 0.02;
        public double to_le_min_flux = 20;
        /// <summary>
        /// to_pg_range and the lag bounds below are written with plain ToString rather than a fixed
        /// format, so 1.5 is stored as "1.5" and -1000.1 as "-1000.1", with no padding.
        /// </summary>
        public double to_pg_range = 1.5;
        public double to_co2_min_lag = -1000.1;
        public double to_co2_max_lag = -1000.1;
        public double to_h2o_min_lag = -1000.1;
        public double to_h2o_max_lag = -1000.1;
        public double to_ch4_min_lag = -1000.1;
        public double to_ch4_max_lag = -1000.1;
        public double to_gas4_min_lag = -1000.1;
        public double to_gas4_max_lag = -1000.1;
        /// <summary>
        /// to_subset starts and falls back at 0.
        /// </summary>
        public int to_subset = 0;

        //[RawProcess_RandomUncertainty_Settings]
        public int ru_meth = 1;
        public int ru_its_meth = 0;
        public double ru_tlag_max = 10;

        // [RawProcess_BiometMeasurements]
        public int biom_use_native_header = 1;
        public int biom_hlines = 2;
        public string biom_separator = "comma";
        public string biom_tstamp_ref = "end";
        public int biom_ta = 0;  // We'll set to 0 based.
        public int biom_pa = 0;
        /// <summary>
        /// These four biomet column fields start at -1 and fall back to -1. biom_ta and biom_pa
        /// start and fall back at 0.
        /// </summary>
        public int biom_rh = -1;
        public int biom_rg = -1;
        public int biom_lwin = -1;
        public int biom_ppfd = -1;

        //[RawProcess_DriftCorrection]
        public string drift_serial_number = "";
        public string drift_calib_date = "";
        /// <summary>
        /// Seven dir and seven inv integers for CO2, followed by matching sets for H2O further
        /// down. All start at 0 and fall back to 0 on read.
        /// </summary>
        public int drift_co2_0_dir = 0;
        public int drift_co2_1_dir = 0;
        public int drift_co2_2_dir = 0;
        public int drift_co2_3_dir = 0;
        public int drift_co2_4_dir = 0;
        public int drift_co2_5_dir = 0;
        public int drift_co2_6_dir = 0;
        public int drift_co2_0_inv = 0;
        public int drift_co2_1_inv = 0;
        public int drift_co2_2_inv = 0;
        public int drift_co2_3_inv = 0;
        public int drift_co2_4_inv = 0;
        public int drift_co2_5_inv = 0;
        public int drift_co2_6_inv = 0;
        /// <summary>
        /// Each zero, span, second span and cx or wx value is an integer paired with a date string.
        /// The integer falls back to 0 and the date to "".
        /// </summary>
        public int drift_co2_zero = 0;
        public string drift_co2_zero_date = "";
        public int drift_co2_span = 0;
        public string drift_co2_span_date = "";
        public int drift_co2_span_2 = 0;
        public string drift_co2_span_2_date = "";
        public int drift_co2_cx = 0;
        public string drift_co2_cx_date = "";
        public int drift_h2o_0_dir = 0;
        public int drift_h2o_1_dir = 0;
        public int drift_h2o_2_dir = 0;
        public int drift_h2o_3_dir = 0;
        public int drift_h2o_4_dir = 0;
        public int drift_h2o_5_dir = 0;
        public int drift_h2o_6_dir = 0;
        public int drift_h2o_0_inv = 0;
        public int drift_h2o_1_inv = 0;
        public int drift_h2o_2_inv = 0;
        public int drift_h2o_3_inv = 0;
        public int drift_h2o_4_inv = 0;
        public int drift_h2o_5_inv = 0;
        public int drift_h2o_6_inv = 0;
        public int drift_h2o_zero = 0;
        public string drift_h2o_zero_date = "";
        public int drift_h2o_span = 0;
        public string drift_h2o_span_date = "";
        public int drift_h2o_span_2 = 0;
        public string drift_h2o_span_2_date = "";
        public int drift_h2o_wx = 0;
        public string drift_h2o_wx_date = "";

        /// <summary>
        /// Bound by the path constructor or by writeToFile. It stays null after the parameterless
        /// constructor, and readFromFile, or writeToFile called with createIfNeeded false, then
        /// dereferences it and throws NullReferenceException.
        /// </summary>
        private IniFile ini_file = null;
        /// <summary>
        /// When this class sets it, it always points to the fixed-name side file in the same
        /// directory as the path of ini_file. Only the four filter switches are read from it and
        /// written to it.
        /// </summary>
        private IniFile easyIniFile = null;     // EasyFlux.ini

        /// <summary>
        /// Constructor.
        /// </summary>
        public EPProjectFile() { }

        /// <summary>
        /// Constructor.  Intended to be used when project file is located in a
        /// different directory than the executable.
        /// </summary>
        /// <param name="Filename"></param>
        public EPProjectFile(string Filename)
        {
            // The given path becomes the project path before any file access. It is also used to
            // place the side file.
            file_name = Filename;

            ini_file = new IniFile(file_name);
            // Path.GetDirectoryName drops the file part and the fixed side-file name is appended.
            // For example, a project at C:\data\p.ini gives a side file in C:\data.
            string easyBasePath = Path.GetDirectoryName(file_name) + "\\EasyFlux.ini";
            easyIniFile = new IniFile(easyBasePath);

            // When the file does not exist, all fields keep their initializers and nothing is
            // created on disk until writeToFile runs.
            if (File.Exists(file_name))
            {
                // The bool result is ignored here. If it is false, creation_date,
                // last_change_date, sw_version and ini_version already hold the empty read values.
                readFromFile();
                // readFromFile replaces file_name with the path stored inside the file. This line
                // restores the path that was actually opened, so later writeToFile calls compare
                // against the real location.
                file_name = Filename;
            }
        }

        /// <summary>
        /// Read in a project file (.ini) file.
        /// </summary>
        /// <returns></returns>
        public bool readFromFile()
        {
            

            // Reads every key from ini_file in section order. The four filter switches come from
            // easyIniFile. Both must be bound before this runs. Each field is overwritten, so any
            // earlier change held in memory is lost.
            creation_date = ini_file.IniReadValue("Project", "creation_date", "");
            last_change_date = ini_file.IniReadValue("Project", "last_change_date", "");

            sw_version = ini_file.IniReadValue("Project", "sw_version", "");
            ini_version = ini_file.IniReadValue("Project", "ini_version", "");

            // A file that has neither version key is treated as unusable and the load stops here.
            // Fields read above it stay changed, and all later fields keep their previous values.
            if ((sw_version == "") && (ini_version == ""))
                return false;

            // The stored path uses forward slashes. They are turned into backslashes and
            // Path.GetFullPath then makes the path absolute, so a relative entry resolves against
            // the current working directory. The constructor later puts the opened path back over
            // this value.
            file_name = ini_file.IniReadValue("Project", "file_name", "");
            file_name = file_name.Replace("/", "\\");
            file_name = Path.GetFullPath(file_name);
            

            // Numeric keys are read with "" as the ini fallback, so the real default is the second
            // argument to ConvertToInt32 or ConvertToDouble. A missing key and a stored value that
            // cannot be parsed end up with the same default.
            run_mode = ConvertToInt32(ini_file.IniReadValue("Project", "run_mode", ""), 0);
            run_fcc = ConvertToInt32(ini_file.IniReadValue("Project", "run_fcc", ""), 0);
            project_title = ini_file.IniReadValue("Project", "project_title", "");
            project_id = ini_file.IniReadValue("Project", "project_id", "");
            file_type = ConvertToInt32(ini_file.IniReadValue("Project", "file_type", ""), 0);
            file_prototype = ini_file.IniReadValue("Project", "file_prototype", "");
            // use_pfile falls back to 1, the same as its initializer.
            use_pfile  = ConvertToInt32(ini_file.IniReadValue("Project", "use_pfile", ""), 1);
            proj_file = ini_file.IniReadValue("Project", "proj_file", "");
            
            // Quatelor-Sci always writes UNIX-style paths.  We prefer Windows style for EasyFlux.
            if (proj_file != "") // Don't normalize if blank.
                proj_file = Path.GetFullPath(proj_file);
            
            // The empty check above keeps a blank proj_file blank, because Path.GetFullPath would
            // not accept an empty string. This Replace then turns any remaining forward slashes
            // into backslashes, so in-memory paths consistently use backslashes.
            proj_file = proj_file.Replace("/", "\\");
           
            // Falls back to 1 here, though the field initializer is 0.
            use_dyn_md_file = ConvertToInt32(ini_file.IniReadValue("Project", "use_dyn_md_file", ""), 1);
            dyn_metadata_file = ini_file.IniReadValue("Project", "dyn_metadata_file", "");
            binary_hnlines = ConvertToInt32(ini_file.IniReadValue("Project", "binary_hnlines", ""), -1);
            binary_eol = ConvertToInt32(ini_file.IniReadValue("Project", "binary_eol", ""), -1);
            binary_nbytes = ConvertToInt32(ini_file.IniReadValue("Project", "binary_nbytes", ""), -1);
            binary_little_end = ConvertToInt32(ini_file.IniReadValue("Project", "binary_little_end", ""), -1);
            // The fallback equals the field initializer, so a file without this key loads the same
            // master value a new object starts with.
            master_sonic = ini_file.IniReadValue("Project", "master_sonic", "csat3_1");
            col_co2 = ConvertToInt32(ini_file.IniReadValue("Project", "col_co2", ""), 0);
            col_h2o = ConvertToInt32(ini_file.IniReadValue("Project", "col_h2o", ""), 0);
            col_ch4 = ConvertToInt32(ini_file.IniReadValue("Project", "col_ch4", ""), 0);
            col_n2o = ConvertToInt32(ini_file.IniReadValue("Project", "col_n2o", ""), 0);
            col_int_t_1 = ConvertToInt32(ini_file.IniReadValue("Project", "col_int_t_1", ""), 0);
            col_int_t_2 = ConvertToInt32(ini_file.IniReadValue("Project", "col_int_t_2", ""), 0);
            col_int_p = ConvertToInt32(ini_file.IniReadValue("Project", "col_int_p", ""), 0);
            col_air_t = ConvertToInt32(ini_file.IniReadValue("Project", "col_air_t", ""), 0);
            col_air_p = ConvertToInt32(ini_file.IniReadValue("Project", "col_air_p", ""), 0);
            col_cell_t = ConvertToInt32(ini_file.IniReadValue("Project", "col_cell_t", ""), 0);
            col_diag_75 = ConvertToInt32(ini_file.IniReadValue("Project", "col_diag_75", ""), 0);
            col_diag_72 = ConvertToInt32(ini_file.IniReadValue("Project", "col_diag_72", ""), 0);
            col_diag_77 = ConvertToInt32(ini_file.IniReadValue("Project", "col_diag_77", ""), 0);
            col_diag_anem = ConvertToInt32(ini_file.IniReadValue("Project", "col_diag_anem", ""), 0);
            // -1 is used both as the initializer and as the fallback. The unit and meaning come
            // from the consumer of the file.
            gas_mw = ConvertToDouble(ini_file.IniReadValue("Project", "gas_mw", ""), -1);
            gas_diff = ConvertToDouble(ini_file.IniReadValue("Project", "gas_diff", ""), -1);
            col_ts = ConvertToInt32(ini_file.IniReadValue("Project", "col_ts", ""), 0);

            out_ghg_eu = ConvertToInt32(ini_file.IniReadValue("Project", "out_ghg_eu", ""), 1);
            out_amflux = ConvertToInt32(ini_file.IniReadValue("Project", "out_amflux", ""), 1);
            out_rich = ConvertToInt32(ini_file.IniReadValue("Project", "out_rich", ""), 1);
            out_metadata = ConvertToInt32(ini_file.IniReadValue("Project", "out_metadata", ""), 1);
            out_biomet = ConvertToInt32(ini_file.IniReadValue("Project", "out_biomet", ""), 1);

            make_dataset = ConvertToInt32(ini_file.IniReadValue("Project", "make_dataset", ""), 1);
            // Falls back to 1, while a new object starts at 0.
            pr_subset = ConvertToInt32(ini_file.IniReadValue("Project", "pr_subset", ""), 1);

            // String keys pass their own default straight to IniReadValue, since no conversion is
            // needed. These fallbacks are fixed text and differ from the field initializers.
            pr_start_date = ini_file.IniReadValue("Project", "pr_start_date", "2013-12-24");
            pr_start_time = ini_file.IniReadValue("Project", "pr_start_time", "00:00");
            pr_end_date = ini_file.IniReadValue("Project", "pr_end_date", "2014-01-12");
            pr_end_time = ini_file.IniReadValue("Project", "pr_end_time", "00:00");
            hf_meth = ConvertToInt32(ini_file.IniReadValue("Project", "hf_meth", ""), 1);
            lf_meth = ConvertToInt32(ini_file.IniReadValue("Project", "lf_meth", ""), 1);
            wpl_meth = ConvertToInt32(ini_file.IniReadValue("Project", "wpl_meth", ""), 1);

            foot_meth = ConvertToInt32(ini_file.IniReadValue("Project", "foot_meth", ""), 1);

            // Falls back to 0, while the initializer is 1.
            tob1_format = ConvertToInt32(ini_file.IniReadValue("Project", "tob1_format", ""), 0);
            // The stored path uses forward slashes, and the Replace below turns them into
            // backslashes for use in memory. writeToFile reverses this, so a path survives a load
            // and save unchanged.
            out_path = ini_file.IniReadValue("Project", "out_path", "C:/Velvinix/EasyFluxData");

            // Quatelor-Sci always writes UNIX-style paths.  We prefer Windows style for EasyFlux.
            out_path = out_path.Replace("/", "\\");
            
            fix_out_format = ConvertToInt32(ini_file.IniReadValue("Project", "fix_out_format", ""), 0);
            err_label = ini_file.IniReadValue("Project", "err_label", "NaN");
            // Falls back to 1, while a new object starts at 2.
            qc_meth = ConvertToInt32(ini_file.IniReadValue("Project", "qc_meth", ""), 1);

            use_biom = ConvertToInt32(ini_file.IniReadValue("Project", "use_biom", ""), 0);
            biom_file = ini_file.IniReadValue("Project", "biom_file", "");
            biom_dir = ini_file.IniReadValue("Project", "biom_dir", "");
            biom_rec = ConvertToInt32(ini_file.IniReadValue("Project", "biom_rec", ""), 0);
            biom_ext = ini_file.IniReadValue("Project", "biom_ext", ".txt");
            out_mean_cosp = ConvertToInt32(ini_file.IniReadValue("Project", "out_mean_cosp", ""), 1);
            bin_sp_avail = ConvertToInt32(ini_file.IniReadValue("Project", "bin_sp_avail", ""), 0);
            full_sp_avail = ConvertToInt32(ini_file.IniReadValue("Project", "full_sp_avail", ""), 0);
            // The fallback of 21 differs from the initializer of 1.
            files_found = ConvertToInt32(ini_file.IniReadValue("Project", "files_found", ""), 21);
            out_mean_spec = ConvertToInt32(ini_file.IniReadValue("Project", "out_mean_spec", ""), 1);
            hf_correct_ghg_ba = ConvertToInt32(ini_file.IniReadValue("Project", "hf_correct_ghg_ba", ""), 1);
            hf_correct_ghg_zoh = ConvertToInt32(ini_file.IniReadValue("Project", "hf_correct_ghg_zoh", ""), 1);
            sonic_output_rate = ConvertToInt32(ini_file.IniReadValue("Project", "sonic_output_rate", ""), -1);

            //[FluxCorrection_SpectralAnalysis_General]
            
            sa_start_date = ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_start_date", "2000-01-01");
            // The spectral-analysis window text falls back to fixed values rather than to the
            // clock-based initializer of sa_end_date.
            sa_end_date = ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_end_date", "2014-04-08");
            sa_start_time = ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_start_time", "00:00");
            sa_end_time = ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_end_time", "00:00");
            sa_mode = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_mode", ""), 1);
            sa_file = ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_file", "");
            sa_min_smpl = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_smpl", ""), 10);
            sa_fmin_co2 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_fmin_co2", ""), 0.005);
            sa_fmin_h2o = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_fmin_h2o", ""), 0.005);
            sa_fmin_ch4 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_fmin_ch4", ""), 0.005);
            sa_fmin_gas4 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_fmin_gas4", ""), 0.005);
            sa_fmax_co2 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_fmax_co2", ""), 2);
            sa_fmax_h2o = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_fmax_h2o", ""), 2);
            sa_fmax_ch4 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_fmax_ch4", ""), 2);
            sa_fmax_gas4 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_fmax_gas4", ""), 2);
            sa_hfn_co2_fmin = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_hfn_co2_fmin", ""), 1);
            sa_hfn_h2o_fmin = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_hfn_h2o_fmin", ""), 1);
            sa_hfn_ch4_fmin = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_hfn_ch4_fmin", ""), 1);
            sa_hfn_gas4_fmin = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_hfn_gas4_fmin", ""), 1);
            sa_min_st_co2 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_st_co2", ""), 0.5);
            sa_min_st_ch4 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_st_ch4", ""), 0.005);
            sa_min_st_gas4 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_st_gas4", ""), 0.005);
            sa_min_st_le = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_st_le", ""), 3);
            sa_min_st_h = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_st_h", ""), 5);
            add_sonic_lptf = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "add_sonic_lptf", ""), 1);
            horst_lens = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "horst_lens", ""), 2);
            ex_file = ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "ex_file", "");
            sa_bin_spectra = ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_bin_spectra", "");
            sa_full_spectra = ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_full_spectra", "");
            ex_dir = ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "ex_dir", "");
            // Falls back to 1, while a new object starts at 0.
            sa_subset = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_subset", ""), 1);
            sa_use_vm_flags = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_use_vm_flags", ""), 1);
            sa_min_st_ustar = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_st_ustar", ""), 0.05);
            sa_min_un_ustar = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_un_ustar", ""), 0.2);
            sa_min_un_h = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_un_h", ""), 20);
            sa_min_un_le = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_un_le", ""), 20);
            sa_min_un_co2 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_un_co2", ""), 2);
            sa_min_un_ch4 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_un_ch4", ""), 0.01);
            sa_min_un_gas4 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_min_un_gas4", ""), 0.01);
            sa_max_ustar = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_max_ustar", ""), 5);
            sa_max_h = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_max_h", ""), 1000);
            sa_max_le = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_max_le", ""), 1000);
            sa_max_co2 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_max_co2", ""), 100);
            sa_max_ch4 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_max_ch4", ""), 20);
            sa_max_gas4 = ConvertToDouble(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_max_gas4", ""), 20);
            sa_use_foken_low = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_use_foken_low", ""), 1);
            sa_use_foken_mid = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_use_foken_mid", ""), 0);
            sa_co2_g1_start = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_co2_g1_start", ""), 1);
            sa_co2_g1_stop = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_co2_g1_stop", ""), 12);
            sa_ch4_g1_start = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_ch4_g1_start", ""), 1);
            sa_ch4_g1_stop = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_ch4_g1_stop", ""), 12);
            sa_gas4_g1_start = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_gas4_g1_start", ""), 1);
            sa_gas4_g1_stop = ConvertToInt32(ini_file.IniReadValue("FluxCorrection_SpectralAnalysis_General", "sa_gas4_g1_stop", ""), 12);

            //[RawProcess_General]
            data_path = ini_file.IniReadValue("RawProcess_General", "data_path", "C:/Velvinix/ECFlux/temp");
            
            // Quatelor-Sci always writes UNIX-style paths.  We prefer Windows style for EasyFlux.
            data_path = data_path.Replace("/", "\\");
            
            // recurse falls back to 1 here, though a new object starts at 0. data_path, read just
            // above, has its forward slashes turned into backslashes in the same way as out_path.
            recurse = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "recurse", ""), 1);
            use_geo_north = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "use_geo_north", ""), 0);
            mag_dec = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "mag_dec", ""), 0);
            // The current dec_date, which is the construction date unless changed, serves as the
            // fallback, so a missing key keeps that date instead of blanking it.
            dec_date = ini_file.IniReadValue("RawProcess_General", "dec_date", dec_date);
            // Column fallbacks for flags 1 to 6 are 8, 11, 14, 15, 9 and 10. Flags 7 to 10 fall
            // back to column 0.
            flag1_column = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag1_column", ""), 8);
            flag1_threshold = ConvertToDouble(ini_file.IniReadValue("RawProcess_General", "flag1_threshold", ""), 0);
            flag1_upper = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag1_upper", ""), 0);
            flag2_column = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag2_column", ""), 11);
            flag2_threshold = ConvertToDouble(ini_file.IniReadValue("RawProcess_General", "flag2_threshold", ""), 0);
            flag2_upper = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag2_upper", ""), 0);
            flag3_column = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag3_column", ""), 14);
            // Flags 3 and 4 fall back to a threshold of 0.75, and every other flag falls back to
            // 0.
            flag3_threshold = ConvertToDouble(ini_file.IniReadValue("RawProcess_General", "flag3_threshold", ""), 0.75);
            flag3_upper = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag3_upper", ""), 1);
            flag4_column = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag4_column", ""), 15);
            flag4_threshold = ConvertToDouble(ini_file.IniReadValue("RawProcess_General", "flag4_threshold", ""), 0.75);
            flag4_upper = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag4_upper", ""), 1);
            flag5_column = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag5_column", ""), 9);
            flag5_threshold = ConvertToDouble(ini_file.IniReadValue("RawProcess_General", "flag5_threshold", ""), 0);
            flag5_upper = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag5_upper", ""), 1);
            flag6_column = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag6_column", ""), 10);
            flag6_threshold = ConvertToDouble(ini_file.IniReadValue("RawProcess_General", "flag6_threshold", ""), 0);
            flag6_upper = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag6_upper", ""), 1);
            flag7_column = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag7_column", ""), 0);
            flag7_threshold = ConvertToDouble(ini_file.IniReadValue("RawProcess_General", "flag7_threshold", ""), 0);
            flag7_upper = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag7_upper", ""), 1);
            flag8_column = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag8_column", ""), 0);
            flag8_threshold = ConvertToDouble(ini_file.IniReadValue("RawProcess_General", "flag8_threshold", ""), 0);
            flag8_upper = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag8_upper", ""), 1);
            flag9_column = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag9_column", ""), 0);
            flag9_threshold = ConvertToDouble(ini_file.IniReadValue("RawProcess_General", "flag9_threshold", ""), 0);
            flag9_upper = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag9_upper", ""), 1);
            flag10_column = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag10_column", ""), 0);
            flag10_threshold = ConvertToDouble(ini_file.IniReadValue("RawProcess_General", "flag10_threshold", ""), 0);
            flag10_upper = ConvertToInt32(ini_file.IniReadValue("RawProcess_General", "flag10_upper", ""), 1);

            // EasyFlux parameters            
            filterUsingCO2SignalStrength = ConvertToInt32(easyIniFile.IniReadValue("EasyFlux_Settings", "filter_CO2_sig_strength", ""), 1);
            // This and the three neighbouring reads use easyIniFile, section EasyFlux_Settings,
            // whose keys differ from the field names. They sit between two project-file sections
            // but do not depend on them.
            filterUsingH2OSignalStrength = ConvertToInt32(easyIniFile.IniReadValue("EasyFlux_Settings", "filter_H2O_sig_strength", ""), 1);
            filterImplausibleCO2 = ConvertToInt32(easyIniFile.IniReadValue("EasyFlux_Settings", "filter_implausible_CO2", ""), 1);
            filterImplausibleH2O = ConvertToInt32(easyIniFile.IniReadValue("EasyFlux_Settings", "filter_implausible_H2O", ""), 1);

            //[RawProcess_Settings]
            max_lack = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "max_lack", ""), 10);
            // The offsets are read as integers, so text such as "0.5" fails conversion and becomes
            // 0.
            u_offset = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "u_offset", ""), 0);
            v_offset = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "v_offset", ""), 0);
            w_offset = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "w_offset", ""), 0);
            gill_wm_wboost = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "gill_wm_wboost", ""), 0);
            cross_wind = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "cross_wind", ""), 0);
            flow_distortion = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "flow_distortion", ""), 0);
            rot_meth = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "rot_meth", ""), 1);
            detrend_meth = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "detrend_meth", ""), 0);
            // A non-numeric timeconst falls back to 250, the same as the initializer.
            timeconst = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "timeconst", ""), 250);
            tlag_meth = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "tlag_meth", ""), 2);
            tap_win = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "tap_win", ""), 3);
            nbins = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "nbins", ""), 50);
            avrg_len = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "avrg_len", ""), 30);
            out_bin_sp = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_bin_sp", ""), 1);
            out_bin_og = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_bin_og", ""), 1);
            out_full_sp_u = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_sp_u", ""), 0);
            out_full_sp_v = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_sp_v", ""), 0);
            out_full_sp_w = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_sp_w", ""), 0);
            out_full_sp_ts = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_sp_ts", ""), 0);
            out_full_sp_co2 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_sp_co2", ""), 0);
            out_full_sp_h2o = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_sp_h2o", ""), 0);
            out_full_sp_ch4 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_sp_ch4", ""), 0);
            out_full_sp_n2o = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_sp_n2o", ""), 0);
            // All seven statistics switches fall back to 1.
            out_st_1 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_st_1", ""), 1);
            out_st_2 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_st_2", ""), 1);
            out_st_3 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_st_3", ""), 1);
            out_st_4 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_st_4", ""), 1);
            out_st_5 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_st_5", ""), 1);
            out_st_6 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_st_6", ""), 1);
            out_st_7 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_st_7", ""), 1);
            out_raw_1 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_1", ""), 0);
            out_raw_2 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_2", ""), 0);
            out_raw_3 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_3", ""), 0);
            out_raw_4 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_4", ""), 0);
            out_raw_5 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_5", ""), 0);
            out_raw_6 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_6", ""), 0);
            out_raw_7 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_7", ""), 0);
            out_raw_u = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_u", ""), 0);
            out_raw_v = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_v", ""), 0);
            out_raw_w = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_w", ""), 0);
            out_raw_ts = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_ts", ""), 1);
            out_raw_co2 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_co2", ""), 0);
            out_raw_h2o = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_h2o", ""), 0);
            out_raw_ch4 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_ch4", ""), 0);
            out_raw_gas4 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_gas4", ""), 0);
            out_raw_t_air = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_t_air", ""), 0);
            out_raw_p_air = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_raw_p_air", ""), 0);
            out_full_cosp_w_u = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_cosp_w_u", ""), 0);
            out_full_cosp_w_v = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_cosp_w_v", ""), 0);
            out_full_cosp_w_ts = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_cosp_w_ts", ""), 0);
            out_full_cosp_w_co2 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_cosp_w_co2", ""), 0);
            out_full_cosp_w_h2o = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_cosp_w_h2o", ""), 0);
            out_full_cosp_w_ch4 = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_cosp_w_ch4", ""), 0);
            out_full_cosp_w_n2o = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_full_cosp_w_n2o", ""), 0);
            // filter_sr and filter_al both fall back to 1.
            filter_sr = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "filter_sr", ""), 1);
            filter_al = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "filter_al", ""), 1);
            bu_corr = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "bu_corr", ""), 0);
            bu_multi = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "bu_multi", ""), 0);
            // Each gain and offset falls back to the same value as its field initializer.
            l_day_bot_gain = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "l_day_bot_gain", ""), 0.944);
            l_day_bot_offset = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "l_day_bot_offset", ""), 2.57);
            l_day_top_gain = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "l_day_top_gain", ""), 1.005);
            l_day_top_offset = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "l_day_top_offset", ""), 0.24);
            l_day_spar_gain = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "l_day_spar_gain", ""), 1.01);
            l_day_spar_offset = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "l_day_spar_offset", ""), 0.36);
            l_night_bot_gain = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "l_night_bot_gain", ""), 0.883);
            l_night_bot_offset = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "l_night_bot_offset", ""), 2.17);
            l_night_top_gain = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "l_night_top_gain", ""), 1.008);
            l_night_top_offset = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "l_night_top_offset", ""), -0.41);
            l_night_spar_gain = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "l_night_spar_gain", ""), 1.01);
            l_night_spar_offset = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "l_night_spar_offset", ""), -0.17);
            // Each coefficient falls back to a fixed literal given here. When the key is present,
            // the stored text wins.
            m_day_bot1 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_day_bot1", ""), 2.8);
            m_day_bot2 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_day_bot2", ""), -0.0681);
            m_day_bot3 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_day_bot3", ""), 0.0021);
            m_day_bot4 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_day_bot4", ""), -0.334);
            m_day_top1 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_day_top1", ""), -0.1);
            m_day_top2 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_day_top2", ""), -0.0044);
            m_day_top3 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_day_top3", ""), 0.0011);
            m_day_top4 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_day_top4", ""), -0.022);
            m_day_spar1 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_day_spar1", ""), 0.3);
            m_day_spar2 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_day_spar2", ""), -0.0007);
            m_day_spar3 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_day_spar3", ""), 0.0006);
            m_day_spar4 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_day_spar4", ""), -0.044);
            m_night_bot1 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_night_bot1", ""), 0.5);
            m_night_bot2 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_night_bot2", ""), -0.116);
            m_night_bot3 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_night_bot3", ""), 0.0087);
            m_night_bot4 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_night_bot4", ""), -0.206);
            m_night_top1 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_night_top1", ""), -1.7);
            m_night_top2 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_night_top2", ""), -0.116);
            m_night_top3 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_night_top3", ""), 0.0051);
            m_night_top4 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_night_top4", ""), -0.029);
            m_night_spar1 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_night_spar1", ""), -2.1);
            m_night_spar2 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_night_spar2", ""), -0.02);
            m_night_spar3 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_night_spar3", ""), 0.007);
            m_night_spar4 = ConvertToDouble(ini_file.IniReadValue("RawProcess_Settings", "m_night_spar4", ""), -0.026);
            out_qc_details = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "out_qc_details", ""), 0);
            // Falls back to 1.
            power_of_two = ConvertToInt32(ini_file.IniReadValue("RawProcess_Settings", "power_of_two", ""), 1);

            //[RawProcess_Tests]
            test_sr = ConvertToInt32(ini_file.IniReadValue("RawProcess_Tests", "test_sr", ""), 1);
            // Fallbacks match the initializers: only test_sr and test_ns default to on.
            test_ar = ConvertToInt32(ini_file.IniReadValue("RawProcess_Tests", "test_ar", ""), 0);
            test_do = ConvertToInt32(ini_file.IniReadValue("RawProcess_Tests", "test_do", ""), 0);
            test_al = ConvertToInt32(ini_file.IniReadValue("RawProcess_Tests", "test_al", ""), 0);
            test_sk = ConvertToInt32(ini_file.IniReadValue("RawProcess_Tests", "test_sk", ""), 0);
            test_ds = ConvertToInt32(ini_file.IniReadValue("RawProcess_Tests", "test_ds", ""), 0);
            test_tl = ConvertToInt32(ini_file.IniReadValue("RawProcess_Tests", "test_tl", ""), 0);
            test_aa = ConvertToInt32(ini_file.IniReadValue("RawProcess_Tests", "test_aa", ""), 0);
            test_ns = ConvertToInt32(ini_file.IniReadValue("RawProcess_Tests", "test_ns", ""), 1);

            //[RawProcess_ParameterSettings]
            sr_num_spk = ConvertToInt32(ini_file.IniReadValue("RawProcess_ParameterSettings", "sr_num_spk", ""), 3);
            // Each spike limit falls back to the value of its field initializer.
            sr_lim_u = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sr_lim_u", ""), 3.5);
            sr_lim_w = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sr_lim_w", ""), 5);
            sr_lim_co2 = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sr_lim_co2", ""), 3.5);
            sr_lim_h2o = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sr_lim_h2o", ""), 3.5);
            sr_lim_ch4 = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sr_lim_ch4", ""), 8);
            sr_lim_n2o = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sr_lim_n2o", ""), 8);
            sr_lim_hf = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sr_lim_hf", ""), 1);
            ar_lim = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ar_lim", ""), 7);
            ar_bins = ConvertToInt32(ini_file.IniReadValue("RawProcess_ParameterSettings", "ar_bins", ""), 100);
            ar_hf_lim = ConvertToInt32(ini_file.IniReadValue("RawProcess_ParameterSettings", "ar_hf_lim", ""), 70);
            do_extlim_dw = ConvertToInt32(ini_file.IniReadValue("RawProcess_ParameterSettings", "do_extlim_dw", ""), 10);
            do_hf1_lim = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "do_hf1_lim", ""), 10);
            do_hf2_lim = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "do_hf2_lim", ""), 6);
            al_u_max = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "al_u_max", ""), 30);
            al_w_max = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "al_w_max", ""), 5);
            al_tson_min = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "al_tson_min", ""), -40);
            al_tson_max = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "al_tson_max", ""), 50);
            // The gas bounds fall back to the same values as the initializers, for example 200 and
            // 900 for CO2.
            al_co2_min = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "al_co2_min", ""), 200);
            al_co2_max = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "al_co2_max", ""), 900);
            al_h2o_min = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "al_h2o_min", ""), 0);
            al_h2o_max = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "al_h2o_max", ""), 40);
            al_ch4_min = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "al_ch4_min", ""), 0.17);
            al_ch4_max = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "al_ch4_max", ""), 1000);
            al_n2o_min = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "al_n2o_min", ""), 0.032);
            al_n2o_max = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "al_n2o_max", ""), 1000);
            sk_hf_skmin = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sk_hf_skmin", ""), -2);
            sk_hf_skmax = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sk_hf_skmax", ""), 2);
            sk_sf_skmin = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sk_sf_skmin", ""), -1);
            sk_sf_skmax = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sk_sf_skmax", ""), 1);
            sk_hf_kumin = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sk_hf_kumin", ""), 1);
            sk_hf_kumax = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sk_hf_kumax", ""), 8);
            sk_sf_kumin = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sk_sf_kumin", ""), 2);
            sk_sf_kumax = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "sk_sf_kumax", ""), 5);
            ds_hf_uv = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_hf_uv", ""), 4);
            ds_hf_w = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_hf_w", ""), 2);
            ds_hf_t = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_hf_t", ""), 4);
            ds_hf_co2 = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_hf_co2", ""), 40);
            ds_hf_h2o = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_hf_h2o", ""), 3.26);
            ds_hf_ch4 = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_hf_ch4", ""), 40);
            ds_hf_n2o = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_hf_n2o", ""), 40);
            ds_hf_var = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_hf_var", ""), 3);
            ds_sf_uv = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_sf_uv", ""), 2.7);
            ds_sf_w = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_sf_w", ""), 1.3);
            ds_sf_t = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_sf_t", ""), 2.7);
            ds_sf_co2 = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_sf_co2", ""), 27);
            ds_sf_h2o = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_sf_h2o", ""), 2.2);
            ds_sf_ch4 = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_sf_ch4", ""), 30);
            ds_sf_n2o = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_sf_n2o", ""), 30);
            ds_sf_var = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ds_sf_var", ""), 2);
            // Falls back to 0.
            despike_vm = ConvertToInt32(ini_file.IniReadValue("RawProcess_ParameterSettings", "despike_vm", ""), 0);
            tl_hf_lim = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "tl_hf_lim", ""), 20);
            tl_sf_lim = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "tl_sf_lim", ""), 10);
            tl_def_co2 = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "tl_def_co2", ""), 0);
            tl_def_h2o = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "tl_def_h2o", ""), 0);
            tl_def_ch4 = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "tl_def_ch4", ""), 0);
            tl_def_n2o = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "tl_def_n2o", ""), 0);
            aa_min = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "aa_min", ""), -30);
            aa_max = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "aa_max", ""), 30);
            aa_lim = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "aa_lim", ""), 10);
            ns_hf_lim = ConvertToDouble(ini_file.IniReadValue("RawProcess_ParameterSettings", "ns_hf_lim", ""), 0.5);

            //[RawProcess_TiltCorrection_Settings]
            pf_start_date = ini_file.IniReadValue("RawProcess_TiltCorrection_Settings", "pf_start_date", "2000-01-01");
            pf_end_date = ini_file.IniReadValue("RawProcess_TiltCorrection_Settings", "pf_end_date", "2013-12-24");
            pf_start_time = ini_file.IniReadValue("RawProcess_TiltCorrection_Settings", "pf_start_time", "00:00");
            pf_end_time = ini_file.IniReadValue("RawProcess_TiltCorrection_Settings", "pf_end_time", "00:00");
            // pf_mode falls back to 1 and pf_min_num_per_sec to 6, matching the initializers.
            pf_mode = ConvertToInt32(ini_file.IniReadValue("RawProcess_TiltCorrection_Settings", "pf_mode", ""), 1);
            pf_north_offset = ConvertToInt32(ini_file.IniReadValue("RawProcess_TiltCorrection_Settings", "pf_north_offset", ""), 0);
            pf_min_num_per_sec = ConvertToInt32(ini_file.IniReadValue("RawProcess_TiltCorrection_Settings", "pf_min_num_per_sec", ""), 6);
            pf_w_max = ConvertToDouble(ini_file.IniReadValue("RawProcess_TiltCorrection_Settings", "pf_w_max", ""), 5);
            pf_u_min = ConvertToDouble(ini_file.IniReadValue("RawProcess_TiltCorrection_Settings", "pf_u_min", ""), 1);
            pf_file = ini_file.IniReadValue("RawProcess_TiltCorrection_Settings", "pf_file", "");
            pf_fix = ConvertToInt32(ini_file.IniReadValue("RawProcess_TiltCorrection_Settings", "pf_fix", ""), 0);
            pf_subset = ConvertToInt32(ini_file.IniReadValue("RawProcess_TiltCorrection_Settings", "pf_subset", ""), 0);

            //[RawProcess_TimelagOptimization_Settings]
            to_start_date = ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_start_date", "2000-01-01");
            to_end_date = ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_end_date", "2013-12-24");
            to_start_time = ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_start_time", "00:00");
            to_end_time = ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_end_time", "10:02");
            to_mode = ConvertToInt32(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_mode", ""), 1);
            to_file = ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_file", "");
            to_h2o_nclass = ConvertToInt32(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_h2o_nclass", ""), 10);
            to_co2_min_flux = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_co2_min_flux", ""), 2);
            to_ch4_min_flux = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_ch4_min_flux", ""), 0.2);
            to_gas4_min_flux = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_gas4_min_flux", ""), 0.02);
            to_le_min_flux = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_le_min_flux", ""), 20);
            to_pg_range = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_pg_range", ""), 1.5);
            // All eight lag bounds fall back to -1000.1, the same as their initializers.
            to_co2_min_lag = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_co2_min_lag", ""), -1000.1);
            to_co2_max_lag = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_co2_max_lag", ""), -1000.1);
            to_h2o_min_lag = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_h2o_min_lag", ""), -1000.1);
            to_h2o_max_lag = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_h2o_max_lag", ""), -1000.1);
            to_ch4_min_lag = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_ch4_min_lag", ""), -1000.1);
            to_ch4_max_lag = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_ch4_max_lag", ""), -1000.1);
            to_gas4_min_lag = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_gas4_min_lag", ""), -1000.1);
            to_gas4_max_lag = ConvertToDouble(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_gas4_max_lag", ""), -1000.1);
            to_subset = ConvertToInt32(ini_file.IniReadValue("RawProcess_TimelagOptimization_Settings", "to_subset", ""), 0);

            //[RawProcess_RandomUncertainty_Settings]
            ru_meth = ConvertToInt32(ini_file.IniReadValue("RawProcess_RandomUncertainty_Settings", "ru_meth", ""), 1);
            // ru_its_meth falls back to 0 and ru_tlag_max to 10.
            ru_its_meth = ConvertToInt32(ini_file.IniReadValue("RawProcess_RandomUncertainty_Settings", "ru_its_meth", ""), 0);
            ru_tlag_max = ConvertToDouble(ini_file.IniReadValue("RawProcess_RandomUncertainty_Settings", "ru_tlag_max", ""), 10);
           

            // [RawProcess_BiometMeasurements]
            biom_use_native_header = ConvertToInt32(ini_file.IniReadValue("RawProcess_BiometMeasurements", "biom_use_native_header", ""), 1);
            // The header line count falls back to 2, and the separator and timestamp text fall
            // back to the same values as the initializers.
            biom_hlines = ConvertToInt32(ini_file.IniReadValue("RawProcess_BiometMeasurements", "biom_hlines", ""), 2);
            biom_separator = ini_file.IniReadValue("RawProcess_BiometMeasurements", "biom_separator", "comma");
            biom_tstamp_ref = ini_file.IniReadValue("RawProcess_BiometMeasurements", "biom_tstamp_ref", "end");
            
            // biom_ta and biom_pa fall back to 0, and the other four column fields fall back to
            // -1.
            biom_ta = ConvertToInt32(ini_file.IniReadValue("RawProcess_BiometMeasurements", "biom_ta", ""), 0);
            biom_pa = ConvertToInt32(ini_file.IniReadValue("RawProcess_BiometMeasurements", "biom_pa", ""), 0);
            biom_rh = ConvertToInt32(ini_file.IniReadValue("RawProcess_BiometMeasurements", "biom_rh", ""), -1);
            biom_rg = ConvertToInt32(ini_file.IniReadValue("RawProcess_BiometMeasurements", "biom_rg", ""), -1);
            biom_lwin = ConvertToInt32(ini_file.IniReadValue("RawProcess_BiometMeasurements", "biom_lwin", ""), -1);
            biom_ppfd = ConvertToInt32(ini_file.IniReadValue("RawProcess_BiometMeasurements", "biom_ppfd", ""), -1);
            
            //[RawProcess_DriftCorrection]
            drift_serial_number = ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_serial_number", "");
            // Every drift value falls back to "" for text and 0 for integers, matching the
            // initializers.
            drift_calib_date = ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_calib_date", "");
            drift_co2_0_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_0_dir", ""), 0);
            drift_co2_1_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_1_dir", ""), 0);
            drift_co2_2_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_2_dir", ""), 0);
            drift_co2_3_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_3_dir", ""), 0);
            drift_co2_4_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_4_dir", ""), 0);
            drift_co2_5_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_5_dir", ""), 0);
            drift_co2_6_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_6_dir", ""), 0);
            drift_co2_0_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_0_inv", ""), 0);
            drift_co2_1_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_1_inv", ""), 0);
            drift_co2_2_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_2_inv", ""), 0);
            drift_co2_3_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_3_inv", ""), 0);
            drift_co2_4_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_4_inv", ""), 0);
            drift_co2_5_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_5_inv", ""), 0);
            drift_co2_6_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_6_inv", ""), 0);
            drift_co2_zero = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_zero", ""), 0);
            drift_co2_zero_date = ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_zero_date", "");
            drift_co2_span = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_span", ""), 0);
            drift_co2_span_date = ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_span_date", "");
            drift_co2_span_2 = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_span_2", ""), 0);
            drift_co2_span_2_date = ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_span_2_date", "");
            drift_co2_cx = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_cx", ""), 0);
            drift_co2_cx_date = ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_co2_cx_date", "");
            drift_h2o_0_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_0_dir", ""), 0);
            drift_h2o_1_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_1_dir", ""), 0);
            drift_h2o_2_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_2_dir", ""), 0);
            drift_h2o_3_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_3_dir", ""), 0);
            drift_h2o_4_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_4_dir", ""), 0);
            drift_h2o_5_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_5_dir", ""), 0);
            drift_h2o_6_dir = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_6_dir", ""), 0);
            drift_h2o_0_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_0_inv", ""), 0);
            drift_h2o_1_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_1_inv", ""), 0);
            drift_h2o_2_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_2_inv", ""), 0);
            drift_h2o_3_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_3_inv", ""), 0);
            drift_h2o_4_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_4_inv", ""), 0);
            drift_h2o_5_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_5_inv", ""), 0);
            drift_h2o_6_inv = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_6_inv", ""), 0);
            drift_h2o_zero = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_zero", ""), 0);
            drift_h2o_zero_date = ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_zero_date", "");
            drift_h2o_span = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_span", ""), 0);
            drift_h2o_span_date = ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_span_date", "");
            drift_h2o_span_2 = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_span_2", ""), 0);
            drift_h2o_span_2_date = ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_span_2_date", "");
            drift_h2o_wx = ConvertToInt32(ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_wx", ""), 0);
            drift_h2o_wx_date = ini_file.IniReadValue("RawProcess_DriftCorrection", "drift_h2o_wx_date", "");

            // Reaching here means only that a version key was present. Values that failed
            // conversion were silently replaced by their fallbacks, and nothing else is checked.
            return true;
        }

        /// <summary>
        /// Store to Velvinix .ini file and .easyflux file.
        /// </summary>
        /// <param name="outputFileName"></param>
        /// <param name="createIfNeeded"></param>
        public bool writeToFile(string outputFileName, bool createIfNeeded = true)
        {
            // Re-creates the file when the target differs from file_name, when no IniFile is bound
            // yet, or when the bound IniFile points elsewhere. The comparisons are ordinal, so a
            // difference only in letter case still counts as a new target. With createIfNeeded
            // false none of this happens, and the writes below go to the already bound ini_file
            // whatever outputFileName says.
            if (createIfNeeded && (!outputFileName.Equals(file_name) || (null == ini_file) || (!ini_file.path.Equals(outputFileName))))
            {
                // Create the file and directories if missing.
                string basePath = Path.GetDirectoryName(outputFileName);
                // Directory.CreateDirectory also creates any missing parent folders, so a deeply
                // nested new target works.
                if (!Directory.Exists(basePath))
                    Directory.CreateDirectory(basePath);
                string[] empty = { ";EDDYPRO_PROCESSING" };
                // WriteAllLines replaces any existing file at this path with the single marker
                // line, so saving to a new target starts from a fresh file and drops any keys that
                // this class does not write.
                System.IO.File.WriteAllLines(outputFileName, empty);

                // Both IniFile objects are rebound and file_name is updated. A later call with the
                // same path skips this block and updates the file in place.
                ini_file = new IniFile(outputFileName);
                string easyPath = basePath + "\\EasyFlux.ini";
                easyIniFile = new IniFile(easyPath);
                file_name = outputFileName;
            }

            //[Project]
            ini_file.IniWriteValue("Project", "creation_date", creation_date);
            ini_file.IniWriteValue("Project", "last_change_date", last_change_date);
            // Backslashes become forward slashes in the stored file_name. readFromFile turns them
            // back and makes the path absolute.
            ini_file.IniWriteValue("Project", "file_name", file_name.Replace("\\", "/"));
            ini_file.IniWriteValue("Project", "run_mode", run_mode.ToString());
            ini_file.IniWriteValue("Project", "run_fcc", run_fcc.ToString());
            ini_file.IniWriteValue("Project", "project_title", project_title);
            ini_file.IniWriteValue("Project", "sw_version", sw_version);
            ini_file.IniWriteValue("Project", "ini_version", ini_version);
            ini_file.IniWriteValue("Project", "project_id", project_id);
            ini_file.IniWriteValue("Project", "file_type", file_type.ToString());
            ini_file.IniWriteValue("Project", "file_prototype", file_prototype);
            ini_file.IniWriteValue("Project", "use_pfile", use_pfile.ToString());
            // proj_file is stored with forward slashes, the reverse of the conversion done on
            // read.
            ini_file.IniWriteValue("Project", "proj_file", proj_file.Replace("\\", "/"));

            ini_file.IniWriteValue("Project", "use_dyn_md_file", use_dyn_md_file.ToString());
            ini_file.IniWriteValue("Project", "dyn_metadata_file", dyn_metadata_file);

            ini_file.IniWriteValue("Project", "binary_hnlines", binary_hnlines.ToString());
            ini_file.IniWriteValue("Project", "binary_eol", binary_eol.ToString());
            ini_file.IniWriteValue("Project", "binary_nbytes", binary_nbytes.ToString());
            ini_file.IniWriteValue("Project", "binary_little_end", binary_little_end.ToString());

            ini_file.IniWriteValue("Project", "master_sonic", master_sonic);

            ini_file.IniWriteValue("Project", "col_co2", col_co2.ToString());
            ini_file.IniWriteValue("Project", "col_h2o", col_h2o.ToString());
            ini_file.IniWriteValue("Project", "col_ch4", col_ch4.ToString());
            ini_file.IniWriteValue("Project", "col_n2o", col_n2o.ToString());
            ini_file.IniWriteValue("Project", "col_int_t_1", col_int_t_1.ToString());
            ini_file.IniWriteValue("Project", "col_int_t_2", col_int_t_2.ToString());
            ini_file.IniWriteValue("Project", "col_int_p", col_int_p.ToString());
            ini_file.IniWriteValue("Project", "col_air_t", col_air_t.ToString());
            ini_file.IniWriteValue("Project", "col_air_p", col_air_p.ToString());
            ini_file.IniWriteValue("Project", "col_cell_t", col_cell_t.ToString());
            ini_file.IniWriteValue("Project", "col_diag_75", col_diag_75.ToString());
            ini_file.IniWriteValue("Project", "col_diag_72", col_diag_72.ToString());
            ini_file.IniWriteValue("Project", "col_diag_77", col_diag_77.ToString());
            ini_file.IniWriteValue("Project", "col_diag_anem", col_diag_anem.ToString());

            // gas_mw uses four decimals and gas_diff five, so 44.01 is stored as "44.0100".
            ini_file.IniWriteValue("Project", "gas_mw", gas_mw.ToString("0.0000"));
            ini_file.IniWriteValue("Project", "gas_diff", gas_diff.ToString("0.00000"));
            // The literal "0" is stored here, and the col_ts field is not consulted.
            ini_file.IniWriteValue("Project", "col_ts", "0");

            // Four output switches are stored here. out_biomet is stored further down, after
            // out_mean_cosp.
            ini_file.IniWriteValue("Project", "out_ghg_eu", out_ghg_eu.ToString());
            ini_file.IniWriteValue("Project", "out_amflux", out_amflux.ToString());
            ini_file.IniWriteValue("Project", "out_rich", out_rich.ToString());
            ini_file.IniWriteValue("Project", "out_metadata", out_metadata.ToString());

            ini_file.IniWriteValue("Project", "make_dataset", make_dataset.ToString());
            ini_file.IniWriteValue("Project", "pr_subset", pr_subset.ToString());

            // Window dates and times are stored verbatim, so whatever text a caller put in the
            // fields reaches the file unchanged.
            ini_file.IniWriteValue("Project", "pr_start_date", pr_start_date);
            ini_file.IniWriteValue("Project", "pr_start_time", pr_start_time);
            ini_file.IniWriteValue("Project", "pr_end_date", pr_end_date);
            ini_file.IniWriteValue("Project", "pr_end_time", pr_end_time);

            ini_file.IniWriteValue("Project", "hf_meth", hf_meth.ToString());
            ini_file.IniWriteValue("Project", "lf_meth", lf_meth.ToString());
            ini_file.IniWriteValue("Project", "wpl_meth", wpl_meth.ToString());

            ini_file.IniWriteValue("Project", "foot_meth", foot_meth.ToString());

            ini_file.IniWriteValue("Project", "tob1_format", tob1_format.ToString());
            // Backslashes become forward slashes, matching the read conversion, so in-memory and
            // stored forms differ only in the separator.
            ini_file.IniWriteValue("Project", "out_path", out_path.Replace("\\", "/"));
            ini_file.IniWriteValue("Project", "fix_out_format", fix_out_format.ToString());
            ini_file.IniWriteValue("Project", "err_label", err_label.ToString());
            ini_file.IniWriteValue("Project", "qc_meth", qc_meth.ToString());

            ini_file.IniWriteValue("Project", "use_biom", use_biom.ToString());
            ini_file.IniWriteValue("Project", "biom_file", biom_file);
            ini_file.IniWriteValue("Project", "biom_dir", biom_dir);
            ini_file.IniWriteValue("Project", "biom_rec", biom_rec.ToString());
            ini_file.IniWriteValue("Project", "biom_ext", biom_ext);
            ini_file.IniWriteValue("Project", "out_mean_cosp", out_mean_cosp.ToString());
            // out_biomet is stored here and not beside the other output switches. The stored order
            // of keys has no effect on how readFromFile loads them.
            ini_file.IniWriteValue("Project", "out_biomet", out_biomet.ToString());
            ini_file.IniWriteValue("Project", "bin_sp_avail", bin_sp_avail.ToString());
            ini_file.IniWriteValue("Project", "full_sp_avail", full_sp_avail.ToString());
            // Stored as the current field value, 1 for a new object, or whatever was loaded,
            // possibly the read fallback 21.
            ini_file.IniWriteValue("Project", "files_found", files_found.ToString());
            ini_file.IniWriteValue("Project", "out_mean_spec", out_mean_spec.ToString());
            ini_file.IniWriteValue("Project", "hf_correct_ghg_ba", hf_correct_ghg_ba.ToString());
            ini_file.IniWriteValue("Project", "hf_correct_ghg_zoh", hf_correct_ghg_zoh.ToString());
            ini_file.IniWriteValue("Project", "sonic_output_rate", sonic_output_rate.ToString());

            //[FluxCorrection_SpectralAnalysis_General]
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_start_date", sa_start_date);
            // Window text for spectral analysis is stored verbatim.
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_end_date", sa_end_date);
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_start_time", sa_start_time);
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_end_time", sa_end_time);
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_mode", sa_mode.ToString());
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_file", sa_file);
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_smpl", sa_min_smpl.ToString());
            // All of the spectral frequency and threshold doubles use four decimals, for example
            // 0.005 is stored as "0.0050".
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_fmin_co2", sa_fmin_co2.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_fmin_h2o", sa_fmin_h2o.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_fmin_ch4", sa_fmin_ch4.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_fmin_gas4", sa_fmin_gas4.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_fmax_co2", sa_fmax_co2.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_fmax_h2o", sa_fmax_h2o.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_fmax_ch4", sa_fmax_ch4.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_fmax_gas4", sa_fmax_gas4.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_hfn_co2_fmin", sa_hfn_co2_fmin.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_hfn_h2o_fmin", sa_hfn_h2o_fmin.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_hfn_ch4_fmin", sa_hfn_ch4_fmin.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_hfn_gas4_fmin", sa_hfn_gas4_fmin.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_st_co2", sa_min_st_co2.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_st_ch4", sa_min_st_ch4.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_st_gas4", sa_min_st_gas4.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_st_le", sa_min_st_le.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_st_h", sa_min_st_h.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "add_sonic_lptf", add_sonic_lptf.ToString());
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "horst_lens", horst_lens.ToString());
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "ex_file", ex_file);
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_bin_spectra", sa_bin_spectra);
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_full_spectra", sa_full_spectra);
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "ex_dir", ex_dir);
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_subset", sa_subset.ToString());
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_use_vm_flags", sa_use_vm_flags.ToString());
            // The minimum and maximum ustar, H, LE and gas limits also use four decimals, so 1000
            // is stored as "1000.0000".
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_st_ustar", sa_min_st_ustar.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_un_ustar", sa_min_un_ustar.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_un_h", sa_min_un_h.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_un_le", sa_min_un_le.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_un_co2", sa_min_un_co2.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_un_ch4", sa_min_un_ch4.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_min_un_gas4", sa_min_un_gas4.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_max_ustar", sa_max_ustar.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_max_h", sa_max_h.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_max_le", sa_max_le.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_max_co2", sa_max_co2.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_max_ch4", sa_max_ch4.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_max_gas4", sa_max_gas4.ToString("0.0000"));
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_use_foken_low", sa_use_foken_low.ToString());
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_use_foken_mid", sa_use_foken_mid.ToString());
            // The start and stop pairs are integers written with plain ToString.
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_co2_g1_start", sa_co2_g1_start.ToString());
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_co2_g1_stop", sa_co2_g1_stop.ToString());
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_ch4_g1_start", sa_ch4_g1_start.ToString());
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_ch4_g1_stop", sa_ch4_g1_stop.ToString());
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_gas4_g1_start", sa_gas4_g1_start.ToString());
            ini_file.IniWriteValue("FluxCorrection_SpectralAnalysis_General", "sa_gas4_g1_stop", sa_gas4_g1_stop.ToString());

            //[RawProcess_General]
            ini_file.IniWriteValue("RawProcess_General", "data_path", data_path.Replace("\\", "/"));
            ini_file.IniWriteValue("RawProcess_General", "recurse", recurse.ToString());
            ini_file.IniWriteValue("RawProcess_General", "use_geo_north", use_geo_north.ToString());
            ini_file.IniWriteValue("RawProcess_General", "mag_dec", mag_dec.ToString());
            // dec_date is already a string, so ToString returns the same text.
            ini_file.IniWriteValue("RawProcess_General", "dec_date", dec_date.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag1_column", flag1_column.ToString());
            // Every flag threshold is written with ten decimals, so 0.75 is stored as
            // "0.7500000000".
            ini_file.IniWriteValue("RawProcess_General", "flag1_threshold", flag1_threshold.ToString("0.0000000000"));
            ini_file.IniWriteValue("RawProcess_General", "flag1_upper", flag1_upper.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag2_column", flag2_column.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag2_threshold", flag2_threshold.ToString("0.0000000000"));
            ini_file.IniWriteValue("RawProcess_General", "flag2_upper", flag2_upper.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag3_column", flag3_column.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag3_threshold", flag3_threshold.ToString("0.0000000000"));
            ini_file.IniWriteValue("RawProcess_General", "flag3_upper", flag3_upper.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag4_column", flag4_column.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag4_threshold", flag4_threshold.ToString("0.0000000000"));
            ini_file.IniWriteValue("RawProcess_General", "flag4_upper", flag4_upper.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag5_column", flag5_column.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag5_threshold", flag5_threshold.ToString("0.0000000000"));
            ini_file.IniWriteValue("RawProcess_General", "flag5_upper", flag5_upper.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag6_column", flag6_column.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag6_threshold", flag6_threshold.ToString("0.0000000000"));
            ini_file.IniWriteValue("RawProcess_General", "flag6_upper", flag6_upper.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag7_column", flag7_column.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag7_threshold", flag7_threshold.ToString("0.0000000000"));
            ini_file.IniWriteValue("RawProcess_General", "flag7_upper", flag7_upper.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag8_column", flag8_column.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag8_threshold", flag8_threshold.ToString("0.0000000000"));
            ini_file.IniWriteValue("RawProcess_General", "flag8_upper", flag8_upper.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag9_column", flag9_column.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag9_threshold", flag9_threshold.ToString("0.0000000000"));
            ini_file.IniWriteValue("RawProcess_General", "flag9_upper", flag9_upper.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag10_column", flag10_column.ToString());
            ini_file.IniWriteValue("RawProcess_General", "flag10_threshold", flag10_threshold.ToString("0.0000000000"));
            ini_file.IniWriteValue("RawProcess_General", "flag10_upper", flag10_upper.ToString());
           

            // EasyFlux
            easyIniFile.IniWriteValue("EasyFlux_Settings", "filter_CO2_sig_strength", filterUsingCO2SignalStrength.ToString());
            // This and the neighbouring three writes go to the side file through easyIniFile,
            // using keys that differ from the field names and matching the ones readFromFile
            // expects.
            easyIniFile.IniWriteValue("EasyFlux_Settings", "filter_H2O_sig_strength", filterUsingH2OSignalStrength.ToString());
            easyIniFile.IniWriteValue("EasyFlux_Settings", "filter_implausible_CO2", filterImplausibleCO2.ToString());
            easyIniFile.IniWriteValue("EasyFlux_Settings", "filter_implausible_H2O", filterImplausibleH2O.ToString());

            //[RawProcess_Settings]
            ini_file.IniWriteValue("RawProcess_Settings", "max_lack", max_lack.ToString());
            // The offsets and the other integer switches in this section are written with plain
            // ToString.
            ini_file.IniWriteValue("RawProcess_Settings", "u_offset", u_offset.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "v_offset", v_offset.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "w_offset", w_offset.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "gill_wm_wboost", gill_wm_wboost.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "cross_wind", cross_wind.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "flow_distortion", flow_distortion.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "rot_meth", rot_meth.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "detrend_meth", detrend_meth.ToString());
            // One decimal: 250 is stored as "250.0", and any finer part is rounded away.
            ini_file.IniWriteValue("RawProcess_Settings", "timeconst", timeconst.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_Settings", "tlag_meth", tlag_meth.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "tap_win", tap_win.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "nbins", nbins.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "avrg_len", avrg_len.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_bin_sp", out_bin_sp.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_bin_og", out_bin_og.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_sp_u", out_full_sp_u.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_sp_v", out_full_sp_v.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_sp_w", out_full_sp_w.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_sp_ts", out_full_sp_ts.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_sp_co2", out_full_sp_co2.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_sp_h2o", out_full_sp_h2o.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_sp_ch4", out_full_sp_ch4.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_sp_n2o", out_full_sp_n2o.ToString());
            // The seven statistics switches are written as 0 or 1 from their integer fields.
            ini_file.IniWriteValue("RawProcess_Settings", "out_st_1", out_st_1.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_st_2", out_st_2.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_st_3", out_st_3.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_st_4", out_st_4.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_st_5", out_st_5.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_st_6", out_st_6.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_st_7", out_st_7.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_1", out_raw_1.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_2", out_raw_2.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_3", out_raw_3.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_4", out_raw_4.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_5", out_raw_5.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_6", out_raw_6.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_7", out_raw_7.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_u", out_raw_u.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_v", out_raw_v.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_w", out_raw_w.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_ts", out_raw_ts.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_co2", out_raw_co2.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_h2o", out_raw_h2o.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_ch4", out_raw_ch4.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_gas4", out_raw_gas4.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_t_air", out_raw_t_air.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_raw_p_air", out_raw_p_air.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_cosp_w_u", out_full_cosp_w_u.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_cosp_w_v", out_full_cosp_w_v.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_cosp_w_ts", out_full_cosp_w_ts.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_cosp_w_co2", out_full_cosp_w_co2.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_cosp_w_h2o", out_full_cosp_w_h2o.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_cosp_w_ch4", out_full_cosp_w_ch4.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "out_full_cosp_w_n2o", out_full_cosp_w_n2o.ToString());

            // filter_sr and filter_al are integer switches written with plain ToString.
            ini_file.IniWriteValue("RawProcess_Settings", "filter_sr", filter_sr.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "filter_al", filter_al.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "bu_corr", bu_corr.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "bu_multi", bu_multi.ToString());
            // Gains and offsets use eight decimals, so 2.57 is stored as "2.57000000".
            ini_file.IniWriteValue("RawProcess_Settings", "l_day_bot_gain", l_day_bot_gain.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "l_day_bot_offset", l_day_bot_offset.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "l_day_top_gain", l_day_top_gain.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "l_day_top_offset", l_day_top_offset.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "l_day_spar_gain", l_day_spar_gain.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "l_day_spar_offset", l_day_spar_offset.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "l_night_bot_gain", l_night_bot_gain.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "l_night_bot_offset", l_night_bot_offset.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "l_night_top_gain", l_night_top_gain.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "l_night_top_offset", l_night_top_offset.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "l_night_spar_gain", l_night_spar_gain.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "l_night_spar_offset", l_night_spar_offset.ToString("0.00000000"));
            // All 24 coefficients use eight decimals, so 0.0021 is stored as "0.00210000".
            ini_file.IniWriteValue("RawProcess_Settings", "m_day_bot1", m_day_bot1.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_day_bot2", m_day_bot2.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_day_bot3", m_day_bot3.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_day_bot4", m_day_bot4.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_day_top1", m_day_top1.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_day_top2", m_day_top2.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_day_top3", m_day_top3.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_day_top4", m_day_top4.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_day_spar1", m_day_spar1.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_day_spar2", m_day_spar2.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_day_spar3", m_day_spar3.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_day_spar4", m_day_spar4.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_night_bot1", m_night_bot1.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_night_bot2", m_night_bot2.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_night_bot3", m_night_bot3.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_night_bot4", m_night_bot4.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_night_top1", m_night_top1.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_night_top2", m_night_top2.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_night_top3", m_night_top3.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_night_top4", m_night_top4.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_night_spar1", m_night_spar1.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_night_spar2", m_night_spar2.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_night_spar3", m_night_spar3.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "m_night_spar4", m_night_spar4.ToString("0.00000000"));
            ini_file.IniWriteValue("RawProcess_Settings", "out_qc_details", out_qc_details.ToString());
            ini_file.IniWriteValue("RawProcess_Settings", "power_of_two", power_of_two.ToString());

            //[RawProcess_Tests]
            ini_file.IniWriteValue("RawProcess_Tests", "test_sr", test_sr.ToString());
            // The nine test switches are written in the same order as they are read.
            ini_file.IniWriteValue("RawProcess_Tests", "test_ar", test_ar.ToString());
            ini_file.IniWriteValue("RawProcess_Tests", "test_do", test_do.ToString());
            ini_file.IniWriteValue("RawProcess_Tests", "test_al", test_al.ToString());
            ini_file.IniWriteValue("RawProcess_Tests", "test_sk", test_sk.ToString());
            ini_file.IniWriteValue("RawProcess_Tests", "test_ds", test_ds.ToString());
            ini_file.IniWriteValue("RawProcess_Tests", "test_tl", test_tl.ToString());
            ini_file.IniWriteValue("RawProcess_Tests", "test_aa", test_aa.ToString());
            ini_file.IniWriteValue("RawProcess_Tests", "test_ns", test_ns.ToString());

            //[RawProcess_ParameterSettings]
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sr_num_spk", sr_num_spk.ToString());
            // One decimal for the spike limits: 3.5 stays "3.5" and 8 becomes "8.0".
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sr_lim_u", sr_lim_u.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sr_lim_w", sr_lim_w.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sr_lim_co2", sr_lim_co2.ToString("0.0")); 
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sr_lim_h2o", sr_lim_h2o.ToString("0.0")); 
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sr_lim_ch4", sr_lim_ch4.ToString("0.0")); 
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sr_lim_n2o", sr_lim_n2o.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sr_lim_hf", sr_lim_hf.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ar_lim", ar_lim.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ar_bins", ar_bins.ToString());
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ar_hf_lim", ar_hf_lim.ToString());
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "do_extlim_dw", do_extlim_dw.ToString());
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "do_hf1_lim", do_hf1_lim.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "do_hf2_lim", do_hf2_lim.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "al_u_max", al_u_max.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "al_w_max", al_w_max.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "al_tson_min", al_tson_min.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "al_tson_max", al_tson_max.ToString("0.0"));
            // Three decimals for the gas bounds: 200 is stored as "200.000" and 0.032 as "0.032".
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "al_co2_min", al_co2_min.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "al_co2_max", al_co2_max.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "al_h2o_min", al_h2o_min.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "al_h2o_max", al_h2o_max.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "al_ch4_min", al_ch4_min.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "al_ch4_max", al_ch4_max.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "al_n2o_min", al_n2o_min.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "al_n2o_max", al_n2o_max.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sk_hf_skmin", sk_hf_skmin.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sk_hf_skmax", sk_hf_skmax.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sk_sf_skmin", sk_sf_skmin.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sk_sf_skmax", sk_sf_skmax.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sk_hf_kumin", sk_hf_kumin.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sk_hf_kumax", sk_hf_kumax.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sk_sf_kumin", sk_sf_kumin.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "sk_sf_kumax", sk_sf_kumax.ToString("0.0"));
            // Two decimals for these limits: 3.26 is stored as "3.26" and 2.7 as "2.70".
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_hf_uv", ds_hf_uv.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_hf_w", ds_hf_w.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_hf_t", ds_hf_t.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_hf_co2", ds_hf_co2.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_hf_h2o", ds_hf_h2o.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_hf_ch4", ds_hf_ch4.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_hf_n2o", ds_hf_n2o.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_hf_var", ds_hf_var.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_sf_uv", ds_sf_uv.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_sf_w", ds_sf_w.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_sf_t", ds_sf_t.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_sf_co2", ds_sf_co2.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_sf_h2o", ds_sf_h2o.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_sf_ch4", ds_sf_ch4.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_sf_n2o", ds_sf_n2o.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ds_sf_var", ds_sf_var.ToString("0.00"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "despike_vm", despike_vm.ToString());
            // One decimal for the tl and aa values and ns_hf_lim: 0.5 is stored as "0.5".
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "tl_hf_lim", tl_hf_lim.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "tl_sf_lim", tl_sf_lim.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "tl_def_co2", tl_def_co2.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "tl_def_h2o", tl_def_h2o.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "tl_def_ch4", tl_def_ch4.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "tl_def_n2o", tl_def_n2o.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "aa_min", aa_min.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "aa_max", aa_max.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "aa_lim", aa_lim.ToString("0.0"));
            ini_file.IniWriteValue("RawProcess_ParameterSettings", "ns_hf_lim", ns_hf_lim.ToString("0.0"));

            // [RawProcess TiltCorrection_Settings]
            ini_file.IniWriteValue("RawProcess_TiltCorrection_Settings", "pf_start_date", pf_start_date);
            // Tilt-correction window text is stored verbatim.
            ini_file.IniWriteValue("RawProcess_TiltCorrection_Settings", "pf_end_date", pf_end_date);
            ini_file.IniWriteValue("RawProcess_TiltCorrection_Settings", "pf_start_time", pf_start_time);
            ini_file.IniWriteValue("RawProcess_TiltCorrection_Settings", "pf_end_time", pf_end_time);
            ini_file.IniWriteValue("RawProcess_TiltCorrection_Settings", "pf_mode", pf_mode.ToString());
            ini_file.IniWriteValue("RawProcess_TiltCorrection_Settings", "pf_north_offset", pf_north_offset.ToString());
            ini_file.IniWriteValue("RawProcess_TiltCorrection_Settings", "pf_min_num_per_sec", pf_min_num_per_sec.ToString());
            // Three decimals: pf_w_max 5 is stored as "5.000" and pf_u_min 1 as "1.000".
            ini_file.IniWriteValue("RawProcess_TiltCorrection_Settings", "pf_w_max", pf_w_max.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_TiltCorrection_Settings", "pf_u_min", pf_u_min.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_TiltCorrection_Settings", "pf_file", pf_file);
            ini_file.IniWriteValue("RawProcess_TiltCorrection_Settings", "pf_fix", pf_fix.ToString());
            ini_file.IniWriteValue("RawProcess_TiltCorrection_Settings", "pf_subset", pf_subset.ToString());

            // [RawProcess_TimelagOptimization_Settings]
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_start_date", to_start_date);
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_end_date", to_end_date);
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_start_time", to_start_time);
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_end_time", to_end_time);
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_mode", to_mode.ToString());
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_file", to_file);
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_h2o_nclass", to_h2o_nclass.ToString());
            // Three decimals for the gas minimum fluxes, but one for to_le_min_flux, so 0.2 is
            // stored as "0.200" and 20 as "20.0".
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_co2_min_flux", to_co2_min_flux.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_ch4_min_flux", to_ch4_min_flux.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_gas4_min_flux", to_gas4_min_flux.ToString("0.000"));
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_le_min_flux", to_le_min_flux.ToString("0.0"));
            // Plain ToString gives the shortest form, so 1.5 is stored as "1.5" rather than a
            // padded value.
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_pg_range", to_pg_range.ToString());
            // The lag bounds also use plain ToString, so -1000.1 is stored exactly as "-1000.1".
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_co2_min_lag", to_co2_min_lag.ToString());
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_co2_max_lag", to_co2_max_lag.ToString());
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_h2o_min_lag", to_h2o_min_lag.ToString());
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_h2o_max_lag", to_h2o_max_lag.ToString());
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_ch4_min_lag", to_ch4_min_lag.ToString());
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_ch4_max_lag", to_ch4_max_lag.ToString());
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_gas4_min_lag", to_gas4_min_lag.ToString());
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_gas4_max_lag", to_gas4_max_lag.ToString());
            ini_file.IniWriteValue("RawProcess_TimelagOptimization_Settings", "to_subset", to_subset.ToString());

            // [RawProcess_RandomUncertainty_Settings]
            ini_file.IniWriteValue("RawProcess_RandomUncertainty_Settings", "ru_meth", ru_meth.ToString());
            // ru_meth and ru_its_meth are integers written with plain ToString.
            ini_file.IniWriteValue("RawProcess_RandomUncertainty_Settings", "ru_its_meth", ru_its_meth.ToString());
            // One decimal: 10 is stored as "10.0".
            ini_file.IniWriteValue("RawProcess_RandomUncertainty_Settings", "ru_tlag_max", ru_tlag_max.ToString("0.0"));
            

            // [RawProcess_BiometMeasurements]
            ini_file.IniWriteValue("RawProcess_BiometMeasurements", "biom_use_native_header", biom_use_native_header.ToString());
            // The header flag and line count are stored as integers, and the separator and
            // timestamp reference as verbatim text.
            ini_file.IniWriteValue("RawProcess_BiometMeasurements", "biom_hlines", biom_hlines.ToString());
            ini_file.IniWriteValue("RawProcess_BiometMeasurements", "biom_separator", biom_separator);
            ini_file.IniWriteValue("RawProcess_BiometMeasurements", "biom_tstamp_ref", biom_tstamp_ref);
            
            // The six biomet column fields are stored with plain ToString, so -1 is stored as
            // "-1".
            ini_file.IniWriteValue("RawProcess_BiometMeasurements", "biom_ta", biom_ta.ToString());
            ini_file.IniWriteValue("RawProcess_BiometMeasurements", "biom_pa", biom_pa.ToString());
            ini_file.IniWriteValue("RawProcess_BiometMeasurements", "biom_rh", biom_rh.ToString());
            ini_file.IniWriteValue("RawProcess_BiometMeasurements", "biom_rg", biom_rg.ToString());
            ini_file.IniWriteValue("RawProcess_BiometMeasurements", "biom_lwin", biom_lwin.ToString());
            ini_file.IniWriteValue("RawProcess_BiometMeasurements", "biom_ppfd", biom_ppfd.ToString());


            //[RawProcess_DriftCorrection]
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_serial_number", drift_serial_number.ToString());
            // The drift text fields are stored as they are. ToString on a string returns the same
            // text.
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_calib_date", drift_calib_date.ToString());
            // Dir and inv integers for CO2, then for H2O, are written in the same order as they
            // are read.
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_0_dir", drift_co2_0_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_1_dir", drift_co2_1_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_2_dir", drift_co2_2_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_3_dir", drift_co2_3_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_4_dir", drift_co2_4_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_5_dir", drift_co2_5_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_6_dir", drift_co2_6_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_0_inv", drift_co2_0_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_1_inv", drift_co2_1_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_2_inv", drift_co2_2_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_3_inv", drift_co2_3_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_4_inv", drift_co2_4_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_5_inv", drift_co2_5_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_6_inv", drift_co2_6_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_zero", drift_co2_zero.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_zero_date", drift_co2_zero_date.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_span", drift_co2_span.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_span_date", drift_co2_span_date.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_span_2", drift_co2_span_2.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_span_2_date", drift_co2_span_2_date.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_cx", drift_co2_cx.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_co2_cx_date", drift_co2_cx_date.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_0_dir", drift_h2o_0_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_1_dir", drift_h2o_1_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_2_dir", drift_h2o_2_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_3_dir", drift_h2o_3_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_4_dir", drift_h2o_4_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_5_dir", drift_h2o_5_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_6_dir", drift_h2o_6_dir.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_0_inv", drift_h2o_0_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_1_inv", drift_h2o_1_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_2_inv", drift_h2o_2_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_3_inv", drift_h2o_3_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_4_inv", drift_h2o_4_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_5_inv", drift_h2o_5_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_6_inv", drift_h2o_6_inv.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_zero", drift_h2o_zero.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_zero_date", drift_h2o_zero_date.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_span", drift_h2o_span.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_span_date", drift_h2o_span_date.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_span_2", drift_h2o_span_2.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_span_2_date", drift_h2o_span_2_date.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_wx", drift_h2o_wx.ToString());
            ini_file.IniWriteValue("RawProcess_DriftCorrection", "drift_h2o_wx_date", drift_h2o_wx_date.ToString());

            // Always returns true once the writes finish. A failing call throws instead of
            // returning false.
            return true; // success
        }
    }
}
