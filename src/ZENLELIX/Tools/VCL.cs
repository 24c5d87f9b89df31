/*
 * Appends the platform directory separator to a path unless the path already ends with one.
 */
using System;
using System.IO;

namespace ZENLELIX.Tools
{
    public class VCL
    {
        public static string IncludeTrailingPathDelimiter (string path)
        {
            if (path.EndsWith ("" + Path.DirectorySeparatorChar)) return path;
            return path + Path.DirectorySeparatorChar;
        }
    }
}
