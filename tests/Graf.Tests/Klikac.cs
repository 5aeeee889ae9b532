using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Graf.Tests
{
    /// <summary>
    /// Plays the user at the modal dialogs of one test: a timer (it ticks inside every modal loop of
    /// the thread) closes each message box and keeps its text, and hands each other dialog, in the
    /// order they appear, to the next of the given actions. Nothing waits for a real click.
    /// </summary>
    sealed class Klikac : IDisposable
    {
        private readonly Queue<Action<Form>> akce;
        private readonly Timer casovac = new Timer { Interval = 30 };
        private Form posledni;
        public readonly List<string> Zpravy = new List<string>();

        public Klikac(params Action<Form>[] akce)
        {
            this.akce = new Queue<Action<Form>>(akce);
            casovac.Tick += Tik;
            casovac.Start();
        }

        private void Tik(object sender, EventArgs e)
        {
            Form horni = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (horni == null || horni == posledni)
                return;
            if (horni.GetType().Name == "MessageBoxForm")
            {
                FieldInfo text = horni.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Zpravy.Add(text != null ? (string)text.GetValue(horni) : horni.Text);
                horni.Close();
            }
            else if (akce.Count > 0)
            {
                // Run outside the tick, so that ticks go on in the loops that the action opens.
                Action<Form> dalsi = akce.Dequeue();
                posledni = horni;
                horni.BeginInvoke((Action)(() => { dalsi(horni); posledni = null; }));
            }
        }

        public void Dispose()
        {
            casovac.Dispose();
        }

        public static T Prvek<T>(Control okno, string nazev) where T : Control
        {
            return (T)okno.Controls.Find(nazev, true).Single();
        }

        /// <summary>Sets a text box of the dialog and confirms it.</summary>
        public static Action<Form> Potvrd(params string[] nazvyHodnoty)
        {
            return f =>
            {
                for (int j = 0; j < nazvyHodnoty.Length; j += 2)
                    Prvek<Control>(f, nazvyHodnoty[j]).Text = nazvyHodnoty[j + 1];
                Prvek<Button>(f, "btnOK").PerformClick();
            };
        }

        public static readonly Action<Form> Storno = f => Prvek<Button>(f, "btnStorno").PerformClick();
    }
}
