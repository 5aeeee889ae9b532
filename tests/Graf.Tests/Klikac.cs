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
    /// order they appear, to the next of the given actions; one more dialog is closed and noted.
    /// Nothing waits for a real click.
    /// </summary>
    sealed class Klikac : IDisposable
    {
        private readonly Queue<Action<Form>> akce;
        private readonly Timer casovac = new Timer { Interval = 30 };
        private Form posledni;
        private readonly HashSet<Form> zavrene = new HashSet<Form>();
        private readonly List<Form> videne = new List<Form>();
        private int prazdne;
        public readonly List<string> Zpravy = new List<string>();

        public Klikac(params Action<Form>[] akce)
        {
            this.akce = new Queue<Action<Form>>(akce);
            casovac.Tick += Tik;
            casovac.Start();
            Application.ThreadException += Chyba;
        }

        /// <summary>An exception in a dialog's loop is kept as a message instead of a dialog of its own.</summary>
        private void Chyba(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Zpravy.Add("! " + e.Exception.Message);
        }

        private void Tik(object sender, EventArgs e)
        {
            Form horni = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            // A dialog whose closing threw can leave its loop running with no open form: end it.
            prazdne = horni == null ? prazdne + 1 : 0;
            if (prazdne == 100)
            {
                Zpravy.Add("! zaseknuto");
                foreach (Form f in videne)
                    f.Dispose();
            }
            if (horni == null || horni == posledni)
                return;
            if (horni.GetType().Name == "MessageBoxForm")
            {
                FieldInfo text = horni.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Zpravy.Add(text != null ? (string)text.GetValue(horni) : horni.Text);
                horni.Close();
            }
            else if (akce.Count == 0)
            {
                Zpravy.Add("! " + horni.Text);
                if (zavrene.Add(horni))
                    horni.Close();
                else
                    horni.Dispose();
            }
            else
            {
                // Run outside the tick, so that ticks go on in the loops that the action opens.
                Action<Form> dalsi = akce.Dequeue();
                videne.Add(horni);
                posledni = horni;
                horni.BeginInvoke((Action)(() =>
                {
                    try { dalsi(horni); }
                    finally { posledni = null; }
                }));
            }
        }

        public void Dispose()
        {
            casovac.Dispose();
            Application.ThreadException -= Chyba;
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
