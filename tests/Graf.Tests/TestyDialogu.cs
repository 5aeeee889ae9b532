/*
 * Opens the vertex, edge and settings dialogs modally and lets Klikac play the user in them. Each
 * appearance of a dialog goes to the next scripted action, and message boxes are closed with their
 * texts kept. Each test then checks three things: the messages that refused input raised, the
 * dialog's result, and what the confirmed dialog wrote into the vertex, the edge or the settings
 * object.
 */
using System.Drawing;
using System.Windows.Forms;
using ObycejnyGraf;
using Xunit;

namespace Graf.Tests
{
    /// <summary>
    /// The control's vertex, edge and settings dialogs, confirmed and refused as a user would.
    /// </summary>
    public class TestyDialogu
    {
        /// <summary>
        /// The Klikac lives until ShowDialog has returned, so its timer keeps acting through the
        /// whole modal loop and stops right after it.
        /// </summary>
        private static DialogResult Ukaz(Form dialog, params System.Action<Form>[] akce)
        {
            using (new Klikac(akce))
                return dialog.ShowDialog();
        }

        /// <summary>
        /// Builds an action that confirms the vertex dialog: it fills the name and both coordinates
        /// and then presses OK.
        /// </summary>
        private static System.Action<Form> Vrchol(string nazev, int x, int y)
        {
            return f =>
            {
                Klikac.Prvek<TextBox>(f, "tbNazev").Text = nazev;
                Klikac.Prvek<NumericUpDown>(f, "nudX").Value = x;
                Klikac.Prvek<NumericUpDown>(f, "nudY").Value = y;
                Klikac.Prvek<Button>(f, "btnOK").PerformClick();
            };
        }

        [Fact]
        public void VrcholSePrejmenujeAPosuneAPrazdnyNazevNeboObsazeneMistoOdmitne()
        {
            GGraf graf = new GGraf(null);
            GVrchol v = new GVrchol(new SouradniceVrcholu(0, 0)), jiny = new GVrchol(new SouradniceVrcholu(3, 3));
            graf.VlozVrchol(v);
            graf.VlozVrchol(jiny);
            string nazev = v.Nazev;

            // The test expects the dialog to stay open after each refused OK, so the same form
            // gets the next action. The actions are a blank name, then coordinates 3,3 already
            // taken by jiny, then Storno, which ends with Cancel.
            using (Klikac k = new Klikac(Vrchol(" ", 1, 1), Vrchol("X", 3, 3), Klikac.Storno))
            using (FrmVrchol f = new FrmVrchol(v))
            {
                Assert.Equal(DialogResult.Cancel, f.ShowDialog());
                Assert.Equal(new[] { "Název vrcholu nesmí být prázdný", "Vrchol na daných souřadnicích již existuje" }, k.Zpravy);
            }
            Assert.Equal(nazev, v.Nazev);
            Assert.Equal(0, v.Souradnice.X);

            using (FrmVrchol f = new FrmVrchol(v))
                Assert.Equal(DialogResult.OK, Ukaz(f, Vrchol("A", -4, 7)));
            Assert.Equal("A", v.Nazev);
            Assert.Equal(new[] { -4.0, 7.0 }, new[] { v.Souradnice.X, v.Souradnice.Y });
            // The vertex now sits at -4,7, and the graph still finds it under its current key and
            // still holds two vertices.
            Assert.Same(v, graf.NajdiVrchol(v.Klic));
            Assert.Equal(2, graf.PocetVrcholu);
        }

        [Fact]
        public void HranaDostaneNazevAOhodnoceniAChybneCisloSeOdmitne()
        {
            GHrana h = new GHrana(new GVrchol(new SouradniceVrcholu(0, 0)), new GVrchol(new SouradniceVrcholu(1, 0)), 1);
            // All three actions go to one dialog. A weight that is not a number is refused with a
            // message, then an empty name is refused, and finally a valid name and weight close
            // the dialog with OK.
            using (Klikac k = new Klikac(Klikac.Potvrd("tbOhodnoceni", "x"), Klikac.Potvrd("tbNazev", ""), Klikac.Potvrd("tbNazev", "AB", "tbOhodnoceni", "0.25")))
            using (FrmHrana f = new FrmHrana(h))
            {
                Assert.Equal(DialogResult.OK, f.ShowDialog());
                Assert.Equal(new[] { "Ohodnocení hrany musí být desetinné číslo", "Název hrany nesmí být prázdný" }, k.Zpravy);
            }
            Assert.Equal("AB", h.Nazev);
            Assert.Equal(0.25, h.Ohodnoceni);
        }

        [Fact]
        public void NastaveniVraciNovouPrepravkuSeZmenenymiHodnotami()
        {
            // The arguments are eight colours, then vertex size 10, vertex font, show vertex text,
            // edge thickness 3, edge weight 1.0, edge font and show edge text. This is the order
            // the assertions below read them back in.
            NastaveniPrepravka puvodni = new NastaveniPrepravka(Color.White, Color.Gray, Color.Blue, Color.White, Color.Black,
                Color.Black, Color.Green, Color.Red, 10, new Font("arial", 9f), true, 3, 1.0, new Font("arial", 12f), true);
            using (FrmNastaveni f = new FrmNastaveni(puvodni))
            {
                Assert.Equal(DialogResult.OK, Ukaz(f, d =>
                {
                    // btnBarva4 edits the fifth colour, BarvaHrany; the expected array below
                    // differs from puvodni only in that place.
                    Klikac.Prvek<Button>(d, "btnBarva4").BackColor = Color.Orange;
                    Klikac.Prvek<NumericUpDown>(d, "nudTloustkaHrany").Value = 5;
                    Klikac.Prvek<NumericUpDown>(d, "nudOhodnoceniHrany").Value = 0.5m;
                    Klikac.Prvek<CheckBox>(d, "chbZobrazitTextHrany").Checked = false;
                    Klikac.Prvek<CheckBox>(d, "chbReset").Checked = true;
                    Klikac.Prvek<Button>(d, "btnOK").PerformClick();
                }));
                // Unchanged values come through from puvodni. The changed ones replace them:
                // thickness 3 becomes 5, weight 1.0 becomes 0.5, the edge font becomes size 12 and
                // edge text turns off.
                NastaveniPrepravka n = f.Nastaveni;
                Assert.Equal(new[] { Color.White, Color.Gray, Color.Blue, Color.White, Color.Orange, Color.Black, Color.Green, Color.Red },
                    new[] { n.BarvaPozadi, n.BarvaOsy, n.VnejsiBarvaVrcholu, n.VnitrniBarvaVrcholu, n.BarvaHrany, n.BarvaTextuVrcholu, n.BarvaTextuHrany, n.BarvaAktivnihoPrvku });
                Assert.Equal("10 9 True 5 0.5 12 False", string.Join(" ", n.VelikostVrcholu, n.FontVrcholu.Size, n.ZobrazitTextVrcholu,
                    n.TloustkaHrany, n.OhodnoceniHrany, n.FontHrany.Size, n.ZobrazitTextHrany));
                // Reset reports the state of chbReset after OK.
                Assert.True(f.Reset);
            }
        }
    }
}
