/*
 * Writes graphs and settings to binary files through BinarniDatovyModul and reads them back into
 * other control instances, comparing keys, names, weights and colours. Files that hold no graph
 * are refused with ArgumentException, and the control keeps its graph. The settings path property
 * saves the dialog's choices and reloads them in a later control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FENTEDOR.DatoveStruktury.Tabulky;
using ObycejnyGraf;
using Xunit;

namespace Graf.Tests
{
    /// <summary>
    /// Saving and loading the graph and the control's settings in binary files.
    /// </summary>
    public class TestyUlozeni
    {
        [Fact]
        public void UlozenyGrafSeNacteStejnyAPribudouDoNejHrany()
        {
            // GetTempFileName creates an empty file with a unique name; the test deletes it at the
            // end.
            string soubor = Path.GetTempFileName();
            using (ObycejnyGraf.ObycejnyGraf puvodni = new ObycejnyGraf.ObycejnyGraf())
            using (ObycejnyGraf.ObycejnyGraf nacteny = new ObycejnyGraf.ObycejnyGraf())
            {
                GVrchol a = new GVrchol(new SouradniceVrcholu(1, 2)), b = new GVrchol(new SouradniceVrcholu(-3, 4)), c = new GVrchol(new SouradniceVrcholu(5, -6));
                foreach (GVrchol v in new[] { a, b, c })
                    puvodni.Graf.VlozVrchol(v);
                foreach (GHrana h in new[] { new GHrana(a, b, 0.5), new GHrana(b, c, 2) })
                    puvodni.Graf.VlozHranu(h, h.Klic);
                // One control saves and a fresh control loads, so the second control's graph is
                // built from the file.
                puvodni.UlozGraf(BinarniDatovyModul.GetInstance, soubor);

                nacteny.NactiGraf(BinarniDatovyModul.GetInstance, soubor);

                GGraf graf = nacteny.Graf;
                // The loaded graph belongs to the control that loaded it. Its vertices and edges
                // come back in the same order, with the same keys, names, weights and first
                // endpoints.
                Assert.Same(nacteny, graf.Vlastnik);
                Assert.Equal(puvodni.Graf.Select(v => v.Klic + v.Nazev), graf.Select(v => v.Klic + v.Nazev));
                Assert.Equal(puvodni.Graf.SeznamHran.Select(p => p.Klic + p.Data.Nazev + p.Data.Ohodnoceni + p.Data.IncidencniVrchol1.Nazev),
                    graf.SeznamHran.Select(p => p.Klic + p.Data.Nazev + p.Data.Ohodnoceni + p.Data.IncidencniVrchol1.Nazev));
                // Finding vertices by their saved keys and joining a and c shows the loaded graph
                // still accepts edges. There are now three edges, and a has degree 2: its loaded
                // edge to b plus the new one.
                GVrchol na = graf.NajdiVrchol(a.Klic), nc = graf.NajdiVrchol(c.Klic);
                GHrana nova = new GHrana(na, nc, 1);
                graf.VlozHranu(nova, nova.Klic);
                Assert.Equal(3, graf.PocetHran);
                Assert.Equal(2, na.Stupen);
            }
            File.Delete(soubor);
        }

        [Fact]
        public void SouborBezGrafuSeOdmitne()
        {
            string soubor = Path.GetTempFileName();
            // The file holds plain text instead of a graph. The message expected from
            // NactiGrafBinarne includes the file's path.
            File.WriteAllText(soubor, "toto není graf");
            using (ObycejnyGraf.ObycejnyGraf komponenta = new ObycejnyGraf.ObycejnyGraf())
            {
                GGraf graf = komponenta.Graf;
                ArgumentException chyba = Assert.Throws<ArgumentException>(() => komponenta.NactiGrafBinarne(soubor));
                Assert.Equal("Soubor " + soubor + " není platným souborem grafu.", chyba.Message);
                // A settings file holds no graph either.
                BinarniDatovyModul.GetInstance.UlozNastaveni(soubor, new NastaveniPrepravka(Color.White, Color.Gray, Color.Blue,
                    Color.White, Color.Black, Color.Black, Color.Black, Color.Red, 10, new Font("arial", 9f), true, 3, 1.0, new Font("arial", 9f), true));
                // After both refusals the control still holds the same graph object.
                Assert.Throws<ArgumentException>(() => komponenta.NactiGraf(BinarniDatovyModul.GetInstance, soubor));
                Assert.Same(graf, komponenta.Graf);
            }
            File.Delete(soubor);
        }

        [Fact]
        public void NastaveniZIkonySeUloziPouzijeANactePriDalsimStartu()
        {
            // A unique name for a file that does not yet exist, so the control first reports it as
            // missing.
            string soubor = Path.Combine(Path.GetTempPath(), "Nastaveni" + Guid.NewGuid() + ".bin");
            using (ObycejnyGraf.ObycejnyGraf komponenta = new ObycejnyGraf.ObycejnyGraf())
            {
                GVrchol v = new GVrchol(new SouradniceVrcholu(0, 0));
                komponenta.Graf.VlozVrchol(v);
                GHrana h = new GHrana(v, new GVrchol(new SouradniceVrcholu(1, 1)), 1);
                // The single action answers the settings dialog opened below. btnBarva0 is the
                // background and btnBarva3 the inner vertex colour, and Reset is checked.
                using (Klikac k = new Klikac(d =>
                {
                    Klikac.Prvek<Button>(d, "btnBarva0").BackColor = Color.Yellow;
                    Klikac.Prvek<Button>(d, "btnBarva3").BackColor = Color.Orange;
                    Klikac.Prvek<CheckBox>(d, "chbReset").Checked = true;
                    Klikac.Prvek<Button>(d, "btnOK").PerformClick();
                }))
                {
                    // The first assignment shows the control's message about the missing file.
                    komponenta.CestaKeKonfiguracnimuSouboru = soubor;
                    Assert.Contains("nebyl doposud vytvořen", Assert.Single(k.Zpravy));
                    // Clicking the settings picture box opens the dialog that the Klikac fills.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(Klikac.Prvek<PictureBox>(komponenta, "pbNastaveni"), new object[] { EventArgs.Empty });
                }
                // With Reset checked, the vertex already in the graph takes the new inner colour,
                // and the control takes the new background.
                Assert.Equal(Color.Orange, v.BarvaVyplne);
                Assert.Equal(Color.Yellow, komponenta.BackColor);
            }
            // The choices were saved to the file at the path that was set.
            Assert.Equal(Color.Orange, BinarniDatovyModul.GetInstance.NactiNastaveni(soubor).VnitrniBarvaVrcholu);
            using (ObycejnyGraf.ObycejnyGraf dalsi = new ObycejnyGraf.ObycejnyGraf())
            using (Klikac k = new Klikac())
            {
                // The designer writes the path even when it is the one the control starts with, so
                // the setter that loads the file always runs.
                Assert.True(TypeDescriptor.GetProperties(dalsi)["CestaKeKonfiguracnimuSouboru"].ShouldSerializeValue(dalsi));
                // Setting the path on a new control loads the file without any message. This gives
                // back the yellow background and the orange inner vertex colour.
                dalsi.CestaKeKonfiguracnimuSouboru = soubor;
                Assert.Empty(k.Zpravy);
                Assert.Equal(Color.Yellow, dalsi.BackColor);
                Assert.Equal(Color.Orange, dalsi.VnitrniBarvaVrcholu);
            }
            File.Delete(soubor);
        }
    }
}
