/*
 * Checks MainForm's start-up state, its About dialog and its Help lookup by reading private fields
 * and status labels through Ui. The Help test changes the process's current directory, because the
 * help file is looked up there. It restores the directory in finally, since tests run one at a
 * time and share it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Cyvotra.ShowStrings.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsTheReadyMainWindow()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.Equal("Show Strings", form.Text);
                Assert.Equal(new[] { "File", "Edit", "View", "Help" }, form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
                Assert.Equal("Ready", Ui.Label(form, "Status"));
                Assert.Equal("0", Ui.Label(form, "Loc"));
            }
        }

        [Fact]
        public void AboutNamesTheProgramAndItsVersionAndOkClosesIt()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                string[] shown = null;
                Form about = null;
                // The timer's action records the dialog and its label texts before OK is clicked.
                // The asserts then check that the dialog was hidden and the main status label left
                // empty.
                Ui.Answer("OK", box => { about = box; shown = box.Controls.OfType<Label>().Select(l => l.Text).ToArray(); });
                Ui.Click(form, "menuItemHelpAbout");
                Assert.Contains("Show Strings", shown);
                Assert.Contains("Version " + typeof(MainForm).Assembly.GetName().Version, shown);
                Assert.False(about.Visible);
                Assert.Equal("", Ui.Label(form, "Main"));
            }
        }

        [Fact]
        public void HelpLooksForTheHelpFileInTheCurrentFolder()
        {
            string start = Directory.GetCurrentDirectory();
            using (MainForm form = new MainForm())
            {
                try
                {
                    // The test output folder is expected to hold the help file. The fresh
                    // temporary folder used next holds only an empty file.
                    Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                    Ui.Click(form, "menuItemHelpHelp");
                    Assert.NotEqual("Could not locate help file", Ui.Label(form, "Main"));
                    Directory.SetCurrentDirectory(Path.GetDirectoryName(Ui.WriteTemp("empty.txt", new byte[0])));
                    Ui.Click(form, "menuItemHelpHelp");
                    Assert.Equal("Could not locate help file", Ui.Label(form, "Main"));
                }
                finally
                {
                    // Restoring the directory even after a failed assert keeps later tests from
                    // running inside the temporary folder.
                    Directory.SetCurrentDirectory(start);
                }
            }
        }
    }
}
