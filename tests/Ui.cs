using System;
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
