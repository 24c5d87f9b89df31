/*
 * Extracts a zip archive, optionally replacing existing files. Without overwrite it defers to the
 * framework extractor. With overwrite it resolves each entry's full path, skips any entry that
 * lands outside the destination, creates missing folders and writes file entries.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace zipExtensions
{
    public static class ZipArchiveExtensions
    {
        public static void ExtractToDirectory(this ZipArchive archive, string destinationDirectoryName, bool overwrite)
        {
            if (!overwrite)
            {
                archive.ExtractToDirectory(destinationDirectoryName);
                return;
            }

            // The trailing separator stops a sibling such as C:\out2 from passing the prefix check
            // for C:\out.
            string destinationRoot = Path.GetFullPath(destinationDirectoryName).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

            foreach (ZipArchiveEntry file in archive.Entries)
            {
                string completeFileName = Path.GetFullPath(Path.Combine(destinationDirectoryName, file.FullName));
                if (!completeFileName.StartsWith(destinationRoot, StringComparison.OrdinalIgnoreCase))
                    continue;
                string directory = Path.GetDirectoryName(completeFileName);

                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);

                // Entries with an empty Name are folder entries, so only their directory is
                // created.
                if (file.Name != "")
                    file.ExtractToFile(completeFileName, true);
            }
        }
    }
}
