/*
 * Checks that RecentProjectList saves its project paths to a list file and that a fresh instance
 * built on the same path reads them back in order. Each test gets its own temp folder holding
 * three empty project files and the list file, so runs never share a list.
 */
using System.IO;
using Xunit;

namespace EasyFlux.Tests
{
    public class RecentProjectListTests
    {
        [Fact]
        public void SavedProjectsReloadMostRecentFirst()
        {
            string listFile;
            string[] projects = ThreeProjectFiles(out listFile);
            RecentProjectList list = new RecentProjectList(listFile);
            list.addProject(projects[0]);
            list.addProject(projects[1]);
            list.addProject(projects[2]);
            // Re-adding a after a, b, c is expected to reload as a, c, b, so a repeated path moves
            // to the front instead of appearing twice.
            list.addProject(projects[0]);
            list.savefileNames(false);
            Assert.Equal(new[] { projects[0], projects[2], projects[1] }, new RecentProjectList(listFile).fileNames);
        }

        [Fact]
        public void ASavedListShorterThanTheLastOneReloadsEachProjectOnce()
        {
            string listFile;
            string[] projects = ThreeProjectFiles(out listFile);
            RecentProjectList list = new RecentProjectList(listFile);
            list.fileNames.AddRange(projects);
            list.savefileNames(false);

            // The reload expects only a and c, so the second save, done by a fresh instance after
            // b is deleted, must write two entries and leave nothing behind from the earlier
            // three-entry save.
            File.Delete(projects[1]);
            new RecentProjectList(listFile).savefileNames(true);

            Assert.Equal(new[] { projects[0], projects[2] }, new RecentProjectList(listFile).fileNames);
        }

        /// <summary>
        /// The files are created empty so that they exist on disk; the second test deletes one of
        /// them.
        /// </summary>
        private static string[] ThreeProjectFiles(out string listFile)
        {
            string folder = Tob1.NewFolder();
            listFile = Path.Combine(folder, "recent_projects.ini");
            string[] projects = { Path.Combine(folder, "a.easyflux"), Path.Combine(folder, "b.easyflux"), Path.Combine(folder, "c.easyflux") };
            foreach (string project in projects)
                File.WriteAllText(project, "");
            return projects;
        }
    }
}
