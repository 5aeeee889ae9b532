/*
 * Keeps key/data pairs in an unbalanced binary search tree and lets callers insert, look up and
 * remove them by key, and enumerate them in key order. Nodes link to both children and to their
 * father. Insertion and lookup share one descent (Traverzuj). Removal picks one of several
 * re-linking helpers depending on how many children the removed node has. Enumeration uses an
 * explicit stack rather than recursion. Removal of a node with two children alternates, from one
 * such removal to the next, between the in-order predecessor and successor as the replacement.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FENTEDOR.DatoveStruktury.LinearniMnoziny;

namespace FENTEDOR.DatoveStruktury.Tabulky
{
    [Serializable]
    public class AdsBinarniVyhledavaciStrom<TData, TKlic> : IEnumerable<IPrvekTabulky<TData, TKlic>> where TKlic : IComparable<TKlic>
    {
        /// <summary>
        /// Tree node that is also handed out as the table item. Callers get a reference to the live
        /// node, so its Data and Klic are reachable through IPrvekTabulky.
        /// </summary>
        [Serializable]
        private class PrvekBVS : IPrvekTabulky<TData, TKlic>
        {
            public PrvekBVS LevySyn { get; set; }
            public PrvekBVS PravySyn { get; set; }
            /// <summary>
            /// Back link to the parent, null only for the root. The removal helpers depend on it to
            /// reach the parent's child slot.
            /// </summary>
            public PrvekBVS Otec { get; set; }
            public TData Data { get; set; }
            public TKlic Klic { get; set; }

            /// <summary>
            /// True when the node has no children; OdstranPrvek uses this to pick the simplest
            /// removal case.
            /// </summary>
            public bool JeListem => LevySyn == null && PravySyn == null;

            internal PrvekBVS(TData data, TKlic klic)
            {
                LevySyn = null;
                PravySyn = null;
                Otec = null;
                Data = data;
                Klic = klic;
            }
        }

        /// <summary>
        /// In-order walk without recursion. The stack holds the pending ancestors whose left
        /// subtree is still being visited.
        /// </summary>
        [Serializable]
        private class IteratorInOrderBVS
        {
            /// <summary>
            /// Needs AdsZasobnik to return the most recently inserted element first. With that
            /// order, the nodes come out in ascending key order.
            /// </summary>
            private AdsZasobnik<PrvekBVS> zasobnik;

            /// <summary>
            /// Pops the next node. If it has a right subtree, pushes that subtree's root and its
            /// whole left spine, so the smallest key of that subtree is on top. Example: root 50
            /// with children 30 and 70 starts as stack [50, 30]; pops give 30, then 50 (pushing
            /// 70), then 70.
            /// </summary>
            internal bool Dalsi(out PrvekBVS prvek)
            {
                if (zasobnik.JePrazdny)
                {
                    prvek = null;
                    return false;
                }

                PrvekBVS aktualni = zasobnik.odeberPrvek();
                PrvekBVS puvodni = aktualni;

                if (aktualni.PravySyn != null)
                {
                    aktualni = aktualni.PravySyn;
                    zasobnik.VlozPrvek(aktualni);
                    while (aktualni.LevySyn != null)
                    {
                        aktualni = aktualni.LevySyn;
                        zasobnik.VlozPrvek(aktualni);
                    }
                }
                prvek = puvodni;
                return true;
            }

            /// <summary>
            /// Pushes the root and every left descendant, so the smallest key is on top. An empty
            /// tree gives an empty stack, and Dalsi then returns false immediately.
            /// </summary>
            internal IteratorInOrderBVS(PrvekBVS koren)
            {
                zasobnik = new AdsZasobnik<PrvekBVS>();
                if (koren != null)
                {
                    zasobnik.VlozPrvek(koren);
                    PrvekBVS aktualni = koren;
                    while (aktualni.LevySyn != null)
                    {
                        aktualni = aktualni.LevySyn;
                        zasobnik.VlozPrvek(aktualni);
                    }
                }
            }
        }

        private PrvekBVS koren;
        /// <summary>
        /// Node count, changed only where a node is attached or detached.
        /// </summary>
        private int mohutnost = 0;

        public int Mohutnost => mohutnost;

        public bool JePrazdny => koren == null;

        /// <summary>
        /// Chooses the replacement for the next two-child removal: predecessor when true, successor
        /// when false. It flips after each such removal.
        /// </summary>
        private bool nejblizsiNizsiHodnota = true;

        public AdsBinarniVyhledavaciStrom()
        {

        }

        /// <summary>
        /// Vytvoří strom a do kořene vloží prvek s danými daty a vyhledávacím klíčem.
        /// </summary>
        /// <param name="data"> Datová položka kořene.</param>
        /// <param name="klic"> Vyhledávací klíč kořene.</param>
        public AdsBinarniVyhledavaciStrom(TData data, TKlic klic)
        {
            this.koren = new PrvekBVS(data, klic);
            mohutnost++;
        }

        /// <summary>
        /// Zjistí, kam se v BVS vloží prvek s daným klíčem.
        /// </summary>
        /// <param name="klic"> Vyhledávací klíč, podle kterého se umísťují prvky do stromu.</param>
        /// <param name="aktualniPrvek"> Umístění prvku v BVS.</param>
        private void Traverzuj(TKlic klic, out PrvekBVS aktualniPrvek)
        {
            // Requires a non-empty tree, because koren is dereferenced at once; both callers check
            // JePrazdny first.
            bool naslednikNalezen = false;

            aktualniPrvek = koren;
            while (!naslednikNalezen)
            {
                // Moves down only while a child exists on the side the key points to. The result
                // is either the node with an equal key or the node where a new key would be
                // attached. Example: keys 50 and 30, key 40 goes 50 → 30 and stops, because 30 has
                // no right child.
                if (aktualniPrvek.LevySyn != null && klic.CompareTo(aktualniPrvek.Klic) < 0)
                    aktualniPrvek = aktualniPrvek.LevySyn;
                else if (aktualniPrvek.PravySyn != null && klic.CompareTo(aktualniPrvek.Klic) > 0)
                    aktualniPrvek = aktualniPrvek.PravySyn;
                else naslednikNalezen = true;
            }
        }

        /// <summary>
        /// Detaches a non-root leaf by clearing whichever of its father's child slots refers to it
        /// by identity.
        /// </summary>
        private void OdeberList(PrvekBVS list)
        {
            if (ReferenceEquals(list, list.Otec.LevySyn))
            {
                list.Otec.LevySyn = null;
            }
            else
            {
                list.Otec.PravySyn = null;
            }
        }

        /// <summary>
        /// Used when the root has exactly one child: that child becomes the root and its father
        /// link is cleared.
        /// </summary>
        private void OdeberKoren(PrvekBVS staryKoren)
        {
            if (staryKoren.LevySyn != null)
            {
                koren = koren.LevySyn;
                koren.Otec = null;
            }
            else
            {
                koren = koren.PravySyn;
                koren.Otec = null;
            }

        }
        /// <summary>
        /// Returns the largest key in the left subtree, found by going left once and then right
        /// until no right child remains. With no left child, it returns the node itself.
        /// </summary>
        private PrvekBVS NajdiNejblizsiNizsiHodnotuKlice(PrvekBVS prvek)
        {
            PrvekBVS aktualni = prvek;
            bool naslednikNalezen = false;
            if (aktualni.LevySyn != null)
            {
                aktualni = aktualni.LevySyn;
                while (!naslednikNalezen)
                {
                    if (aktualni.PravySyn != null)
                    {
                        aktualni = aktualni.PravySyn;
                    }
                    else naslednikNalezen = true;
                }
            }
            return aktualni;
        }

        /// <summary>
        /// Mirror image: the smallest key in the right subtree, or the node itself when there is no
        /// right child.
        /// </summary>
        private PrvekBVS NajdiNejblizsiVyssiHodnotuKlice(PrvekBVS prvek)
        {
            PrvekBVS aktualni = prvek;
            bool naslednikNalezen = false;
            if (aktualni.PravySyn != null)
            {
                aktualni = aktualni.PravySyn;
                while (!naslednikNalezen)
                {
                    if (aktualni.LevySyn != null)
                    {
                        aktualni = aktualni.LevySyn;
                    }
                    else naslednikNalezen = true;
                }
            }
            return aktualni;
        }
        /// <summary>
        /// Splices out a node that has a father and at most one child. Its left child, if present,
        /// otherwise its right child, takes its slot in the father, and that child's Otec is
        /// updated.
        /// </summary>
        private void PrepojSynaKOtci(PrvekBVS prvek)
        {
            if (prvek.LevySyn != null)
            {
                if (ReferenceEquals(prvek.Otec.LevySyn, prvek))
                {
                    prvek.Otec.LevySyn = prvek.LevySyn;
                    prvek.LevySyn.Otec = prvek.Otec;
                }
                else
                {
                    prvek.Otec.PravySyn = prvek.LevySyn;
                    prvek.LevySyn.Otec = prvek.Otec;
                }
            }
            else
            {
                if (ReferenceEquals(prvek.Otec.LevySyn, prvek))
                {
                    prvek.Otec.LevySyn = prvek.PravySyn;
                    prvek.PravySyn.Otec = prvek.Otec;
                }
                else
                {
                    prvek.Otec.PravySyn = prvek.PravySyn;
                    prvek.PravySyn.Otec = prvek.Otec;
                }
            }
        }
        /// <summary>
        /// Swaps only the payload and key, leaving all links in place, so the tree shape does not
        /// change.
        /// </summary>
        private void VymenDataKlic(PrvekBVS prvek1, PrvekBVS prvek2)
        {
            TData hlpData = prvek1.Data;
            TKlic hlpKlic = prvek1.Klic;
            prvek1.Data = prvek2.Data;
            prvek1.Klic = prvek2.Klic;
            prvek2.Data = hlpData;
            prvek2.Klic = hlpKlic;
        }
        /// <summary>
        /// Vloží do BVSu data z parametru s daným vyhledávacím klíčem.
        /// </summary>
        /// <param name="data"> Data pro vložení do BVSu.</param>
        /// <param name="klic"> Klíč daného prvku, podle kterého se ve stromu řadí.</param>
        public void VlozPrvek(TData data, TKlic klic)
        {
            if (JePrazdny)
            {
                koren = new PrvekBVS(data, klic);
                mohutnost++;
            }
            else
            {
                PrvekBVS rodic = null;
                // The descent returns the would-be parent, or the node that already holds the key.
                Traverzuj(klic, out rodic);
                // Duplicate keys are rejected with an ArgumentException and the tree stays
                // unchanged.
                if (rodic.Klic.CompareTo(klic) == 0) throw new ArgumentException("Prvek s daným klíčem ve stromě již existuje.", "klic");
                if (klic.CompareTo(rodic.Klic) < 0)
                {
                    rodic.LevySyn = new PrvekBVS(data, klic);
                    rodic.LevySyn.Otec = rodic;
                    mohutnost++;
                    return;
                }
                if (klic.CompareTo(rodic.Klic) > 0)
                {
                    rodic.PravySyn = new PrvekBVS(data, klic);
                    rodic.PravySyn.Otec = rodic;
                    mohutnost++;
                }
            }
        }

        /// <summary>
        /// Najde prvek v BVS s daným vyhledávacím klíčem a vrátí data v něm obsažená. Pokud prvek s daným klíčem neexistuje, vrátí výchozí hodnotu.
        /// </summary>
        /// <param name="klic"> Klíč daného prvku, podle kterého se ve stromě hledá.</param>
        /// <returns> Data požadovaného prvku.</returns>
        public TData NajdiData(TKlic klic)
        {
            IPrvekTabulky<TData, TKlic> prvek = NajdiPrvek(klic);
            if (prvek != null)
            {
                return prvek.Data;
            }
            return default;
        }

        /// <summary>
        /// Najde prvek v BVS s daným vyhledávacím klíčem a vrátí odkaz na něj. Pokud prvek s daným klíčem neexistuje, vrátí null.
        /// </summary>
        /// <param name="klic"> Klíč daného prvku, podle kterého se ve stromě hledá.</param>
        /// <returns> Odkaz na požadovaný prvek.</returns>
        public IPrvekTabulky<TData, TKlic> NajdiPrvek(TKlic klic)
        {
            if (JePrazdny) return null;

            PrvekBVS prvek = null;
            Traverzuj(klic, out prvek);
            // An exact match at the node where the descent ended is returned. Otherwise, that
            // node's children are compared too, and null means the key is absent.
            if (prvek.Klic.CompareTo(klic) == 0) return prvek;
            if (prvek.LevySyn != null)
            {
                if (prvek.LevySyn.Klic.CompareTo(klic) == 0)
                {
                    prvek = prvek.LevySyn;
                    return prvek;
                }
            }
            if (prvek.PravySyn != null)
            {
                if (prvek.PravySyn.Klic.CompareTo(klic) == 0)
                {
                    prvek = prvek.PravySyn;
                    return prvek;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the removed node's data, or default when the tree is empty or the key is
        /// missing, so a default return is ambiguous when default values are stored.
        /// </summary>
        public TData OdstranPrvek(TKlic klic)
        {
            if (JePrazdny) return default;
            PrvekBVS prvek = NajdiPrvek(klic) as PrvekBVS;
            if (prvek == null || prvek.Klic.CompareTo(klic) != 0) return default;
            // A root without children is the only node, so a match can only be the root itself and
            // the tree becomes empty.
            if (koren.LevySyn == null && koren.PravySyn == null)
            {
                TData dataKorenu = prvek.Data;
                prvek = null;
                koren = null;
                mohutnost--;
                return dataKorenu;
            }
            if (prvek.JeListem)
            {
                OdeberList(prvek);
                mohutnost--;
                TData staraData = prvek.Data;
                prvek = koren;
                return staraData;
            }
            // Exactly one child: the node is spliced out via its father, or, when it is the root,
            // the child becomes the new root.
            if ((prvek.LevySyn != null || prvek.PravySyn != null) && (prvek.LevySyn == null || prvek.PravySyn == null))
            {
                if (prvek.Otec != null)
                {
                    PrepojSynaKOtci(prvek);
                    mohutnost--;
                    TData staraData = prvek.Data;
                    prvek = koren;
                    return staraData;
                }
                else
                {
                    TData staryKorenData = koren.Data;
                    OdeberKoren(prvek);
                    mohutnost--;
                    return staryKorenData;
                }
            }


            // Two children: the predecessor or successor takes this node's key and data, and the
            // replacement node, which has at most one child, is removed instead. Example: root 50
            // with left 30 whose right child is 40; the predecessor is 40, the root becomes 40,
            // and the leaf now holds 50 and is detached.
            PrvekBVS list = null;
            if (nejblizsiNizsiHodnota)
            {
                list = NajdiNejblizsiNizsiHodnotuKlice(prvek);
                nejblizsiNizsiHodnota = false;
            }
            else
            {
                list = NajdiNejblizsiVyssiHodnotuKlice(prvek);
                nejblizsiNizsiHodnota = true;
            }
            if (!ReferenceEquals(prvek, list))
            {
                VymenDataKlic(list, prvek);
            }
            // After the swap, list holds the removed key and data, which is why its Data is the
            // value returned.
            if (list.JeListem)
            {
                TData data = list.Data;
                OdeberList(list);
                mohutnost--;
                prvek = koren;
                return data;
            }
            else
            {
                TData data = list.Data;
                PrepojSynaKOtci(list);
                mohutnost--;
                prvek = koren;
                return data;
            }
        }



        /// <summary>
        /// Metoda enumerátoru je zodpovědná za iteraci skrze všechny prvky v BVS.
        /// </summary>
        /// <returns> Enumerátor.</returns>
        public IEnumerator<IPrvekTabulky<TData, TKlic>> GetEnumerator()
        {
            // Runs lazily through yield: the stack iterator is built on the first MoveNext and
            // visits the nodes in ascending key order.
            PrvekBVS aktualni = null;
            IteratorInOrderBVS iterator = new IteratorInOrderBVS(koren);
            while (iterator.Dalsi(out aktualni))
            {
                yield return aktualni;
            }
        }

        /// <summary>
        /// Metoda enumerátoru je zodpovědná za iteraci skrze všechny prvky v BVS.
        /// </summary>
        /// <returns> Enumerátor.</returns>
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
