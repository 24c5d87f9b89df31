/*
 * Appends timestamped lines to EasyFlux-PC.log in the AppInfo working directory. The constructor
 * gives the path a trailing backslash once, and each call opens the file, writes one line and
 * closes it.
 */
using System;
using System.IO;

namespace EasyFlux
{
    public class MessageLog
    {
        private string outputPath;
        private ZENLELIX.Forms.AppInfo appInfo;

        public MessageLog()
        {
            appInfo = new ZENLELIX.Forms.AppInfo();
            outputPath = appInfo.WorkDir;
            if (!outputPath.EndsWith("\\"))
                outputPath += "\\";
        }

        public void LogMessageToFile(string msg)
        {
            StreamWriter sw = File.AppendText(outputPath+ "EasyFlux-PC.log");
            try
            {
                string logLine = System.String.Format(
                "{0:G}: {1}.", System.DateTime.Now, msg);
                sw.WriteLine(logLine);
            }
            finally
            {
                sw.Close();
            }
        }
    }
}
