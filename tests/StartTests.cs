/*
 * Reflection helpers that reach the private fields and methods of a form, plus a check that the
 * main window starts on its first page with the page buttons locked. Field looks up public and
 * non-public instance fields, while SetField looks up only non-public ones. A misspelled name
 * makes GetField return null, so the call fails with a NullReferenceException.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EasyFlux.Tests
{
    public class StartTests
    {
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        internal static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, value);
        }

        internal static object Call(object owner, string name, params object[] args)
        {
            // Every argument must be non-null, because its runtime type is used to pick the
            // overload.
            Type[] types = Array.ConvertAll(args, a => a.GetType());
            // If no overload matches those types, the lookup falls back to the name alone. That
            // fallback throws an AmbiguousMatchException when the name is overloaded.
            MethodInfo method = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, types, null)
                ?? owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
            return method.Invoke(owner, args);
        }

        [Fact]
        public void MainWindowOpensOnProjectPageWithPageButtonsLockedUntilFilesAreLoaded()
        {
            // Visual styles are enabled before the form is created.
            Application.EnableVisualStyles();
            using (Form1 form = new Form1())
            {
                // The form is shown so that its controls are created before their state is read.
                form.Show();
                TabControl pages = Field<TabControl>(form, "wizardPages1");
                Assert.Equal(9, pages.TabPages.Count);
                Assert.Equal(0, pages.SelectedIndex);
                string[] pageButtons = { "siteButton", "fileDefinitionButton", "corrections1Button", "corrections2Button",
                    "outputPageButton", "outputConsolePageButton1", "outputFilesPageButton", "nextButton" };
                foreach (string name in pageButtons)
                    Assert.False(Field<Button>(form, name).Enabled, name);

                // What addFilesButton_Click does with each file the dialog returns.
                string file = Tob1.WriteFlux(Path.Combine(Tob1.NewFolder(), "site.dat"), new DateTime(2024, 5, 1, 10, 0, 0), 10, 50, "Ux", "Uy", "Uz", "Ts");
                ECController controller = Field<ECController>(form, "ecController");
                TOB1File tobFile = new TOB1File();
                tobFile.OpenFile(file);
                controller.OpenFile(file);
                // The page buttons are expected to unlock only after reflectDataFiles has seen the
                // opened file.
                Call(form, "reflectDataFiles", tobFile);

                foreach (string name in pageButtons)
                    Assert.True(Field<Button>(form, name).Enabled, name);
                form.Close();
            }
        }
    }
}
