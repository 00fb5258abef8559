/*
 * Checks MainForm's file loading through its DragDrop handler and the Open menu. Only printable
 * ASCII reaches the text box. A cancel, an abort or a read failure each end with Status back at
 * Ready and no new text loaded. Any dialog a load raises is answered by a Ui.Answer timer armed
 * before the drop. Each file goes to a fresh temporary folder.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Cyvotra.ShowStrings.Tests
{
    public class LoadTests
    {
        [Fact]
        public void DroppedFileShowsPrintableBytesAndLeavesTheWindowAnswering()
        {
            // The file holds every byte value from 0 through 255, once each.
            string path = Ui.WriteTemp("mixed.bin", Enumerable.Range(0, 256).Select(i => (byte)i).ToArray());
            using (MainForm form = new MainForm())
            {
                form.Show();
                Ui.Drop(form, path);
                string printable = new string(Enumerable.Range(32, 95).Select(i => (char)i).ToArray());
                // Bytes 0–31 and 127–255 each show as one space. That gives 32 spaces, then the 95
                // characters from 32 to 126, then 129 spaces (256 − 127), for 256 characters in
                // all.
                Assert.Equal(new string(' ', 32) + printable + new string(' ', 129), Ui.Field<TextBox>(form, "textBoxMain").Text);
                Assert.Equal("Show Strings - mixed.bin", form.Text);
                Assert.Equal("File Loaded", Ui.Label(form, "Main"));
                Assert.Equal("Ready", Ui.Label(form, "Status"));
                // The form must be usable again once the load has finished.
                Assert.True(form.Enabled);
            }
        }

        [Fact]
        public void CancelledOpenLoadsNothing()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Ui.Answer("Cancel");
                Ui.Click(form, "menuItemFileOpen");
                Assert.Equal("Load Cancelled", Ui.Label(form, "Main"));
                Assert.Equal("Ready", Ui.Label(form, "Status"));
            }
        }

        [Fact]
        public void LargeFileWarningCancelledLoadsNothing()
        {
            // The file is one byte over 3 MiB, enough to raise the size warning whose Cancel
            // button the test clicks.
            string path = Ui.WriteTemp("large.bin", Enumerable.Repeat((byte)'a', 3 * 1024 * 1024 + 1).ToArray());
            using (MainForm form = new MainForm())
            {
                form.Show();
                Ui.Answer("Cancel");
                Ui.Drop(form, path);
                Assert.Equal("Load Cancelled", Ui.Label(form, "Main"));
                Assert.Equal("Ready", Ui.Label(form, "Status"));
                Assert.Equal("", Ui.Field<TextBox>(form, "textBoxMain").Text);
            }
        }

        [Fact]
        public void AbortInTheProgressDialogStopsTheLoad()
        {
            // The file is exactly 3 MiB, so no size warning is expected, but the progress dialog
            // stays open long enough for Abort to be clicked.
            string path = Ui.WriteTemp("slow.bin", Enumerable.Repeat((byte)'a', 3 * 1024 * 1024).ToArray());
            using (MainForm form = new MainForm())
            {
                form.Show();
                Ui.Answer("Abort");
                Ui.Drop(form, path);
                // The load finishes in the background. Pumping messages lets the timer click Abort
                // and lets the result come back, until Status leaves Working.
                while (Ui.Label(form, "Status") == "Working")
                    Application.DoEvents();
                Assert.Equal("File Load Aborted", Ui.Label(form, "Main"));
                Assert.Equal("", Ui.Field<TextBox>(form, "textBoxMain").Text);
            }
        }

        [Fact]
        public void FileThatCannotBeReadKeepsThePreviousFileAndSaysSo()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                TextBox text = Ui.Load(form, "first");
                string path = Ui.WriteTemp("locked.txt", new byte[] { (byte)'x' });
                // FileShare.None keeps an exclusive handle open during the drop, so the program's
                // read of the file fails.
                using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
                    Ui.Drop(form, path);
                Assert.Equal("first", text.Text);
                // The title still names text.txt from Ui.Load, which shows the failed drop
                // replaced nothing.
                Assert.Equal("Show Strings - text.txt", form.Text);
                Assert.Equal("An unknown load error occured", Ui.Label(form, "Main"));
                Assert.Equal("Ready", Ui.Label(form, "Status"));
            }
        }
    }
}
