using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    static class Dialogs
    {
        static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>
        /// Runs act and answers each modal window it opens with the next of answers: the window's
        /// list box gets its first line, then the button of that text is clicked.
        /// </summary>
        internal static void Answering(Action act, params string[] answers)
        {
            Queue<string> left = new Queue<string>(answers);
            // Windows that other tests left open are not answered.
            List<Form> answered = Application.OpenForms.Cast<Form>().ToList();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !answered.Contains(f));
                if (dialog == null || left.Count == 0)
                    return;
                answered.Add(dialog);
                foreach (ListBox list in Descendants(dialog).OfType<ListBox>())
                    list.SelectedIndex = 0;
                string answer = left.Dequeue();
                Descendants(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == answer).PerformClick();
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Empty(left);
        }
    }
}
