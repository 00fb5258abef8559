/*
 * Drives MainForm's Edit, View and File menus through the Ui helpers. Each test shows a fresh
 * form, loads text as a dropped file and clicks menu items by field name. It then checks the text
 * box selection and the status-bar labels. Dialogs are answered ahead of the click, because
 * Ui.Answer arms a timer that fires while the modal dialog runs its own message loop.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Cyvotra.ShowStrings.Tests
{
    public class EditTests
    {
        /// <summary>
        /// Fills the next Find dialog's text box and check box, then clicks Find. Single throws
        /// unless the dialog holds exactly one of each. sawWord sees the box's text before it is
        /// overwritten, so a test can check which word the dialog remembered.
        /// </summary>
        static void AnswerFind(string word, bool matchCase, System.Action<string> sawWord = null)
        {
            Ui.Answer("Find", dialog =>
            {
                TextBox search = dialog.Controls.OfType<TextBox>().Single();
                if (sawWord != null)
                    sawWord(search.Text);
                search.Text = word;
                dialog.Controls.OfType<CheckBox>().Single().Checked = matchCase;
            });
        }

        [Fact]
        public void FindSelectsTheFirstMatchAndMatchCaseMissesAnotherCase()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                TextBox text = Ui.Load(form, "one beta two beta");
                // The answer must be armed before the click, because the click blocks inside the
                // modal dialog until the timer fills it in and confirms it.
                AnswerFind("BETA", false);
                Ui.Click(form, "menuItemEditFind");
                Assert.Equal("Text found", Ui.Label(form, "Find"));
                // In "one beta two beta" the first "beta" starts after "one ", at index 4, and is
                // 4 characters long.
                Assert.Equal(4, text.SelectionStart);
                Assert.Equal(4, text.SelectionLength);
                Assert.Equal("4", Ui.Label(form, "Loc"));

                string remembered = null;
                // The dialog is expected to open holding the last word, "BETA". With match case
                // on, that word finds nothing in the lower-case text.
                AnswerFind("BETA", true, word => remembered = word);
                Ui.Click(form, "menuItemEditFind");
                Assert.Equal("BETA", remembered);
                Assert.Equal("No text found", Ui.Label(form, "Find"));
            }
        }

        [Fact]
        public void FindAgainMovesToTheNextMatch()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                TextBox text = Ui.Load(form, "one beta two beta");
                AnswerFind("beta", false);
                Ui.Click(form, "menuItemEditFind");
                Ui.Click(form, "menuItemEditFindAgain");
                Assert.Equal("Text found", Ui.Label(form, "Find"));
                // Find Again moves past the current match. "one beta two " is 13 characters, so
                // the second "beta" starts at 13.
                Assert.Equal(13, text.SelectionStart);
                Assert.Equal("13", Ui.Label(form, "Loc"));
            }
        }

        [Fact]
        public void RemoveSpacesTogglesAndANewLoadTurnsItOff()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                MenuItem item = Ui.Field<MenuItem>(form, "menuItemViewRemoveSpaces");
                TextBox text = Ui.Load(form, "a   b  c");
                Ui.Click(form, "menuItemViewRemoveSpaces");
                // Runs of three and two spaces each shrink to one space. The next click restores
                // the loaded text, so the option works as a toggle.
                Assert.Equal("a b c", text.Text);
                Assert.True(item.Checked);
                Ui.Click(form, "menuItemViewRemoveSpaces");
                Assert.Equal("a   b  c", text.Text);
                Assert.False(item.Checked);

                Ui.Click(form, "menuItemViewRemoveSpaces");
                Ui.Load(form, "x    y");
                // A new load clears the check mark, so the next click turns space removal on again
                // for the new text.
                Assert.False(item.Checked);
                Ui.Click(form, "menuItemViewRemoveSpaces");
                Assert.Equal("x y", text.Text);
            }
        }

        [Fact]
        public void SelectAllAndCopyPutTheTextOnTheClipboard()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Ui.Load(form, "copy me");
                Ui.Click(form, "menuItemEditSelectAll");
                Ui.Click(form, "menuItemEditCopy");
                Assert.Equal("copy me", Clipboard.GetText());
                Assert.Equal("Text is on the Clipboard", Ui.Label(form, "Main"));
            }
        }

        [Fact]
        public void AClickInTheTextBoxShowsTheCaretLocation()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                TextBox text = Ui.Load(form, "some text here");
                text.SelectionStart = 5;
                // The private handler is called directly with zero coordinates, so the expected
                // location 5 comes from the SelectionStart set above.
                Ui.Call(form, "textBoxMain_MouseDown", text, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal("5", Ui.Label(form, "Loc"));
            }
        }

        [Fact]
        public void ExitClosesTheForm()
        {
            // There is no using block here, because Exit disposes the form itself and the test
            // checks that.
            MainForm form = new MainForm();
            form.Show();
            string status = null;
            // The label is read during FormClosed, before the form is disposed and its labels
            // become unreadable.
            form.FormClosed += delegate { status = Ui.Label(form, "Main"); };
            Ui.Click(form, "menuItemFileExit");
            Assert.StartsWith("Shutting down", status);
            Assert.True(form.IsDisposed);
        }
    }
}
