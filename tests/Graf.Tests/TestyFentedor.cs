/*
 * Calls the tree, queue, stack and graph types below the control directly, without any window. It
 * checks that tree removals keep the other keys and their data, and that queue and stack enumerate
 * all elements in their own order. It also checks that vertex keys stay distinct, and that moving
 * a vertex re-files it with its edges intact. The last test runs the path search on weights of
 * exactly 0 and 1.
 */
using System;
using System.Linq;
using FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace;
using FENTEDOR.DatoveStruktury.LinearniMnoziny;
using FENTEDOR.DatoveStruktury.Tabulky;
using FENTEDOR.OperacniVyzkum.TeorieGrafu;
using ObycejnyGraf;
using Xunit;

namespace Graf.Tests
{
    /// <summary>
    /// The author's structures under the graph: the vertex tree, moving a vertex, the path rules.
    /// </summary>
    public class TestyFentedor
    {
        /// <summary>
        /// Each key k is stored with data "d" + k, so a removal's return value shows which entry
        /// left the tree.
        /// </summary>
        private static AdsBinarniVyhledavaciStrom<string, int> Strom(params int[] klice)
        {
            AdsBinarniVyhledavaciStrom<string, int> strom = new AdsBinarniVyhledavaciStrom<string, int>();
            foreach (int k in klice)
                strom.VlozPrvek("d" + k, k);
            return strom;
        }

        [Fact]
        public void OdstraneniZeStromuZachovaOstatniKlice()
        {
            // Two children: first by the predecessor, then by the successor.
            AdsBinarniVyhledavaciStrom<string, int> strom = Strom(5, 3, 8, 2, 4, 7, 9);
            // Removing 3 from 5,3,8,2,4,7,9 and then the root 5 leaves five entries, which
            // enumerate in key order as 2,4,7,8,9. Key 4 still carries its own data.
            Assert.Equal("d3", strom.OdstranPrvek(3));
            Assert.Equal("d5", strom.OdstranPrvek(5));
            Assert.Equal(new[] { 2, 4, 7, 8, 9 }, strom.Select(p => p.Klic));
            Assert.Equal(5, strom.Mohutnost);
            Assert.Equal("d4", strom.NajdiData(4));

            // One child: a root with only a right child, an inner node with only a left child.
            strom = Strom(5, 8, 7);
            // In 5,8,7 the root 5 has only the right child 8, and 8 has only the left child 7;
            // after both removals only 7 is left.
            Assert.Equal("d5", strom.OdstranPrvek(5));
            Assert.Equal("d8", strom.OdstranPrvek(8));
            Assert.Equal(new[] { 7 }, strom.Select(p => p.Klic));
            // Removing a key that is absent returns null instead of throwing.
            Assert.Null(strom.OdstranPrvek(6));
        }

        [Fact]
        public void FrontaAZasobnikVyjmenujiVsechnyPrvky()
        {
            // The constructor takes the first element. Take(4) over three elements yields three,
            // so enumeration stops at the last element, in insertion order 1,0,2.
            AdsFronta<int> fronta = new AdsFronta<int>(1);
            fronta.VlozPrvek(0);
            fronta.VlozPrvek(2);
            Assert.Equal(new[] { 1, 0, 2 }, fronta.Take(4));

            // The stack enumerates from the top, newest first, and counts null as an ordinary
            // element.
            AdsZasobnik<string> zasobnik = new AdsZasobnik<string>("a");
            zasobnik.VlozPrvek(null);
            zasobnik.VlozPrvek("b");
            Assert.Equal(new[] { "b", null, "a" }, zasobnik.Take(4));
        }

        [Fact]
        public void VrcholySeStejnymiCislicemiVKliciSeNeprekryvaji()
        {
            // Written one after another, the digits of these pairs read the same.
            GGraf graf = new GGraf(null);
            // The test expects four distinct keys, with each vertex found again under its own key.
            GVrchol[] v = { new GVrchol(new SouradniceVrcholu(14, -3)), new GVrchol(new SouradniceVrcholu(1, 33)),
                new GVrchol(new SouradniceVrcholu(14, 0)), new GVrchol(new SouradniceVrcholu(1, 4)) };
            foreach (GVrchol x in v)
                graf.VlozVrchol(x);
            Assert.Equal(4, graf.PocetVrcholu);
            Assert.Equal(v, v.Select(x => graf.NajdiVrchol(x.Klic)));
        }

        [Fact]
        public void PosunutyVrcholSHranamiZustaneVGrafuPodNovymKlicem()
        {
            GGraf graf = new GGraf(null);
            GVrchol[] v = { new GVrchol(new SouradniceVrcholu(0, 0)), new GVrchol(new SouradniceVrcholu(-3, 2)), new GVrchol(new SouradniceVrcholu(4, 1)) };
            foreach (GVrchol x in v)
                graf.VlozVrchol(x);
            // The edge gives the vertex that moves a neighbour, so its adjacency has to survive
            // the move.
            GHrana h = new GHrana(v[0], v[1], 1);
            graf.VlozHranu(h, h.Klic);
            double staryKlic = v[0].Klic;

            // Assigning new coordinates re-files the vertex. The old key finds nothing and the new
            // key finds the same object. Its single edge stays in its list and in the graph, and a
            // second vertex at 10,-10 is refused with ArgumentException.
            v[0].Souradnice = new SouradniceVrcholu(10, -10);

            Assert.Equal(3, graf.PocetVrcholu);
            Assert.Null(graf.NajdiVrchol(staryKlic));
            Assert.Same(v[0], graf.NajdiVrchol(v[0].Klic));
            Assert.Same(h, Assert.Single(v[0].SeznamSousedu));
            Assert.Same(h, graf.NajdiHranu(h.Klic));
            Assert.Throws<ArgumentException>(() => graf.VlozVrchol(new GVrchol(new SouradniceVrcholu(10, -10))));
        }

        [Fact]
        public void SpolehlivostNulaAJednaSeOrezeAVysledekJeZPuvodnichHodnot()
        {
            GGraf graf = new GGraf(null);
            GVrchol a = new GVrchol(new SouradniceVrcholu(0, 0)), b = new GVrchol(new SouradniceVrcholu(1, 0)), c = new GVrchol(new SouradniceVrcholu(2, 0));
            foreach (GVrchol x in new[] { a, b, c })
                graf.VlozVrchol(x);
            // The route through b has weights 1 and 1, a reliability of 1 × 1 = 1; the direct edge
            // ac has weight 0, so its reliability is 0.
            GHrana ab = new GHrana(a, b, 1), bc = new GHrana(b, c, 1), ac = new GHrana(a, c, 0);
            foreach (GHrana h in new[] { ab, bc, ac })
                graf.VlozHranu(h, h.Klic);

            // The identity lambda makes each edge's weight its value. The result alternates
            // vertices and edges from a to c, and the target's Tag holds the path's value, here
            // 1.0.
            AdsObousmernySeznam<IPrvekGrafu> cesta = CestyNaGrafech<GVrchol, GHrana, double, double, double>.NejspolehlivejsiCesta(graf, a, c, x => x);

            Assert.Equal(new IPrvekGrafu[] { a, ab, b, bc, c }, cesta.ToArray());
            Assert.Equal(1.0, c.Tag);
            // Zero is not a valid length for the shortest path.
            Assert.Throws<ArgumentException>(() => CestyNaGrafech<GVrchol, GHrana, double, double, double>.NejkratsiCesta(graf, a, c, x => x));
        }
    }
}
