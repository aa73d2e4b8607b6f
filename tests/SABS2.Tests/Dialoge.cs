using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.View;

namespace SABS2.Tests
{
    /// <summary>
    /// Answers the modal dialogs and message boxes that the program opens while a test runs an
    /// action on this thread, so that no test waits on a window: a timer of this thread (it ticks
    /// inside the dialog's own message loop) answers message boxes with "meldung" and hands each
    /// other new dialog to "antwort", or closes it. Returns the texts of the message boxes and
    /// report previews that were shown, in order.
    /// </summary>
    public static class Dialoge
    {
        public static List<string> Beantworten(Action aktion, Func<Form, bool> antwort = null, DialogResult meldung = DialogResult.OK)
        {
            var texte = new List<string>();
            var gesehen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (gesehen.Contains(f) || !f.Visible) continue;
                    gesehen.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texte.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) ?? f.Text);
                        f.DialogResult = meldung;
                        continue;
                    }
                    if (f is PreviewForm) texte.Add(f.Controls.OfType<TextBox>().Single().Text);
                    if (antwort == null || !antwort(f)) f.Close();
                }
            };
            timer.Start();
            try { aktion(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texte;
        }

        /// <summary>Runs a private event handler of a form, as a click on its button does.</summary>
        public static void Klick(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public static T Feld<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }
    }
}
