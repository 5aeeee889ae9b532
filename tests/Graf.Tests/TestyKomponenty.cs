/*
 * Drives the graph control's canvas by calling its protected mouse and key handlers through
 * reflection. It then reads the active element, the cursor position and the visible range back
 * from the control.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ObycejnyGraf;
using Xunit;

namespace Graf.Tests
{
    /// <summary>
    /// The graph control's canvas: the element under the cursor, the editing mode, the keys.
    /// </summary>
    public class TestyKomponenty
    {
        /// <summary>
        /// Calls a protected Control method by name with one argument, as Windows Forms would when
        /// raising the event.
        /// </summary>
        private static void Vyvolej(Control prvek, string metoda, object argumenty)
        {
            typeof(Control).GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(prvek, new[] { argumenty });
        }

        [Fact]
        public void PohybMysiNajdeNejblizsiPrvekPodleRezimu()
        {
            using (ObycejnyGraf.ObycejnyGraf komponenta = new ObycejnyGraf.ObycejnyGraf())
            {
                Control platno = Klikac.Prvek<Control>(komponenta, "kpPlatno");
                GVrchol a = new GVrchol(new SouradniceVrcholu(-10, 0)), b = new GVrchol(new SouradniceVrcholu(10, 0)), c = new GVrchol(new SouradniceVrcholu(10, 15));
                foreach (GVrchol v in new[] { a, b, c })
                    komponenta.Graf.VlozVrchol(v);
                GHrana ab = new GHrana(a, b, 1), bc = new GHrana(b, c, 1);
                komponenta.Graf.VlozHranu(ab, ab.Klic);
                komponenta.Graf.VlozHranu(bc, bc.Klic);
                // Takes the real point 8,3 in pixels. The distances to the vertices are b √13 ≈
                // 3.6, c √(4 + 144) ≈ 12.2 and a √(324 + 9) ≈ 18.2, so vertex mode should pick b.
                Point u = new Point(komponenta.SouradnySystem.R2PX(8), komponenta.SouradnySystem.R2PY(3));

                Vyvolej(platno, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, u.X, u.Y, 0));
                Assert.Same(b, komponenta.AktivniPrvek);
                // Converting the pixels back gives exactly 8 and 3.
                Assert.Equal(8, komponenta.SouradniceKurzoru.X);
                Assert.Equal(3, komponenta.SouradniceKurzoru.Y);

                // In edge mode the point is 3 from ab, which lies on y = 0, and 2 from bc, which
                // lies on x = 10, so bc becomes active.
                komponenta.RezimPrace = TypRezmimuPrace.PraceSHranami;
                Vyvolej(platno, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, u.X, u.Y, 0));
                Assert.Same(bc, komponenta.AktivniPrvek);
                // Setting the mode the control already has leaves it unchanged.
                komponenta.RezimPrace = TypRezmimuPrace.PraceSHranami;
                Assert.Equal(TypRezmimuPrace.PraceSHranami, komponenta.RezimPrace);
            }
        }

        [Fact]
        public void KlavesyPosouvajiAPribliziZobrazeniPlatna()
        {
            using (ObycejnyGraf.ObycejnyGraf komponenta = new ObycejnyGraf.ObycejnyGraf())
            {
                Control platno = Klikac.Prvek<Control>(komponenta, "kpPlatno");
                // IsInputKey returns true for an arrow key, so arrows reach the canvas's key
                // handler.
                Assert.True((bool)typeof(Control).GetMethod("IsInputKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(platno, new object[] { Keys.Left }));

                Vyvolej(platno, "OnKeyDown", new KeyEventArgs(Keys.Right));
                // One press of Right moves the left edge of a new control's view to -55.
                Assert.Equal(-55, komponenta.SouradnySystem.RealMinX);
                // The zoom keeps the centre of the view: -55..25 grows by a quarter to -65..35.
                Vyvolej(platno, "OnKeyDown", new KeyEventArgs(Keys.Next));
                Assert.Equal(new[] { -65.0, 35.0 }, new[] { komponenta.SouradnySystem.RealMinX, komponenta.SouradnySystem.RealMaxX });
            }
        }
    }
}
