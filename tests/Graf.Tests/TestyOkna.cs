/*
 * Starts the program's main window with a settings file already written and finds the graph
 * control on it. The window's private buttons, lists, labels and menu items are reached by
 * reflection. Every action that opens dialogs runs inside a Klikac, which fills the dialogs in the
 * order they open. The tests then read the graph, the lists, the count labels and the kept texts
 * of the message boxes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObycejnyGraf;
using Xunit;

namespace Graf.Tests
{
    /// <summary>
    /// The main window as the program starts it, driven through its buttons and menus.
    /// </summary>
    public class TestyOkna : IDisposable
    {
        private readonly FrmHlavni okno;
        private readonly ObycejnyGraf.ObycejnyGraf komponenta;

        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets a fresh window and
        /// rewrites the settings file first.
        /// </summary>
        public TestyOkna()
        {
            // Without the settings file the control shows its first-start message.
            BinarniDatovyModul.GetInstance.UlozNastaveni("MojeNastaveni.bin", new NastaveniPrepravka(Color.White, Color.Gray,
                Color.Blue, Color.White, Color.Black, Color.Black, Color.Black, Color.Red, 10, new Font("arial", 9f), true, 3, 1.0,
                new Font("arial", 9f), true));
            // The window is built after the file exists, so its construction raises no message box
            // that would need closing without a Klikac.
            okno = new FrmHlavni();
            komponenta = Klikac.Prvek<ObycejnyGraf.ObycejnyGraf>(okno, "Komponenta");
            okno.Show();
        }

        public void Dispose()
        {
            okno.Hide();
            okno.Dispose();
        }

        /// <summary>
        /// Reads a private field of FrmHlavni by name; a wrong name makes GetField return null and
        /// the GetValue call throw.
        /// </summary>
        private T Pole<T>(string nazev)
        {
            return (T)typeof(FrmHlavni).GetField(nazev, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
        }

        /// <summary>
        /// Clicks a window button while a Klikac handles the dialogs it opens. With no actions,
        /// each dialog that is not a message box is closed and noted.
        /// </summary>
        private void Klik(string tlacitko, params Action<Form>[] akce)
        {
            using (Klikac k = new Klikac(akce))
                Pole<Button>(tlacitko).PerformClick();
        }

        private static Action<Form> Vrchol(string nazev, int x, int y)
        {
            return f =>
            {
                Klikac.Prvek<TextBox>(f, "tbNazev").Text = nazev;
                Klikac.Prvek<NumericUpDown>(f, "nudX").Value = x;
                Klikac.Prvek<NumericUpDown>(f, "nudY").Value = y;
                Klikac.Prvek<Button>(f, "btnOK").PerformClick();
            };
        }

        /// <summary>
        /// Picks both endpoints by vertex name in cbV1 and cbV2; First throws when no item has the
        /// name.
        /// </summary>
        private static Action<Form> DvaVrcholy(string prvni, string druhy)
        {
            return f =>
            {
                ComboBox cb1 = Klikac.Prvek<ComboBox>(f, "cbV1"), cb2 = Klikac.Prvek<ComboBox>(f, "cbV2");
                cb1.SelectedItem = cb1.Items.Cast<GVrchol>().First(v => v.Nazev == prvni);
                cb2.SelectedItem = cb2.Items.Cast<GVrchol>().First(v => v.Nazev == druhy);
                Klikac.Prvek<Button>(f, "btnOK").PerformClick();
            };
        }

        /// <summary>
        /// Adding an edge opens two dialogs in turn: first the endpoint choice, then the edge's own
        /// dialog, where only the weight is set.
        /// </summary>
        private void PridejHranu(string v1, string v2, string ohodnoceni)
        {
            Klik("btnPridatHranu", DvaVrcholy(v1, v2), Klikac.Potvrd("tbOhodnoceni", ohodnoceni));
        }

        [Fact]
        public void OknoMaKomponentuSPrazdnymGrafem()
        {
            Assert.Equal(0, komponenta.Graf.PocetVrcholu);
            Assert.Equal(0, komponenta.Graf.PocetHran);
            // A new window's control starts with an empty graph owned by that control.
            Assert.Same(komponenta, komponenta.Graf.Vlastnik);
        }

        [Fact]
        public void CapsLockNaPlatnePrepinaRezimPrace()
        {
            Control platno = Klikac.Prvek<Control>(komponenta, "kpPlatno");
            MethodInfo klavesa = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            // Each Caps Lock press switches the mode, from vertices to edges and back again.
            klavesa.Invoke(platno, new object[] { new KeyEventArgs(Keys.Capital) });
            Assert.Equal(TypRezmimuPrace.PraceSHranami, komponenta.RezimPrace);
            klavesa.Invoke(platno, new object[] { new KeyEventArgs(Keys.Capital) });
            Assert.Equal(TypRezmimuPrace.PraceSVrcholy, komponenta.RezimPrace);
        }

        [Fact]
        public void TlacitkaPridavajiUpravujiAOdstranujiVrcholyAHrany()
        {
            Klik("btnPridatVrchol", Vrchol("A", 0, 0));
            Klik("btnPridatVrchol", Vrchol("B", 5, 5));
            ListBox vrcholy = Pole<ListBox>("lbSeznamVrcholu"), hrany = Pole<ListBox>("lbSeznamHran");
            // The list shows the vertices in the order they were added, and the count label
            // follows it.
            Assert.Equal(new[] { "A", "B" }, vrcholy.Items.Cast<GVrchol>().Select(v => v.Nazev));
            Assert.Equal("2", Pole<Label>("lblPocVrch").Text);

            PridejHranu("A", "B", "4");
            GHrana h = Assert.IsType<GHrana>(Assert.Single(hrany.Items.Cast<object>()));
            Assert.Equal(4, h.Ohodnoceni);
            Assert.Equal("1", Pole<Label>("lblPocHran").Text);

            // Editing from the list goes through the same dialog; Storno keeps the edge.
            hrany.SelectedIndex = 0;
            // The first edit renames the edge and sets weight 7. The second is cancelled, so "AB
            // 7" shows that only the first took effect.
            Klik("btnUpravitHranu", Klikac.Potvrd("tbNazev", "AB", "tbOhodnoceni", "7"));
            Klik("btnUpravitHranu", Klikac.Storno);
            Assert.Equal("AB 7", h.Nazev + " " + h.Ohodnoceni);

            // A vertex with an edge is refused; after the edge goes, it can be removed.
            vrcholy.SelectedIndex = 0;
            // This Klikac has no actions: the refusal arrives as the only message box, and its
            // text is kept.
            using (Klikac k = new Klikac())
            {
                Pole<Button>("btnOdstranitVrchol").PerformClick();
                Assert.Contains("Stupeň vrcholu není 0", Assert.Single(k.Zpravy));
            }
            Assert.Equal(2, komponenta.Graf.PocetVrcholu);
            hrany.SelectedIndex = 0;
            // With the edge gone, A has degree 0 and its removal goes through. B stays alone, and
            // the count labels read 1 and 0.
            Klik("btnOdstranitHranu");
            Klik("btnOdstranitVrchol");
            Assert.Equal("B", Assert.Single(komponenta.Graf).Nazev);
            Assert.Equal("1", Pole<Label>("lblPocVrch").Text);
            Assert.Equal("0", Pole<Label>("lblPocHran").Text);
        }

        [Fact]
        public void VyberStejnehoVrcholuProHranuJeOdmitnut()
        {
            Klik("btnPridatVrchol", Vrchol("A", 0, 0));
            Klik("btnPridatVrchol", Vrchol("B", 1, 0));
            // Choosing A twice is refused with a message. The choice dialog stays open for Storno,
            // so no edge is added.
            using (Klikac k = new Klikac(DvaVrcholy("A", "A"), Klikac.Storno))
            {
                Pole<Button>("btnPridatHranu").PerformClick();
                Assert.Equal(new[] { "Graf nepodporuje smyčky" }, k.Zpravy);
            }
            Assert.Equal(0, komponenta.Graf.PocetHran);
        }

        /// <summary>
        /// Runs a path menu item between two named vertices and returns the last kept message, the
        /// one that reports the result.
        /// </summary>
        private string Cesta(string menu, string z, string @do)
        {
            using (Klikac k = new Klikac(DvaVrcholy(z, @do)))
            {
                Pole<ToolStripMenuItem>(menu).PerformClick();
                return k.Zpravy.Last();
            }
        }

        [Fact]
        public void VypocetCestVMenuUkazeCestuAJejiHodnotu()
        {
            Klik("btnPridatVrchol", Vrchol("A", 0, 0));
            Klik("btnPridatVrchol", Vrchol("B", 5, 0));
            Klik("btnPridatVrchol", Vrchol("C", 0, 5));
            Klik("btnPridatVrchol", Vrchol("D", 5, 5));
            Klik("btnPridatVrchol", Vrchol("E", 9, 9));
            PridejHranu("A", "B", "0.5");
            PridejHranu("B", "D", "0.5");
            PridejHranu("A", "C", "0.9");
            PridejHranu("C", "D", "0.8");
            // Each edge is renamed after its endpoints, so the path text reads vertex, edge,
            // vertex: A, AB, B, BD, D gives AABBBDD.
            foreach (GHrana h in Pole<ListBox>("lbSeznamHran").Items)
                h.Nazev = h.IncidencniVrchol1.Nazev + h.IncidencniVrchol2.Nazev;

            // For the shortest path from A to D, the route via B costs 0.5 + 0.5 = 1 and the route
            // via C costs 0.9 + 0.8 = 1.7, so B wins. The found path's edge BD is then coloured
            // red.
            Assert.Equal("Směr cesty: AABBBDD. Délka cesty: 1", Cesta("tsmiNejkratsiCesta", "A", "D"));
            Assert.Equal(Color.Red, komponenta.Graf.NajdiHranu(Pole<ListBox>("lbSeznamHran").Items.Cast<GHrana>().First(h => h.Nazev == "BD").Klic).Barva);
            // For the most reliable path, the route via B gives 0.5 × 0.5 = 0.25 and the route via
            // C gives 0.9 × 0.8 = 0.72, so C wins.
            Assert.Equal("Směr cesty: AACCCDD. Spolehlivost cesty: 0.72", Cesta("tsmiNejspolehlivejsiCesta", "A", "D"));
            // E has no edge yet, so no path reaches it.
            Assert.Equal("Graf není obyčejný nebo není na dané cestě souvislý", Cesta("tsmiNejkratsiCesta", "A", "E"));
            // The new edge DE has weight 2 and no name set here. It makes the reliable search fail
            // with a message naming that edge, so the name is read from the list.
            PridejHranu("D", "E", "2");
            Assert.Equal("Hrana " + Pole<ListBox>("lbSeznamHran").Items.Cast<GHrana>().Single(h => h.Ohodnoceni == 2).Nazev
                + " nesplňuje kritéria ohodnocení", Cesta("tsmiNejspolehlivejsiCesta", "A", "D"));
        }
    }
}
