/*
 * Checks that a project can be packed into a zip archive holding either its whole folder or only
 * its metadata and processing file. It also checks that the archive reports the processing file it
 * carries, that unpacking replaces files already in the target folder, and that extraction keeps
 * every entry inside the target folder.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace EasyFlux.Tests
{
    public class ArchiveTests
    {
        [Fact]
        public void AProjectArchiveHoldsTheFolderOrJustTheMetadataAndUnpacks()
        {
            string project;
            string[] inputs;
            ECController controller = Tob1.NewProject(out project, out inputs);
            controller.ExportFiles(project);
            controller.saveProject(project + "/processing.easyflux");

            string whole = Path.Combine(Tob1.NewFolder(), "whole.zip");
            controller.saveEDPFile(whole, project, true);
            // The expected value is the bare entry name resolved against the current directory,
            // not a path inside the project folder.
            Assert.Equal(Path.GetFullPath("processing.easyflux"), controller.readEDPFileDirectory(whole));
            string unpacked = Tob1.NewFolder();
            File.WriteAllText(Path.Combine(unpacked, "2024-05-01_1000_p1.dat"), "older");
            controller.extractEDPFile(whole, unpacked);
            Assert.Equal(File.ReadAllBytes(project + "/2024-05-01_1000_p1.dat"), File.ReadAllBytes(unpacked + "/2024-05-01_1000_p1.dat"));
            Assert.True(File.Exists(unpacked + "/ini/processing.eddypro"));

            string metadataOnly = Path.Combine(Tob1.NewFolder(), "metadata.zip");
            controller.saveEDPFile(metadataOnly, project, false);
            // Compared after sorting and with the backslash separator as stored; the metadata-only
            // archive must hold exactly these two entries and none of the .dat data files.
            using (ZipArchive archive = ZipFile.OpenRead(metadataOnly))
                Assert.Equal(new[] { "ini\\datafile.metadata", "processing.easyflux" }, archive.Entries.Select(e => e.FullName).OrderBy(n => n));
            Assert.Equal(Path.GetFullPath("processing.easyflux"), controller.readEDPFileDirectory(metadataOnly));
        }

        [Fact]
        public void ExtractingSkipsAnEntryThatPointsOutsideTheFolder()
        {
            string folder = Tob1.NewFolder();
            string zip = Path.Combine(folder, "evil.zip");
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry("../outside.txt").Open()))
                    writer.Write("outside");
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry("inside.txt").Open()))
                    writer.Write("inside");
            }
            string target = Path.Combine(folder, "target");
            Directory.CreateDirectory(target);
            using (ZipArchive archive = ZipFile.OpenRead(zip))
                zipExtensions.ZipArchiveExtensions.ExtractToDirectory(archive, target, true);
            Assert.Equal("inside", File.ReadAllText(Path.Combine(target, "inside.txt")));
            Assert.False(File.Exists(Path.Combine(folder, "outside.txt")));
        }
    }
}
