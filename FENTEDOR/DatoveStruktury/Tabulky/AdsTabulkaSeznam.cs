using System;
using System.Collections;
using System.Collections.Generic;
namespace FENTEDOR.DatoveStruktury.Tabulky
{
    /// <summary>
    /// Tabulka symbolů implementována jednosměrně vázaným seznamem.
    /// </summary>
    /// <typeparam name="TData">Typ parametru data jednotlivých prvků tabulky.</typeparam>
    /// <typeparam name="TKlic">Typ parametru klíče jednotlivých prvků tabulky.</typeparam>
    [Serializable]
    public class AdsTabulkaSeznam<TData, TKlic> : IEnumerable<IPrvekTabulky<TData, TKlic>> where TKlic : IComparable<TKlic>
    {
        /// <summary>
        /// Prvek implementující jeden prvek tabulky.
        /// </summary>
        [Serializable]
        private class PrvekTabulky : IPrvekTabulky<TData, TKlic>
        {
            /// <summary>
            /// Referuje další prvek seznamu/tabulky.
            /// </summary>
            private PrvekTabulky naslednik;
            /// <summary>
            /// Odkaz na další prvek seznamu/tabulky.
            /// </summary>
            public PrvekTabulky Naslednik
            {
                get { return naslednik; }
                set { naslednik = value; }
            }
            /// <summary>
            /// Data právě tohoto prvku.
            /// </summary>
            private TData data;
            /// <summary>
            /// Data právě tohoto prvku.
            /// </summary>
            public TData Data
            {
                get { return data; }
                set { data = value; }
            }
            /// <summary>
            /// Klíč právě tohoto prvku
            /// </summary>
            private TKlic klic;
            /// <summary>
            /// Klíč právě tohoto prvku
            /// </summary>
            public TKlic Klic
            {
                get { return klic; }
                set { klic = value; }
            }
            /// <summary>
            /// Konstruktor prvku tabulky.
            /// </summary>
            /// <param name="data">Data.</param>
            /// <param name="klic">Klíč.</param>
            internal PrvekTabulky(TData data, TKlic klic)
            {
                Data = data;
                Klic = klic;
                Naslednik = null;
            }
        }
        /// <summary>
        /// Odkaz na první prvek seznamu.
        /// </summary>
        private PrvekTabulky prvni;
        /// <summary>
        /// Je seznam/tabulka prázdná?
        /// </summary>
        public bool JePrazdna
        {
            get { return (prvni == null); }
        }
        /// <summary>
        /// Počet prvků v seznamu/tabulce.
        /// </summary>
        private Int32 mohutnost = 0;
        /// <summary>
        /// Počet prvků v seznamu/tabulce.
        /// </summary>
        public Int32 Mohutnost
        {
            get { return mohutnost; }
        }
        /// <summary>
        /// Prázdný konstruktor.
        /// </summary>
        public AdsTabulkaSeznam() { }

        /// <summary>
        /// Konstruktor tabulky.
        /// </summary>
        /// <param name="data">Data prvního prvku.</param>
        /// <param name="klic">Klíč prvního prvku.</param>
        public AdsTabulkaSeznam(TData data, TKlic klic)
        {
            VlozPrvek(data, klic);
        }

        /// <summary>
        /// Vloží do tabulky/seznamu nový prvek na místo daného klíčem.
        /// </summary>
        /// <param name="data">Data nového prvku.</param>
        /// <param name="klic">Klíč nového prvku.</param>
        public void VlozPrvek(TData data, TKlic klic)
        {
            // Keys stay in ascending order from prvni; the walk below relies on it to stop at the
            // first key that is not smaller than the new one.
            PrvekTabulky vkladany = new PrvekTabulky(data, klic);
            PrvekTabulky aktualniPrvek = null, aktualniPrvekPredchudce = null;
            if (JePrazdna)
            {
                prvni = vkladany;
                mohutnost++;
                return;
            }
            aktualniPrvek = prvni;
            // Advance while the new key is greater; aktualniPrvekPredchudce trails one node behind
            // and ends up as the predecessor.
            while (vkladany.Klic.CompareTo(aktualniPrvek.Klic) > 0)
            {
                aktualniPrvekPredchudce = aktualniPrvek;
                aktualniPrvek = aktualniPrvek.Naslednik;
                // Ran off the end: the new key is the largest, so it is appended after the last
                // node.
                if (aktualniPrvek == null)
                {
                    aktualniPrvekPredchudce.Naslednik = vkladany;
                    mohutnost++;
                    return;
                }
            }
            // Keys are unique; a duplicate throws before any link is changed, so the table and
            // mohutnost stay untouched.
            if (vkladany.Klic.CompareTo(aktualniPrvek.Klic) == 0) throw new ArgumentException("Prvek s daným klíčem v tabulce již existuje.", "klic");
            // A null predecessor means the new key is smaller than the head, so it becomes the new
            // prvni.
            if (aktualniPrvekPredchudce != null)
                aktualniPrvekPredchudce.Naslednik = vkladany;
            else prvni = vkladany;
            // Linking after the predecessor assignment keeps the order intact; e.g. keys 1,5 with
            // insert 3 gives 1→3→5.
            vkladany.Naslednik = aktualniPrvek;
            mohutnost++;
        }

        /// <summary>
        /// Odebere z tabulky prvek s daným klíčem.
        /// </summary>
        /// <param name="klic">Klíč.</param>
        /// <returns>Data prvku.</returns>
        public TData OdeberPrvek(TKlic klic)
        {
            PrvekTabulky pom, prvek;
            TData result;
            // A missing key, like an empty table, returns default(TData), so a stored default
            // value cannot be told apart from "not found".
            if (JePrazdna) return default(TData);
            pom = prvni.Naslednik;
            prvek = prvni;
            // The head has no predecessor, so removing it only moves prvni.
            if (prvek.Klic.CompareTo(klic) == 0)
            {
                prvni = pom;
                mohutnost--;
                return prvek.Data;
            }
            while (pom != null)
            {
                if (pom.Klic.CompareTo(klic) == 0)
                {
                    result = pom.Data;
                    pom = pom.Naslednik;
                    // Bypass the found node by linking its predecessor straight to its successor.
                    prvek.Naslednik = pom;
                    mohutnost--;
                    return result;
                }
                // Keys are sorted, so once a larger key is met the requested one cannot follow.
                if (pom.Klic.CompareTo(klic) > 0) break;
                prvek = pom;
                pom = pom.Naslednik;
            }

            return default(TData);
        }

        /// <summary>
        /// Vyhledá prvek tabulky s daným klíčem a vrátí jeho data.
        /// </summary>
        /// <param name="klic">Klíč prvku, jehož data chceme najít.</param>
        /// <returns>Nalezená data prvku s daným klíčem.</returns>
        public TData NajdiData(TKlic klic)
        {
            // Returns default(TData) when the key is absent, the same as for a stored default
            // value.
            IPrvekTabulky<TData, TKlic> pom = NajdiPrvek(klic);
            if (pom != null)
                return pom.Data;
            else return default(TData);
        }

        /// <summary>
        /// Vyhledá prvek tabulky s daným klíčem.
        /// </summary>
        /// <param name="klic">Klíč prvku, který chceme najít.</param>
        /// <returns>Nalezený prvek s daným klíčem.</returns>
        public IPrvekTabulky<TData, TKlic> NajdiPrvek(TKlic klic)
        {
            if (JePrazdna) return null;
            PrvekTabulky tmp = prvni;
            while (tmp != null)
            {
                if (tmp.Klic.CompareTo(klic) == 0)
                    return tmp;
                tmp = tmp.Naslednik;
                // Stops early at the first larger key, since sorted order rules out a later match.
                if (tmp != null && tmp.Klic.CompareTo(klic) > 0) break;
            }
            return null;
        }

        #region SpecializovanyEnumerator
        /// <summary>
        /// Získá enumerátor.
        /// </summary>
        /// <returns>Enumerátor.</returns>
        public IEnumerator<IPrvekTabulky<TData, TKlic>> GetEnumerator()
        {
            // Yields the nodes themselves in ascending key order; Data can be changed through
            // them, but Klic and links are not reachable through the interface.
            if (JePrazdna) yield break;
            PrvekTabulky aktualni = prvni;
            while (aktualni != null)
            {
                // Changing the table while enumerating is not detected; a removed node's link is
                // left intact, so the walk continues from it.
                yield return aktualni;
                aktualni = aktualni.Naslednik;
            }
        }

        /// <summary>
        /// Získá enumerátor.
        /// </summary>
        /// <returns>Enumerátor.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
