/*
 * Finds a lowest-cost path between two vertices of a graph using a Dijkstra-style labelling. It
 * serves two cases: the shortest path over positive edge weights, and the most reliable path,
 * where probabilities become -log10 weights. Each public method first converts every edge value
 * through the extractor into a double held in the edge Tag. _NejkratsiCesta then seeds the vertex
 * Tags with labels, OhodnotVrcholyNejkratsiCesta spreads labels outward until the end vertex is
 * the cheapest pending one, and NajdiCestuNejkratsiCesta walks back from the end along edges whose
 * weight exactly bridges two labels. The result lists vertex, edge, vertex and so on from start to
 * end, and all working state lives in the Tags of the graph's vertices and edges, which are
 * overwritten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENTEDOR.DatoveStruktury.Tabulky;
using FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace;
using FENTEDOR.DatoveStruktury.LinearniMnoziny;

namespace FENTEDOR.OperacniVyzkum.TeorieGrafu
{
    /// <summary>
    /// Implementace metod cest na grafech
    /// </summary>
    public static class CestyNaGrafech<TVrchol,THrana,TKlicVrcholu,TKlicHrany,TOhodnoceniHrany>
        where TVrchol : Vrchol<TKlicVrcholu,TKlicHrany,TOhodnoceniHrany>
        where THrana : Hrana<TKlicHrany,TKlicVrcholu,TOhodnoceniHrany>
        where TKlicVrcholu : IComparable<TKlicVrcholu>
        where TKlicHrany : IComparable<TKlicHrany>
        where TOhodnoceniHrany : IComparable<TOhodnoceniHrany>
    {
        /// <summary>
        /// Ohodnotí vrcholy nejkratší cesty z daného vrcholu
        /// </summary>
        /// <param name="vrchol"></param>
        /// <param name="pocatecniVrchol"></param>
        /// <param name="koncovyVrchol"></param>
        private static void OhodnotVrcholyNejkratsiCesta(TVrchol vrchol, TVrchol pocatecniVrchol, TVrchol koncovyVrchol, List<TVrchol> list = null)
        {
            // The pending list is created only on the first call and is then passed down each
            // recursion, so it acts as the queue of reached but unprocessed vertices.
            if(list==null)list = new List<TVrchol>();
            // Only the first call can get the end vertex here: the start itself, so the path is
            // trivial.
            if (vrchol == koncovyVrchol) return;

            //Hrany incidentní s daným vrcholem
            foreach (THrana hrana in vrchol.SeznamSousedu)
            {
                // Picks the far endpoint by reference: when IncidencniVrchol1 is not the current
                // vertex it is the neighbour, and the current vertex is taken to be
                // IncidencniVrchol2, whose label plus the edge weight gives the candidate label.
                if (!object.ReferenceEquals(hrana.IncidencniVrchol1, vrchol))
                {
                    // The start vertex keeps its label of 0 and is never relabelled or queued
                    // again.
                    if (hrana.IncidencniVrchol1 != pocatecniVrchol)
                    {
                        //vypočti ohodnocení a ohodnoť vrchol které by vzešlo z přechodu hranou
                        double ohodnoceni = Math.Round((hrana.Tag as InformaceHranaNejkratsiCesta).Ohodnceni + (hrana.IncidencniVrchol2.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni, 6);

                        //Ohodnocení prvku je menší než dosavadní uložené ohodnocení => Ohodnoť prvek a přidej do seznamu
                        if (ohodnoceni < (hrana.IncidencniVrchol1.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni)
                        {
                            (hrana.IncidencniVrchol1.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni = ohodnoceni;
                            // A vertex is queued again each time its label falls, so the list may
                            // hold duplicates; a stale copy taken later relaxes with the same
                            // label and adds nothing, because only strictly smaller labels are
                            // queued.
                            list.Add(hrana.IncidencniVrchol1 as TVrchol);
                        }
                    }
                }
                else
                {
                    if (hrana.IncidencniVrchol2 != pocatecniVrchol)
                    {
                        //vypočti ohodnocení a ohodnoť vrchol které by vzešlo z přechodu hranou
                        double ohodnoceni = Math.Round((hrana.Tag as InformaceHranaNejkratsiCesta).Ohodnceni + (hrana.IncidencniVrchol1.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni, 6);

                        //Ohodnocení prvku je menší než dosavadní uložené ohodnocení => Ohodnoť prvek a přidej do seznamu
                        if (ohodnoceni < (hrana.IncidencniVrchol2.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni)
                        {
                            (hrana.IncidencniVrchol2.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni = ohodnoceni;
                            list.Add(hrana.IncidencniVrchol2 as TVrchol);
                        }
                    }
                }
            }

            // Sorting by ascending label puts the cheapest pending vertex first; e.g. labels 5,
            // 2.5 and 4 sort as 2.5, 4, 5, and the vertex labelled 2.5 is processed next.
            list.Sort(0, list.Count, new VrcholListComparer());

            // If the end vertex cannot be reached the list runs empty and indexing it throws,
            // which _NejkratsiCesta turns into an ArgumentException.
            TVrchol nextVrchol = list[0];

            // Stopping when the end vertex is the cheapest pending one fixes its label, since with
            // positive weights no later vertex can offer a smaller one; other vertices may keep
            // tentative labels.
            if (list[0] == koncovyVrchol) return;
            list.RemoveAt(0);
            
            // Recursion goes one level deeper for each vertex taken from the list.
            OhodnotVrcholyNejkratsiCesta(nextVrchol, pocatecniVrchol, koncovyVrchol, list);
        }

        /// <summary>
        /// Holds a vertex label: 0 for the start, double.MaxValue until the vertex is reached, then
        /// the smallest path cost found so far.
        /// </summary>
        [Serializable]
        internal class InformaceVrcholNejkratsiCesta
        {
            public double Ohodnceni { get; set; }
            internal InformaceVrcholNejkratsiCesta(double ohodnoceni)
            {
                Ohodnceni = ohodnoceni;
            }
        }

        /// <summary>
        /// Holds an edge's positive weight as a double, set from the extractor before the search
        /// starts.
        /// </summary>
        [Serializable]
        internal class InformaceHranaNejkratsiCesta
        {
            public double Ohodnceni { get; set; }
            internal InformaceHranaNejkratsiCesta(double ohodnoceni)
            {
                Ohodnceni = ohodnoceni;
            }
        }

        /// <summary>
        /// Orders vertices by ascending label; equal labels compare as 0, so List.Sort leaves the
        /// order among ties unfixed.
        /// </summary>
        internal class VrcholListComparer:IComparer<TVrchol>
        {
            public int Compare(TVrchol x, TVrchol y)
            {
                if ((x.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni < (y.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni) return -1;
                if ((x.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni > (y.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni) return 1;
                return 0;
            }
        }

        
        /// <summary>
        /// Rebuilds the path backwards from a labelled vertex: it finds an edge whose weight,
        /// subtracted from this vertex's label, gives exactly the neighbour's label, recurses to
        /// that neighbour until the start is reached, then appends the edge and this vertex. E.g.
        /// with labels start 0, A 2.5, end 3.75 and edge A to end of 1.25, 3.75 - 1.25 = 2.5
        /// matches A.
        /// </summary>
        private static AdsObousmernySeznam<IPrvekGrafu> NajdiCestuNejkratsiCesta(TVrchol vrchol, TVrchol pocatecniVrchol)
        {
            if (vrchol == pocatecniVrchol)
            {
                return new AdsObousmernySeznam<IPrvekGrafu>(vrchol);
            }

            //Pro každou hranu
            AdsObousmernySeznam<IPrvekGrafu> list = null;
            // Keeps the matched edge so it can be appended after the recursive call returns.
            Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> aktualni = null;
            foreach(THrana hrana in vrchol.SeznamSousedu)
            {
                //hledej
                if (object.ReferenceEquals(vrchol, hrana.IncidencniVrchol1))
                {
                    // Both sides are rounded to six decimals, as the labels were, so exact
                    // equality survives floating-point error; the first matching edge is taken.
                    if (Math.Round((vrchol.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni - (hrana.Tag as InformaceHranaNejkratsiCesta).Ohodnceni, 6) == (hrana.IncidencniVrchol2.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni)
                    {
                        list = NajdiCestuNejkratsiCesta(hrana.IncidencniVrchol2 as TVrchol, pocatecniVrchol);
                        aktualni = hrana;
                        break;
                    }
                }
                else
                {
                    if (Math.Round((vrchol.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni - (hrana.Tag as InformaceHranaNejkratsiCesta).Ohodnceni, 6) == (hrana.IncidencniVrchol1.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni)
                    {
                        list = NajdiCestuNejkratsiCesta(hrana.IncidencniVrchol1 as TVrchol, pocatecniVrchol);
                        aktualni = hrana;
                        break;
                    }
                }
            }

            // The returned list ends at the neighbour reached through aktualni, so whichever
            // endpoint that is, the other endpoint is this vertex and is appended after the edge.
            if (list != null)
            {
                TVrchol vrcholPosledni = list.ZpristupniPosledni() as TVrchol;
                if (object.ReferenceEquals(vrcholPosledni, aktualni.IncidencniVrchol1))
                {
                    list.VlozPosledni(aktualni);
                    list.VlozPosledni(aktualni.IncidencniVrchol2);
                    return list;
                }
                if (object.ReferenceEquals(vrcholPosledni, aktualni.IncidencniVrchol2))
                {
                    list.VlozPosledni(aktualni);
                    list.VlozPosledni(aktualni.IncidencniVrchol1);
                    return list;
                }
                return null;
            }
            else
            {
                // No edge leads back to a smaller label, meaning this vertex was not reached from
                // the start.
                throw new ArgumentException("Graf není obyčejný nebo není na dané cestě souvislý");
            }
        }
        /// <summary>
        /// Resets every vertex label before labelling, so labels from an earlier search on the same
        /// graph do not carry over.
        /// </summary>
        private static AdsObousmernySeznam<IPrvekGrafu> _NejkratsiCesta(AdsGrafSmisenaReprezentace<TVrchol, THrana, TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> graf, TVrchol pocatecniVrchol, TVrchol koncovyVrchol)
        {
            foreach (TVrchol vrchol in graf)
            {
                if (object.ReferenceEquals(vrchol, pocatecniVrchol))
                {
                    vrchol.Tag = new InformaceVrcholNejkratsiCesta(0);
                }
                else
                {
                    vrchol.Tag = new InformaceVrcholNejkratsiCesta(double.MaxValue);
                }
            }
            AdsObousmernySeznam<IPrvekGrafu> seznam;
            try
            {
                // Labelling must finish before backtracking, because backtracking reads the labels
                // it leaves behind.
                OhodnotVrcholyNejkratsiCesta(pocatecniVrchol, pocatecniVrchol, koncovyVrchol);
                seznam = NajdiCestuNejkratsiCesta(koncovyVrchol, pocatecniVrchol);
            }
            catch
            {
                // Any failure in either phase, including the empty pending list, is reported as
                // this single ArgumentException.
                throw new ArgumentException("Graf není obyčejný nebo není na dané cestě souvislý");
            }
            return seznam;

        }

        /// <summary>
        /// Dijkstrův algoritmus nejkratších cest
        /// </summary>
        /// <param name="graf">Vstupní graf</param>
        /// <param name="pocatecniVrchol">Vrchol ze kterého se má hledat cesta k druhému vrcholu</param>
        /// <param name="koncovyVrchol">Vrchol na který se má hledat cesta ze začátečního</param>
        /// <param name="extraktor">Callback na získání nádslegného ohodnocení</param>
        /// <returns></returns>
        public static AdsObousmernySeznam<IPrvekGrafu> NejkratsiCesta(AdsGrafSmisenaReprezentace<TVrchol, THrana, TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> graf, TVrchol pocatecniVrchol, TVrchol koncovyVrchol, ExtrahujHodnotuOhodnoceniCallback<TOhodnoceniHrany> extraktor)
        {
            // Each edge value is converted once and cached in its Tag, replacing whatever that Tag
            // held before.
            foreach(IPrvekTabulky<THrana, TKlicHrany> prvekTabulky in graf.SeznamHran)
            {
                THrana hrana = prvekTabulky.Data;
                double fceOhodnoceni = extraktor(prvekTabulky.Data.Ohodnoceni);
                // Weights must be strictly positive and below double.MaxValue; a zero, negative or
                // MaxValue weight stops the call with an ArgumentException before any vertex label
                // is set.
                if (fceOhodnoceni > 0 && fceOhodnoceni < double.MaxValue)
                {
                    hrana.Tag = new InformaceHranaNejkratsiCesta(fceOhodnoceni);
                }
                else
                {
                    throw new ArgumentException("Hrana " + hrana.ToString() + " nesplňuje kritéria ohodnocení");
                }
            }

            AdsObousmernySeznam<IPrvekGrafu> seznam = _NejkratsiCesta(graf, pocatecniVrchol, koncovyVrchol);
            TVrchol ciloviVrchol = seznam.ZpristupniPosledni() as TVrchol;
            // The end vertex's Tag becomes the boxed total cost as a double, e.g. 3.75 for edges
            // of 2.5 and 1.25, while other vertices keep their label objects. When start and end
            // are the same vertex, the list holds only that vertex and the cost is 0.
            ciloviVrchol.Tag = (ciloviVrchol.Tag as InformaceVrcholNejkratsiCesta).Ohodnceni;
            
            return seznam;
        }
        
        /// <summary>
        /// Dikstrův algoritmus nejspolehlivější cesty
        /// </summary>
        /// <param name="graf">Vstupní graf</param>
        /// <param name="pocatecniVrchol">Vrchol ze kterého se má hledat cesta k druhému vrcholu</param>
        /// <param name="koncovyVrchol">Vrchol na který se má hledat cesta ze začátečního</param>
        /// <param name="extraktor">Callback na získání nádslegného ohodnocení</param>
        /// <returns></returns>
        public static AdsObousmernySeznam<IPrvekGrafu> NejspolehlivejsiCesta(AdsGrafSmisenaReprezentace<TVrchol, THrana, TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> graf, TVrchol pocatecniVrchol, TVrchol koncovyVrchol, ExtrahujHodnotuOhodnoceniCallback<TOhodnoceniHrany> extraktor)
        {
            // Each probability p becomes the weight -log10 p, so the path with the smallest sum of
            // weights has the largest product of probabilities; e.g. p = 0.5 gives 0.30103 and p =
            // 0.001 gives 3.
            foreach (IPrvekTabulky<THrana, TKlicHrany> prvekTabulky in graf.SeznamHran)
            {
                THrana hrana = prvekTabulky.Data;
                double fceOhodnoceni = extraktor(prvekTabulky.Data.Ohodnoceni);
                if (fceOhodnoceni >= 0 && fceOhodnoceni <= 1)
                {
                    // Probability 0 would give infinite weight, and 1 would give zero weight,
                    // which the ordering does not allow; both are clamped to 0.001 and 0.999. A
                    // value just below 1 whose weight rounds to zero gets the smallest weight.
                    if (fceOhodnoceni == 0)
                    {
                        hrana.Tag = new InformaceHranaNejkratsiCesta(Math.Round(-Math.Log(0.001, 10), 6));
                    }
                    else
                    {
                        if (fceOhodnoceni == 1)
                        {
                            hrana.Tag = new InformaceHranaNejkratsiCesta(Math.Round(-Math.Log(0.999,10),6));
                        }
                        else
                        {
                            hrana.Tag = new InformaceHranaNejkratsiCesta(Math.Max(Math.Round(-Math.Log(fceOhodnoceni,10),6), 0.000001));
                        }
                    }
                }
                else
                {
                    throw new ArgumentException("Hrana " + hrana.ToString() + " nesplňuje kritéria ohodnocení");
                }
            }

            AdsObousmernySeznam<IPrvekGrafu> seznam = _NejkratsiCesta(graf, pocatecniVrchol, koncovyVrchol);
            // The reported reliability is the product of the extracted edge values along the path,
            // not of the clamped weights, so an edge with probability 0 on the path gives 0.
            double vysldek = 0;
            bool prvni = true;
            foreach (IPrvekGrafu prvek in seznam)
            {
                if (prvek is THrana)
                {
                    // The first edge seeds the product; a path with no edges leaves the result at
                    // 0.
                    if (prvni)
                    {
                        vysldek = extraktor((prvek as THrana).Ohodnoceni);
                        prvni = false;
                    }
                    else
                    {
                        // E.g. edges of 0.9 and 0.5 give 0.45.
                        vysldek = vysldek * extraktor((prvek as THrana).Ohodnoceni);
                    }
                }
            }
            
            // As in NejkratsiCesta, the end vertex's Tag is replaced by this double.
            TVrchol ciloviVrchol = seznam.ZpristupniPosledni() as TVrchol;
            ciloviVrchol.Tag = vysldek;

            return seznam;

        }

        
    }
}
