using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SyteZa.Tests
{
    static class MessageBoxes
    {
        /// <summary>
        /// Runs the action, answering every message box (Mono's MessageBoxForm) or folder browser (DialogForm) it shows with
        /// <paramref name="answer"/>; returns their captions, or "caption: text" with <paramref name="withText"/>.
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action action, bool withText = false)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            bool finished = false;
            Thread answerer = new Thread(() =>
            {
                while (!Volatile.Read(ref finished))
                {
                    Form[] forms;
                    try { forms = Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { continue; }
                    foreach (Form box in forms.Where(f => (f.GetType().Name == "MessageBoxForm" || (f.GetType().Name == "DialogForm" && f.Visible)) && seen.Add(f)))
                    {
                        string text = withText ? ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) : "";
                        lock (texts) texts.Add(box.Text + text);
                        box.BeginInvoke(new Action(() => box.DialogResult = answer));
                    }
                    Thread.Sleep(50);
                }
            }) { IsBackground = true };
            answerer.Start();
            try { action(); } finally { Volatile.Write(ref finished, true); answerer.Join(); }
            return texts;
        }

        /// <summary>Runs the action, handing the first visible <typeparamref name="T"/> it opens to <paramref name="answer"/> on the form's thread.</summary>
        public static void Answer<T>(Action<T> answer, Action action) where T : Form
        {
            Thread answerer = new Thread(() =>
            {
                T form = null;
                while (form == null)
                {
                    try { form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible); } catch (InvalidOperationException) { }
                    Thread.Sleep(50);
                }
                form.BeginInvoke(new Action(() => answer(form)));
            }) { IsBackground = true };
            answerer.Start();
            action();
        }
    }
}
