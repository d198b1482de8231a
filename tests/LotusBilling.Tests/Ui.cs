using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LotusBilling.Tests
{
    /// <summary>
    /// Runs program code on an STA thread the way a user meets it: while the code runs, every open
    /// form is handed to the answer callback, which clicks what a user would click. Message boxes
    /// are answered by their text and recorded in Messages.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();

        public static void Run(Action body, Func<Form, string> answer)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                HashSet<Form> answered = new HashSet<Form>();
                timer.Tick += (s, e) =>
                {
                    // Only the newest open form is answered, as a user answers the one on top.
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (form != null && !answered.Contains(form))
                    {
                        string text = MessageText(form);
                        string button = answer(form);
                        if (button == null) return;
                        answered.Add(form);
                        if (text != null) Messages.Add(text);
                        // Clicked from the message queue, so a dialog the click opens runs its
                        // own loop while this timer goes on answering.
                        form.BeginInvoke(new Action(() =>
                        {
                            try { Click(form, button); }
                            catch (Exception ex) { error = error ?? ex; form.Close(); }
                        }));
                    }
                };
                timer.Start();
                try { body(); }
                catch (Exception ex) { error = ex; }
                timer.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(5)))
                throw new TimeoutException("The screen did not finish.");
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>The text of a message box, or null when the form is not one.</summary>
        public static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? null : (string)field.GetValue(form);
        }

        /// <summary>Clicks the button with that text anywhere on the form; "close" closes the form.</summary>
        public static void Click(Control parent, string text)
        {
            if (text == "close") { ((Form)parent).Close(); return; }
            Button button = All(parent).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == text.Replace("&", ""));
            if (button == null) throw new InvalidOperationException("No button " + text + " on " + parent.Text);
            button.PerformClick();
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c)) yield return inner;
            }
        }

        /// <summary>A private field of a form, e.g. one of its controls.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }
    }
}
