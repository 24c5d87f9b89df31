/*
 * Keeps a most-recent-first list of project paths stored in an INI file. The constructor loads it
 * when the file exists, and addProject moves or inserts a path at the front. savefileNames writes
 * the count and each path back, optionally after validateFiles drops paths that no longer exist.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace EasyFlux
{
    public class RecentProjectList
    {
        public List<String> fileNames { get; set; }

        /// <summary>
        /// Returns defVal when the text is not a valid int32, so an empty or unreadable nFiles
        /// loads as zero entries.
        /// </summary>
        private static int ConvertToInt32(string numericStr, int defVal)
        {
            int retVal;
            try
            {
                retVal = System.Convert.ToInt32(numericStr);
            }
            catch
            {
                retVal = defVal;
            }
            return retVal;
        }

        String fileName = "";
        public int maxFiles = 5;

        public RecentProjectList(string filename)
        {
            fileNames = new List<string>();
            fileName = filename;

            if (File.Exists(filename))
                loadFileNames();
        }



        public void loadFileNames()
        {
            IniFile iniFile = new IniFile(fileName);
            int n = ConvertToInt32(iniFile.IniReadValue("Files", "nFiles", ""), 0);
            String s = "";
            for (int i = 0; i < n; i++)
            {
                s = iniFile.IniReadValue("Recent_Files", "file_name_" + i.ToString(), "");
                fileNames.Add(s);
            }
            validateFiles();
        }

        public void savefileNames(Boolean validate)
        {
            if (validate)
                validateFiles();

            // The stored count is the number of entries; keys left past it by an earlier, longer save are not read.
            int n = fileNames.Count;
            // Creates the parent folder first, so the INI can be written where no folder exists
            // yet.
            System.IO.Directory.CreateDirectory( Path.GetDirectoryName( fileName ) );
            IniFile iniFile = new IniFile(fileName);
            iniFile.IniWriteValue("Files", "nFiles", n.ToString());

            for (int i = 0; i < n; i++)
            {
                iniFile.IniWriteValue("Recent_Files", "file_name_" + i.ToString(), fileNames[i]);
            }
        }

        public void addProject(String projectPath)
        {
            if (fileNames.Contains(projectPath))
            {
                fileNames.Remove(projectPath);
            }
            // A path already present is removed first, so it appears once: adding B to [A, B, C]
            // gives [B, A, C].
            fileNames.Insert(0, projectPath);
        }

        public void validateFiles()
        {
            int n = fileNames.Count;
            if (n > 0)
                do
                {
                    // Walks backwards so a removal does not shift entries still to be checked:
                    // with three entries it checks indexes 2, 1 and then 0.
                    n--;
                    if (!File.Exists(fileNames[n]))
                    {
                        fileNames.Remove(fileNames[n]);
                    }
                } while ( n > 0 );
        }
    }
}
