/*
 * Captures identifying header details and a starting timestamp from a TOB1 data file into a plain
 * object. The constructor does all the work. It opens the file through TOB1File, copies the header
 * strings, rewinds, reads records to get a timestamp, and closes the file before returning, so the
 * object holds no open handle.
 */
using System;
using System.IO;

namespace EasyFlux
{
    public class FileInfo
    {
        string filename;
        string originalFilename;
        string assignedFilename;
        public string Filename
        { get { return filename; } }
        public string OriginalFilename
        {
            get { return originalFilename; }
            set { originalFilename = value; }
        }
        public string AssignedFilename
        {
            get { return assignedFilename; }
            set { assignedFilename = value; }
        }

        public string stationName;
        public string model;
        public string serialNumber;
        public string OSVersion;
        public string programName;
        public string programSignature;
        public string tableName;
        public DateTime FirstTimeStamp;
        public DateTime LastTimeStamp;

        /// <summary>
        /// Constructs a FileInfo from a TOB1 file
        /// </summary>
        /// <param name="filename"></param>
        public FileInfo(string filename)
        {
            // Open file and read first time stamp
            TOB1File tobFile = new TOB1File();
            tobFile.OpenFile(filename);

            // Both names start as the path passed in. OriginalFilename and AssignedFilename can be
            // changed later, while Filename stays fixed because it has no setter.
            this.filename = filename;
            this.originalFilename = filename;

            this.stationName = tobFile.StationName;
            this.model = tobFile.Model;
            this.serialNumber = tobFile.SerialNumber;
            this.OSVersion = tobFile.OSVersion;
            this.programName = tobFile.ProgramName;
            this.programSignature = tobFile.ProgramSignature;
            this.tableName = tobFile.TableName;

            // Rewinds after the header properties are copied so the record reads below start from
            // the beginning. The second ReadNextRecord overwrites the record from the first, so
            // FirstTimeStamp comes from the second record returned.
            tobFile.ResetToBeginning();

            Record tobRecord;
            tobFile.ReadNextRecord(out tobRecord);
            tobFile.ReadNextRecord(out tobRecord);
            this.FirstTimeStamp = tobRecord.TimeStamp;

            tobFile.CloseFile();
        }

        public void writeToFile(string fileInfoName)
        {
            string dirName = Path.GetDirectoryName(fileInfoName);
            // A bare file name such as "info.txt" gives an empty directory name, so no directory
            // is created and the file is opened relative to the current directory.
            if (dirName != "" && !Directory.Exists(dirName))
            {
                Directory.CreateDirectory(dirName);
            }
            // Opening in append mode creates the file if it is absent. Since nothing is written
            // before Close, an existing file's contents stay unchanged.
            StreamWriter wtr = new StreamWriter(fileInfoName, true);
            wtr.Close();

        }

        public void readFromFile(string fileInfoName)
        {

        }




    }
}
