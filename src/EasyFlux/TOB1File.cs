/*
 * Reads a TOB1 file, which is a five-line text header followed by fixed-length binary records.
 * OpenFile opens two read streams on the file. A StreamReader lets ReadFileHeader parse the header
 * rows into Fields, with each field's type, width and byte offset, while a FileStream does all
 * binary access. Callers position the FileStream at the data with seekToData or ResetToBeginning,
 * then call ReadNextRecord repeatedly; each call reads record_len bytes and decodes every field
 * into a Record. buildHeader and openAppStream write the parsed header back out as text, and
 * CloseFile closes both streams and clears the metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

using ZENLELIX.Tools;

namespace EasyFlux
{
    public class TOB1File
    {
        /// <summary>
        /// Written by writeEOLChars after each header row, so every row built by buildHeader ends
        /// in CR LF.
        /// </summary>
        private const int CR = 13;
        private const int LF = 10;
        private const int NS_PER_TICK = 100;

        /// <summary>
        /// OpenFile returns only dft_open_success or dft_open_failed from this set.
        /// </summary>
        public enum tob_open_file_results
        {
            dft_open_success = 1,
            dft_open_unknown_error = 0,
            dft_open_failed = -1,
            dft_open_unknown_file_type = -2,
            dft_open_file_corrupt = -3,
        }

        /// <summary>
        /// getNextRecord returns success, end of file or unknown failure; ReadNextRecord reports
        /// every non-success outcome as dft_read_unknown_failure.
        /// </summary>
        public enum tob_read_record_results
        {
            dft_read_unknown_failure = 0,
            dft_read_invalid_handle = -1,
            dft_read_parse_failure = -2,
            dft_read_end_of_file = -3,
            dft_read_success = 1
        }

        /// <summary>
        /// buildHeader takes one of these, but the text it builds is the same whichever value is
        /// passed.
        /// </summary>
        public enum dft_get_file_type_results
        {
            dft_type_unknown = 0,
            dft_type_invalid_handle = -2,
            dft_type_toaci1 = 1,
            dft_type_toa5 = 2,
            dft_type_tob1 = 3,
            dft_type_tob2 = 4,
            dft_type_tob3 = 5,
            dft_type_csixml = 6
        }

        private struct FP2
        {
            public byte a;
            public byte b;
        }

        /// <summary>
        /// Bytes in one binary record, the sum of every field's DataLength, set by ReadFileHeader.
        /// </summary>
        public int record_len = 0;
        /// <summary>
        /// Byte offset of the first record, the length of the five header lines counted by
        /// ReadFileHeader.
        /// </summary>
        public int header_len = 0;
        /// <summary>
        /// Starts at header_len and grows by record_len on each getNextRecord call.
        /// </summary>
        public int readPosition = 0;
        /// <summary>
        /// Number of whole records after the header, set by OpenFile.
        /// </summary>
        public int frameCount = 0;

        private string filename;
        /// <summary>
        /// Keeps the specific result of the last getNextRecord call made by ReadNextRecord, such as
        /// end of file, which ReadNextRecord's own return value folds into unknown failure.
        /// </summary>
        public tob_read_record_results readResult;


        public string Filename
        {
            get { return filename; }
        }

        public string StationName { get; set; }

        public string Model { get; set; }

        public string SerialNumber { get; set; }

        public string OSVersion { get; set; }

        public string ProgramName { get; set; }

        public string ProgramSignature { get; set; }

        public string TableName { get; set; }

        /// <summary>
        /// One entry per header column, in file order; null before a header is read and again after
        /// Reset.
        /// </summary>
        public List<TOB1_Field> Fields { get; set; }

        private long totalBytes;

        public long TotalBytes
        {
            get
            {
                return totalBytes;
            }
        }

        /// <summary>
        /// OpenFile leaves this false unless the second field's name contains NANOSECONDS.
        /// </summary>
        public bool SingleDateTimeField { get; set; }

        private long bytesRead;

        public long BytesRead
        {
            get
            {
                return bytesRead;
            }
        }

        /// <summary>
        /// The StreamReader buffers ahead of the lines it returns, so a separate FileStream keeps
        /// an exact byte position for record reads.
        /// </summary>
        private StreamReader reader;
        private FileStream fileHandle;

        public byte[] byteBuffer;


        public TOB1File()
        {
            Reset();
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="file"></param>
        public TOB1File (TOB1File file)
            : this ()
        {
            // Metadata strings are copied, and each field gets a new TOB1_Field, so editing the
            // copy's fields leaves the source unchanged.
            this.StationName = file.StationName;
            this.Model = file.Model;
            this.SerialNumber = file.SerialNumber;
            this.OSVersion = file.OSVersion;
            this.ProgramName = file.ProgramName;
            this.ProgramSignature = file.ProgramSignature;
            this.TableName = file.TableName;
            // Streams, filename, record_len and header_len are not copied, so the copy cannot read
            // records; the source's Fields must be non-null or the loop throws.
            this.Fields = new List<TOB1_Field> ();
            foreach (TOB1_Field field in file.Fields) {
                TOB1_Field newField = new TOB1_Field (field);
                this.Fields.Add (newField);
            }
        }

        /// <summary>
        /// Resets the file object to a default state.
        /// </summary>
        private void Reset()
        {
            // record_len, header_len, readPosition and frameCount are not cleared here and keep
            // their last values.
            StationName = "";
            Model = "";
            SerialNumber = "";
            OSVersion = "";
            ProgramName = "";
            ProgramSignature = "";
            TableName = "";

            Fields = null;

            totalBytes = 0;
            bytesRead = 0;
        }

        public TOB1File.tob_open_file_results OpenFile (string filename)
        {
            // Stored before opening, so Filename reports the path even when the open fails.
            this.filename = filename;
            Fields = null;
            tob_open_file_results results = tob_open_file_results.dft_open_success;
            try {
                // FileShare.ReadWrite allows the open while another process still has the file
                // open for writing.
                fileHandle = new FileStream (filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                reader = new StreamReader (new FileStream (filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            } catch (Exception) {
                // Either constructor may have thrown; fileHandle is closed only if it was created
                // first.
                if (fileHandle != null)
                    fileHandle.Close ();
                results = tob_open_file_results.dft_open_failed;
                return results;
            }


            // Exceptions thrown inside ReadFileHeader, such as for a short header row or an
            // unknown type token, are not caught here and leave OpenFile as exceptions.
            if (!ReadFileHeader (false)) {
                reader.Close ();
                fileHandle.Close ();
                results = tob_open_file_results.dft_open_failed;
                return results;
            }
            // Integer division drops a partial trailing record: a length of 1000 with a header of
            // 286 and records of 14 gives 714 / 14 = 51 frames. A record_len of 0 throws
            // DivideByZeroException.
            frameCount = (int)((fileHandle.Length - header_len) / record_len);

            // fileHandle is still at byte 0, so seekToData or ResetToBeginning must run before the
            // first ReadNextRecord, or the header bytes would be decoded as a record.
            return results;
        }

        public void seekToData ()
        {
            // Same effect as ResetToBeginning.
            fileHandle.Seek (header_len, SeekOrigin.Begin);
        }

        /// <summary>
        /// Reads five rows in fixed order: environment, field names, units, process and data types.
        /// Each row's quotes are removed and the row is split on commas, and the field list built
        /// from row two is filled in by position from rows three to five.
        /// </summary>
        private bool ReadFileHeader (bool combineSecondsAndNanosecondsFields = true)
        {
            SingleDateTimeField = combineSecondsAndNanosecondsFields;
            string[] items;
            TOB1_Field field;
            string buffer;
            int bufferPosition = 0;
            int recLen = 0;
            int filePos = 0;

            this.Fields = new List<TOB1_Field> ();

            #region header line 1
            buffer = this.reader.ReadLine ();
            if (buffer == null) {
                return false;
            }
            // The length is taken before the quotes are stripped, so the quotes count toward the
            // offset. The +2 makes header_len a byte offset only when each line ends in CR LF and
            // holds one-byte characters.
            filePos += buffer.Length + 2;    //add two for line feed char and carriage return
            buffer = buffer.Replace ("\"", "");
            // Splitting happens after the quotes are removed, so a quoted item containing a comma
            // becomes two items.
            items = buffer.Split (',');

            // When the first item is not TOB1, the user is warned and false is returned; OpenFile
            // then closes both streams.
            if (items [0] != "TOB1") {
                MessageBox.Show ("Input files must be of TOB1 format.  Please convert this file and add again.", "Incorrect format", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The row must have at least eight items, or this throws IndexOutOfRangeException.
            StationName = items [1];
            Model = items [2];
            SerialNumber = items [3];
            OSVersion = items [4];
            ProgramName = items [5];
            ProgramSignature = items [6];
            TableName = items [7];
            #endregion

            // Rows two to five are not null-checked; if the file ends early, buffer.Length throws
            // NullReferenceException.
            buffer = this.reader.ReadLine ();
            filePos += buffer.Length + 2;   //add two for line feed char and carriage return
            buffer = buffer.Replace ("\"", "");
            items = buffer.Split (',');

            foreach (string itemName in items) {
                // Empty names, such as one after a trailing comma, add no field.
                if (itemName != "") {
                    field = new TOB1_Field ();
                    field.Name = itemName;
                    this.Fields.Add (field);
                }
            }

            // Needs at least two fields; a second name containing NANOSECONDS switches
            // SingleDateTimeField on.
            if (Fields [1].Name.Contains ("NANOSECONDS")) {
                combineSecondsAndNanosecondsFields = true;
                SingleDateTimeField = true;
            }

            buffer = this.reader.ReadLine ();
            filePos += buffer.Length + 2;   //add two for line feed char and carriage return
            buffer = buffer.Replace ("\"", "");
            items = buffer.Split (',');
            //units row - use these values to assign to output file
            bufferPosition = 0;
            // Units are matched to fields by position. Items past Fields.Count are ignored, and
            // fields beyond the row's items keep Units null.
            foreach (string item in items) {
                if (bufferPosition < this.Fields.Count) {
                    this.Fields [bufferPosition].Units = item;
                    bufferPosition++;
                }
            }

            buffer = this.reader.ReadLine ();
            filePos += buffer.Length + 2;   //add two for line feed char and carriage return
            buffer = buffer.Replace ("\"", "");
            items = buffer.Split (',');
            //process row - use these values to assign to output file
            bufferPosition = 0;
            // Matched by position in the same way as the units row.
            foreach (string item in items) {
                if (bufferPosition < this.Fields.Count) {
                    this.Fields [bufferPosition].Process = item;
                    bufferPosition++;
                }
            }

            buffer = this.reader.ReadLine ();
            filePos += buffer.Length + 2;   //add two for line feed char and carriage return
            buffer = buffer.Replace ("\"", "");
            items = buffer.Split (',');
            recLen = 0;
            bufferPosition = 0;
            // Offsets accumulate in field order: ULONG, ULONG, IEEE4 and FP2 give positions 0, 4,
            // 8 and 12, and recLen 14.
            foreach (string item in items) {
                if (bufferPosition < this.Fields.Count) {
                    // An unrecognised type token throws out of ReadFileHeader and out of OpenFile.
                    stringToTOB1_DataType (item, out this.Fields [bufferPosition].DataType, out this.Fields [bufferPosition].DataLength);
                    this.Fields [bufferPosition].position = recLen;
                    recLen += Fields [bufferPosition].DataLength;
                    bufferPosition++;
                }
            }

            this.record_len = recLen;
            this.header_len = filePos;
            // The first record starts exactly where the header ends.
            this.readPosition = this.header_len;

            return true;
        }

        public void CloseFile ()
        {
            // Requires a prior successful OpenFile, since both streams are dereferenced without
            // null checks.
            this.reader.Close ();
            this.fileHandle.Close ();

            // Leaves Fields null, so the column methods throw until another OpenFile succeeds.
            Reset ();
        }

        /// <summary>
        /// buildHeader passes false for each row's last item, so rows have no trailing comma.
        /// </summary>
        private void WriteCSVString (ref StringBuilder sb, string stringToWrite, bool writeComma)
        {
            sb.Append (stringToWrite);
            if (writeComma)
                sb.Append (",");
        }

        private void writeEOLChars (ref StringBuilder sb)
        {
            sb.Append ((char)CR);
            sb.Append ((char)LF);
        }

        /// <summary>
        /// Maps a header type token to its enum and byte width; "ASCII(16)" takes the 16 between
        /// the parentheses. An unknown token throws.
        /// </summary>
        private void stringToTOB1_DataType (string dataType, out TOB1_DataType tob1DataType, out int dataLength)
        {
            if (dataType.StartsWith ("ASCII")) {
                // Skips the six characters of "ASCII(" and the closing parenthesis. A bare "ASCII"
                // token gives a negative length and throws ArgumentOutOfRangeException.
                string lengthStr = dataType.Substring (6, dataType.Length - 7);
                dataLength = int.Parse (lengthStr);
                tob1DataType = TOB1_DataType.ASCII;
            } else {
                // These widths fix the record layout; the names must match TOB1_DataTypeToString
                // for a written header to parse back.
                switch (dataType) {
                    case "IEEE4L":
                        dataLength = 4;
                        tob1DataType = TOB1_DataType.IEEE4L;
                        break;
                    case "IEEE4":
                        dataLength = 4;
                        tob1DataType = TOB1_DataType.IEEE4;
                        break;
                    case "IEEE8":
                        dataLength = 8;
                        tob1DataType = TOB1_DataType.IEEE8;
                        break;
                    case "FP2":
                        dataLength = 2;
                        tob1DataType = TOB1_DataType.FP2;
                        break;
                    case "ULONG":
                        dataLength = 4;
                        tob1DataType = TOB1_DataType.ULONG;
                        break;
                    case "LONG":
                        dataLength = 4;
                        tob1DataType = TOB1_DataType.LONG;
                        break;
                    case "SecNano":
                        dataLength = 8;
                        tob1DataType = TOB1_DataType.SecNano;
                        break;
                    case "BOOL":
                        dataLength = 1;
                        tob1DataType = TOB1_DataType.BOOL;
                        break;
                    case "USHORT":
                        dataLength = 2;
                        tob1DataType = TOB1_DataType.USHORT;
                        break;
                    default:
                        throw new NotImplementedException ("dataType is not implemented: " + dataType.ToString ());
                 }
            }
        }

        /// <summary>
        /// Returns the values of the record as a comma delimited line.
        /// </summary>
        /// <param name="rec"></param>
        /// <returns></returns>
        public string recordToCSV (Record rec)
        {
            // Values[0] and Values[1] are skipped, and the line starts with TimeStamp and RecNum
            // instead.
            return rec.toCSV (2);
        }

        /// <summary>
        /// Concatenates all column names where the column was included in the output file
        /// </summary>
        /// <param name="includedColumns"></param>
        /// <returns></returns>
        public string selectedColumnNames (HashSet<int> includedColumns)
        {
            // With Fields a, b, c, d, e and the set {2, 4}, the result is "c, e"; indexes 0 and 1
            // are never written, even when they are in the set.
            TOB1_Field field;
            string line = "";
            //writing start at number 2 because that is when dateTime ends
            for (int i = 2; i < Fields.Count; i++) {
                if (includedColumns.Contains (i)) {
                    field = Fields [i];
                    // Max is taken over the whole set. If the set's largest index is at least
                    // Fields.Count, no name is ever last and the line ends with ", ".
                    if (i < (includedColumns.Max ())) {
                        line = line + field.Name + ", ";
                    } else {
                        line += field.Name;
                    }
                }
            }
            return line;
        }

        public bool ColumnExists (string columnName)
        {
            // Compares names case-insensitively. Fields must be non-null, that is, a header must
            // have been read.
            foreach (TOB1_Field field in Fields) {
                if (string.Compare (columnName, field.Name, true) == 0) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the line the same way as selectedColumnNames, using Units instead of Name.
        /// </summary>
        public string selectedColumnUnits (HashSet<int> includedColumns)
        {
            TOB1_Field field;
            string line = "";
            //writing start at number 2 because that is when dateTime ends
            for (int i = 2; i < Fields.Count; i++) {
                if (includedColumns.Contains (i)) {
                    field = Fields [i];
                    if (i < (includedColumns.Max ())) {
                        line = line + field.Units + ", ";
                    } else {
                        line += field.Units;
                    }
                }
            }

            return line;
        }

        public tob_read_record_results getNextRecord (out byte [] buff)
        {
            // A new buffer is allocated on each call, so the caller owns the bytes it gets back.
            buff = new byte [record_len];
            try {
                // Reads from fileHandle's current position, which seekToData or a previous record
                // read has set.
                this.fileHandle.Read (buff, 0, record_len);
            } catch (EndOfStreamException) {
                return tob_read_record_results.dft_read_end_of_file;
            } catch (IOException) {
                return tob_read_record_results.dft_read_unknown_failure;
            }
            // readPosition advances by the full record width on every successful return.
            this.readPosition += record_len;
            return tob_read_record_results.dft_read_success;
        }

        public tob_read_record_results ReadNextRecord (out Record rec)
        {
            // When fileHandle is null, the method falls through to return a null record and
            // unknown failure.
            if (this.fileHandle != null) {
                byte [] buff;
                this.readResult = this.getNextRecord (out buff);
                UInt32 uint32Val;
                DateTime dateTime;
                switch (this.readResult) {
                    case tob_read_record_results.dft_read_success: // getNextRecord read the number of bytes expected.
                        rec = new Record ();
                        // Values are appended in field order, so rec.Values[i] always matches
                        // Fields[i].
                        for (int i = 0; i < Fields.Count; i++) {
                            TOB1_Field field = Fields [i];
                            switch (field.DataType) {
                                case TOB1_DataType.IEEE4L:
                                case TOB1_DataType.IEEE4:
                                    // BitConverter reads in the machine's byte order; IEEE4 and
                                    // IEEE4L are decoded the same way.
                                    float floatVal = BitConverter.ToSingle (buff, field.position);
                                    rec.AddValue (floatVal);
                                    break;
                                case TOB1_DataType.IEEE8:
                                    double doubleVal = BitConverter.ToDouble (buff, field.position);
                                    rec.AddValue (doubleVal);
                                    break;
                                case TOB1_DataType.FP2:
                                    // Both FP2 bytes are copied in file order, high byte first,
                                    // for zenlelixFs2ToFloat.
                                    byte [] tempBytes = new byte [2];
                                    tempBytes [0] = buff [field.position];
                                    tempBytes [1] = buff [field.position + 1];

                                    floatVal = zenlelixFs2ToFloat (tempBytes);
                                    rec.AddValue (floatVal);
                                    break;
                                case TOB1_DataType.ULONG:
                                    uint32Val = BitConverter.ToUInt32 (buff, field.position);
                                    rec.AddValue (uint32Val);

                                    if (i == 1 && field.Name.Equals ("NANOSECONDS", StringComparison.InvariantCultureIgnoreCase)) {
                                        rec.TimeStamp.AddMilliseconds (uint32Val * 1e-006);
                                    }

                                    // A first field named SECONDS makes the next four bytes, at
                                    // position + 4, the nanoseconds part of TimeStamp. Values
                                    // still receives only the raw seconds count.
                                    if ((i == 0) && (field.Name.Equals ("SECONDS", StringComparison.InvariantCultureIgnoreCase))) {
                                        dateTime = Conversion.SecsSinceJan1990ToDateTime (uint32Val);
                                        UInt32 nanoSecs = BitConverter.ToUInt32 (buff, field.position + 4);
                                        long ticks = Conversion.nsToTicks (nanoSecs);
                                        dateTime = dateTime.AddTicks (ticks);
                                        rec.TimeStamp = dateTime;
                                    }
                                    break;
                                case TOB1_DataType.LONG:
                                    int int32Val = BitConverter.ToInt32 (buff, field.position);
                                    rec.AddValue (int32Val);
                                    break;
                                // An 8-byte field holding seconds and then nanoseconds becomes one
                                // DateTime value. It sets TimeStamp only when it is the first
                                // field and is named TmStamp.
                                case TOB1_DataType.SecNano:
                                    uint32Val = BitConverter.ToUInt32 (buff, field.position);
                                    dateTime = Conversion.SecsSinceJan1990ToDateTime (uint32Val);
                                    uint32Val = BitConverter.ToUInt32 (buff, field.position + 4);
                                    long nsTicks = Conversion.nsToTicks (uint32Val);
                                    dateTime = dateTime.AddTicks (nsTicks);
                                    rec.AddValue (dateTime);
                                    if ((i == 0) && (field.Name.Equals ("TmStamp", StringComparison.InvariantCultureIgnoreCase)))
                                        rec.TimeStamp = dateTime;
                                    break;
                                case TOB1_DataType.BOOL:
                                    bool boolVal;
                                    // Any nonzero byte reads as true.
                                    if (buff [field.position] == 0)
                                        boolVal = false;
                                    else
                                        boolVal = true;
                                    rec.AddValue (boolVal);
                                    break;
                                case TOB1_DataType.ASCII:
                                    // A fixed-width field is cut at its first NUL, so "AB\0\0"
                                    // gives "AB"; with no NUL, the whole width is kept.
                                    string stringVal = Encoding.ASCII.GetString (buff, field.position, field.DataLength);
                                    int nullPos = stringVal.IndexOf ("\0");
                                    if (nullPos > -1) stringVal = stringVal.Substring (0, nullPos);
                                    rec.AddValue (stringVal);
                                    break;
                                case TOB1_DataType.USHORT:
                                    ushort uint16Val = BitConverter.ToUInt16 (buff, field.position);
                                    rec.AddValue (uint16Val);
                                    break;
                                default:
                                    throw new NotImplementedException ("data type not handled: " + field.DataType);
                            }
                        }
                        // The record number is the RECORD field, or the second field where there is
                        // none. Unboxing needs it to be exactly a uint, meaning a ULONG field; any
                        // other type throws InvalidCastException.
                        int recordField = Fields.FindIndex (f => f.Name.Equals ("RECORD", StringComparison.InvariantCultureIgnoreCase));
                        rec.RecNum = (uint)rec.Values [recordField < 0 ? 1 : recordField];
                        // readResult is dft_read_success at this point.
                        return readResult;
                }
            }
            // End of file, I/O failure and a missing stream all end here with rec set to null.
            rec = null;
            return tob_read_record_results.dft_read_unknown_failure;
        }

        /// <summary>
        /// Reads the two bytes big-endian: bit 15 is the sign, bits 13 and 14 give the number of
        /// decimal places, and bits 0 to 12 the mantissa. For 0x41 0x2C, val is 0x412C, exp is 2
        /// and mant is 300, giving 3.00.
        /// </summary>
        private float zenlelixFs2ToFloat (byte [] buff)
        {
            ushort val = (ushort)((buff [0] << 8) + buff [1]);
            bool isNeg = ((val & 0x8000) != 0);
            ushort mant = (ushort)(val & 0x1FFF);
            ushort exp = (ushort)((val & 0x6000) >> 13);
            double myFloat;

            // These three whole-word patterns map to +infinity, -infinity and NaN before any field
            // decoding.
            if (val == 0x1FFF) {
                myFloat = double.PositiveInfinity;
            } else if (val == 0x9FFF) {
                myFloat = double.NegativeInfinity;
            } else if (val == 0x9FFE) {
                myFloat = double.NaN;
            } else {
                // The mantissa is divided by 10 once per decimal place given by exp.
                myFloat = mant; //Convert to a double
                // A zero mantissa is left unscaled, and the sign test below keeps it positive, so a signed
                // zero comes out as +0.
                for (ushort i = 0; (mant != 0) && (i < exp); i++) myFloat /= 10;
                if (isNeg && (mant != 0)) myFloat *= (-1);
            }
            return (float)myFloat;
        }

        /// <summary>
        /// Inverse of zenlelixFs2ToFloat. The value range picks the exponent so as to keep the most
        /// decimals, and magnitudes of 7999 or more clamp to 7999 with exponent 0.
        /// </summary>
        private FP2 doubleToFP2 (double value)
        {
            bool isNeg;
            ushort mant;
            ushort val = 0;
            FP2 fp2;

            if (value < 0) {
                isNeg = true;
                value *= -1;
            } else isNeg = false;

            if (value < 800) {
                if (value < 8) {
                    val = 0x6000;
                    mant = (ushort)System.Math.Truncate (value * 1000 + 0.5);
                } else if (value < 80) {
                    val = 0x4000;
                    mant = (ushort)System.Math.Truncate (value * 100 + 0.5);
                } else {
                    val = 0x2000;
                    mant = (ushort)System.Math.Truncate (value * 10 + 0.5);
                }
            } else if (value < 7999) {
                val = 0;
                mant = (ushort)System.Math.Truncate (value + 0.5);
            } else mant = 7999;
            mant |= val;
            if (isNeg) mant |= 0x8000;
            fp2.a = (byte)((mant & 0xFF00) >> 8);
            fp2.b = (byte)(mant & 0x00FF);

            return fp2;
        }

        /// <summary>
        /// Opens file stream for appending.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public FileStream openAppStream (string filename)
        {
            // File.Create truncates an existing file. The returned stream sits just after the
            // header text, and the caller owns it and must close it.
            StringBuilder line = buildHeader (dft_get_file_type_results.dft_type_toa5);

            FileStream fs = File.Create (filename);
            // The header text is written as UTF-8 bytes.
            byte [] buff = Encoding.UTF8.GetBytes (line.ToString ());
            fs.Write (buff, 0, buff.Length);

            return fs;
        }

        /// <summary>
        /// Builds header from header values in TOB1 file, writing comma delimited header values.
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        private StringBuilder buildHeader (dft_get_file_type_results fileType)
        {
            // Writes the same five rows that ReadFileHeader parses, unquoted, each ending in CR
            // LF. An item containing a comma would split into two when the header is read back.
            StringBuilder sb = new StringBuilder ();

            // The first item is the literal TOB1 whatever fileType holds.
            WriteCSVString (ref sb, "TOB1", true);
            WriteCSVString (ref sb, StationName, true);
            WriteCSVString (ref sb, Model, true);
            WriteCSVString (ref sb, SerialNumber, true);
            WriteCSVString (ref sb, OSVersion, true);
            WriteCSVString (ref sb, ProgramName, true);
            WriteCSVString (ref sb, ProgramSignature, true);
            WriteCSVString (ref sb, TableName, false);
            writeEOLChars (ref sb);

            // Fields must be non-null, so a header must have been read first.
            for (int i = 0; i < this.Fields.Count; i++) {
                TOB1_Field field = this.Fields [i];
                WriteCSVString (ref sb, field.Name, (i < (Fields.Count - 1)));
            }
            writeEOLChars (ref sb);

            for (int i = 0; i < this.Fields.Count; i++) {
                TOB1_Field field = this.Fields [i];
                WriteCSVString (ref sb, field.Units, (i < (Fields.Count - 1)));
            }
            writeEOLChars (ref sb);

            for (int i = 0; i < this.Fields.Count; i++) {
                TOB1_Field field = this.Fields [i];
                WriteCSVString (ref sb, field.Process, (i < (Fields.Count - 1)));
            }
            writeEOLChars (ref sb);

            for (int i = 0; i < this.Fields.Count; i++) {
                TOB1_Field field = this.Fields [i];
                // Type names come from TOB1_DataTypeToString, so an ASCII field of width 16 writes
                // "ASCII(16)" and parses back to the same width.
                WriteCSVString (ref sb, TOB1_DataTypeToString (field.DataType, field.DataLength), (i < (Fields.Count - 1)));
            }
            writeEOLChars (ref sb);
            return sb;
        }

        /// <summary>
        /// Inverse of stringToTOB1_DataType; only ASCII uses dataLength.
        /// </summary>
        private string TOB1_DataTypeToString (TOB1_DataType TOB1DataType, int dataLength)
        {
            string result;
            switch (TOB1DataType) {
                case TOB1_DataType.IEEE4L:
                    result = "IEEE4L";
                    break;
                case TOB1_DataType.IEEE4:
                    result = "IEEE4";
                    break;
                case TOB1_DataType.IEEE8:
                    result = "IEEE8";
                    break;
                case TOB1_DataType.FP2:
                    result = "FP2";
                    break;
                case TOB1_DataType.ULONG:
                    result = "ULONG";
                    break;
                case TOB1_DataType.LONG:
                    result = "LONG";
                    break;
                case TOB1_DataType.SecNano:
                    result = "SecNano";
                    break;
                case TOB1_DataType.BOOL:
                    result = "BOOL";
                    break;
                case TOB1_DataType.ASCII:
                    result = "ASCII(" + dataLength.ToString () + ")";
                    break;
                case TOB1_DataType.USHORT:
                    result = "USHORT";
                    break;
                default:
                    throw new NotImplementedException ("dataType is not implemented: " + TOB1DataType.ToString ());
            }
            return result;
        }

        public int getHeader (out byte [] buffer, out uint bufferSize)
        {
            long filePos = this.fileHandle.Position;    //stash position.  Can't seek partial bytes array.

            buffer = new byte [header_len];
            bufferSize = (uint)header_len;
            // Reads the first header_len bytes from the start of the file; the saved position is
            // restored next, so sequential record reading can continue.
            this.fileHandle.Seek (0, SeekOrigin.Begin);
            this.fileHandle.Read (buffer, 0, header_len);
            this.fileHandle.Seek (filePos, SeekOrigin.Begin);    //reset stream pos back to original position
            // The return value is always 1.
            return 1;
        }

        public void ResetToBeginning ()
        {
            // Same effect as seekToData.
            this.fileHandle.Seek (header_len, SeekOrigin.Begin);
        }

        public Record GetLastRecord ()
        {
            Record result = null;
            long filePos = this.fileHandle.Position;
            // Moves to record_len bytes before the end, which is the start of the last record when
            // the data length is a multiple of record_len.
            this.fileHandle.Seek (-record_len, SeekOrigin.End);
            // result is null if the read fails, and readPosition still advances by record_len
            // through getNextRecord.
            ReadNextRecord (out result);
            // Restores the position so an ongoing sequential read resumes where it was.
            this.fileHandle.Seek (filePos, SeekOrigin.Begin);
            return result;
        }
    }
}
