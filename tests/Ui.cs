using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono's X11 driver is not thread-safe.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cyvotra.ShowStrings.Tests
{
    /// <summary>
    /// Reaches the main form's private members the way its own event wiring does, and answers
    /// the modal dialogs it shows.
    /// </summary>
    static class Ui
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, Private).Invoke(owner, args);
        }

        public static void Click(MainForm form, string menuItem)
        {
            Field<MenuItem>(form, menuItem).PerformClick();
        }

        public static string Label(MainForm form, string name)
        {
            return Field<ToolStripStatusLabel>(form, "toolStripStatusLabel" + name).Text;
        }

        /// <summary>
        /// Writes the bytes to a file of that name in a new temporary folder.
        /// </summary>
        public static string WriteTemp(string name, byte[] bytes)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>
        /// Drops the file on the form through its own DragDrop handler.
        /// </summary>
        public static void Drop(MainForm form, string path)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
            Call(form, "MainForm_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        /// <summary>
        /// Loads the text as the program loads a dropped file.
        /// </summary>
        public static TextBox Load(MainForm form, string text)
        {
            Drop(form, WriteTemp("text.txt", System.Text.Encoding.ASCII.GetBytes(text)));
            return Field<TextBox>(form, "textBoxMain");
        }

        /// <summary>
        /// Waits, from a timer, for the next modal dialog with a button of that text; hands it
        /// to the action, then clicks the button.
        /// </summary>
        public static void Answer(string button, Action<Form> act = null)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Button found = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible)
                    .SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == button);
                if (found == null)
                    return;
                timer.Dispose();
                if (act != null)
                    act(found.FindForm());
                found.PerformClick();
            };
            timer.Start();
        }
    }
}
