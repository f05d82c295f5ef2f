using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyHouse.Tests
{
    /// <summary>Reaches the forms' own controls and handlers, as their designer code joins them.</summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Field<T>(this object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);

        /// <summary>Raises a control's click (or another handler's event) as a user's click does.</summary>
        public static void Press(this object o, string control, string handler = "OnClick") => o.Field<Control>(control).GetType()
            .GetMethod(handler, All).Invoke(o.Field<Control>(control), new object[] { EventArgs.Empty });

        public static T Open<T>(this T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }

    /// <summary>
    /// Handles the dialogs that open while it stands, in order: a DialogResult answers a message box,
    /// an Action&lt;Form&gt; drives any other dialog. A dialog past the steps is cancelled, and its text is
    /// kept like a message's, so that a test never hangs on one.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 50 };
        readonly HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        public readonly List<string> Messages = new List<string>();

        public Dialogs(params object[] steps)
        {
            var queue = new Queue<object>(steps);
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !seen.Contains(f));
                if (form == null) return;
                seen.Add(form);
                object step = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
                if (step is Action<Form> act)
                {
                    act(form);
                    return;
                }
                Messages.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string ?? form.Text);
                form.DialogResult = (DialogResult)step;
            };
            timer.Start();
        }

        public void Dispose() => timer.Dispose();
    }
}
