/*
 * A generic doubly linked list that keeps a movable cursor to one element besides its head and
 * tail. Inserts go at either end or beside the cursor, removals come from either end, the cursor
 * or beside it, and the Zpristupni methods move the cursor and return what they reach. Calls that
 * cannot act, on an empty list or at an end, return default(T) instead of throwing. Enumeration
 * runs head to tail without moving the cursor.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace FENTEDOR.DatoveStruktury.LinearniMnoziny
{
    [Serializable]
    public class AdsObousmernySeznam<T> : IEnumerable<T>
    {
        /// <summary>
        /// Head, tail and cursor are all null together when the list is empty. Inserting moves the
        /// cursor only when the list was empty.
        /// </summary>
        private PrvekObousmerehoSeznamu prvni, posledni, aktualni;
        
        public bool JePrazdny
        {
            // Emptiness is judged by the head alone, so removing the last element must null the
            // head.
            get { return prvni == null; }
        }

        public void VlozPrvni(T data)
        {
            // The first element becomes head, tail and cursor at once. Later front inserts leave
            // the cursor where it is.
            if (JePrazdny)
            {
                prvni = new PrvekObousmerehoSeznamu(data);
                aktualni = prvni;
                posledni = aktualni;
            }
            else
            {
                PrvekObousmerehoSeznamu p = new PrvekObousmerehoSeznamu(data);
                prvni.Predchudce = p;
                p.Naslednik = prvni;
                prvni = p;
            }
        }

        public void VlozPosledni(T data)
        {
            // For an empty list this delegates, which is what sets the cursor; the non-empty
            // branch never touches it.
            if(JePrazdny) VlozPrvni(data);
            else
            {
                PrvekObousmerehoSeznamu p = new PrvekObousmerehoSeznamu(data);
                posledni.Naslednik = p;
                p.Predchudce = posledni;
                posledni = p;
            }
        }

        public void VlozNaslednika(T data)
        {
            if(!JePrazdny)
            {
                // At the tail, appending also moves the tail reference. With A,B and the cursor on
                // B, inserting C gives A,B,C with the cursor still on B.
                if (aktualni == posledni) VlozPosledni(data);
                else
                {
                    PrvekObousmerehoSeznamu p1, p2;
                    p1 = aktualni.Naslednik;
                    p2 = new PrvekObousmerehoSeznamu(data);
                    // Both neighbours are relinked to the new node, and the cursor stays put.
                    p2.Naslednik = p1;
                    p1.Predchudce = p2;
                    p2.Predchudce = aktualni;
                    aktualni.Naslednik = p2;
                }
            }
            else VlozPrvni(data);
        }

        public void VlozPredchudce(T data)
        {
            // When the cursor is on the head, the new node must become the head.
            if (JePrazdny || aktualni == prvni) VlozPrvni(data);
            else
            {
                PrvekObousmerehoSeznamu p1, p2;
                p1 = aktualni.Predchudce;
                p2 = new PrvekObousmerehoSeznamu(data);
                p2.Predchudce = p1;
                p1.Naslednik = p2;
                p2.Naslednik = aktualni;
                aktualni.Predchudce = p2;
            }
        }

        public T OdeberPrvni()
        {
            if (JePrazdny) return default(T);
            else
            {
                PrvekObousmerehoSeznamu p = prvni;
                // A cursor on the head follows to the next element, so it never refers to a
                // removed node.
                if (aktualni == prvni)
                {
                    // This holds only in a one-element list. The successor is null, so head, tail
                    // and cursor all become null.
                    if (aktualni == posledni) posledni = posledni.Naslednik;
                    aktualni = prvni.Naslednik;
                    prvni = aktualni;
                }
                else prvni = prvni.Naslednik;
                // The new head drops its back-link to the removed node.
                if(prvni != null) prvni.Predchudce = null;
                return p.data;
            }
        }

        public T OdeberPosledni()
        {
            if (JePrazdny) return default(T);
            else
            {
                PrvekObousmerehoSeznamu p=posledni;
                // This mirrors OdeberPrvni: a cursor on the tail falls back to the predecessor.
                if (aktualni == posledni)
                {
                    if (aktualni == prvni) prvni = prvni.Predchudce;
                    aktualni = posledni.Predchudce;
                    posledni = aktualni;
                }
                else posledni = posledni.Predchudce;
                if (posledni != null) posledni.Naslednik = null;
                return p.data;
            }
        }

        public T OdeberAktualni()
        {
            if (JePrazdny) return default(T);
            else
            {
                // End removals reuse the end methods, so the cursor moves forward after losing the
                // head but backward after losing the tail.
                if (aktualni == prvni) return OdeberPrvni();
                else
                {
                    if (aktualni == posledni) return OdeberPosledni();
                    else
                    {
                        PrvekObousmerehoSeznamu p1, p2;
                        T data1;
                        p1 = aktualni.Predchudce;
                        p2 = aktualni.Naslednik;
                        data1 = aktualni.data;
                        // With A,B,C and the cursor on B, this returns B, leaves A,C and puts the
                        // cursor on C.
                        aktualni = p2;
                        p2.Predchudce = p1;
                        p1.Naslednik = p2;
                        return data1;
                    }
                }
            }
        }

        public T OdeberNaslednika()
        {
            // A null cursor means an empty list. A cursor on the tail also yields default(T).
            if (aktualni == null) return default(T);
            else
            {
                if (aktualni.Naslednik == null) return default(T);
                else
                {
                    PrvekObousmerehoSeznamu p;
                    T data1;
                    p = aktualni.Naslednik;
                    // Removing the tail makes the cursor element the new tail.
                    if (p == posledni) posledni = aktualni;
                    data1 = p.data;
                    p = p.Naslednik;
                    if (p != null) p.Predchudce = aktualni;
                    aktualni.Naslednik = p;
                    return data1;
                }
            }
        }

        public T OdeberPredchudce()
        {
            if (aktualni == null) return default(T);
            else
            {
                if (aktualni.Predchudce == null) return default(T);
                else
                {
                    PrvekObousmerehoSeznamu p;
                    T data1;
                    p = aktualni.Predchudce;
                    // Removing the head makes the cursor element the new head.
                    if (p == prvni) prvni = aktualni;
                    data1 = p.data;
                    p = p.Predchudce;
                    if (p != null) p.Naslednik = aktualni;
                    aktualni.Predchudce = p;
                    return data1;
                }
            }
        }

        public T ZpristupniPrvni()
        {
            if (JePrazdny) return default(T);
            else
            {
                // The cursor moves here before the data is returned, so later cursor-relative
                // calls start from the head; ZpristupniPosledni does the same with the tail.
                aktualni = prvni;
                return prvni.data;
            }
        }

        public T ZpristupniPosledni()
        {
            if (JePrazdny) return default(T);
            else
            {
                aktualni = posledni;
                return posledni.data;
            }
        }

        public T ZpristupniAktualni()
        {
            if (JePrazdny) return default(T);
            else return aktualni.data;
        }


        public T ZpristupniPredchudce()
        {
            if (JePrazdny) return default(T);
            else
            {
                // At the head the cursor does not move and default(T) is returned.
                if (aktualni.Predchudce == null) return default(T);
                else
                {
                    aktualni = aktualni.Predchudce;
                    return aktualni.data;
                }
            }
        }

        public T ZpristupniNaslednika()
        {
            if (JePrazdny) return default(T);
            else
            {
                if (aktualni.Naslednik == null) return default(T);
                else
                {
                    aktualni = aktualni.Naslednik;
                    return aktualni.data;
                }
            }
        }

        /// <summary>
        /// Starts with one element that is head, tail and cursor.
        /// </summary>
        public AdsObousmernySeznam(T data)
        {
            VlozPrvni(data);
        }
        public AdsObousmernySeznam() {}

        /// <summary>
        /// A node holds one value and its two neighbour links. Because it is private, only the list
        /// relinks nodes.
        /// </summary>
        [Serializable]
        private class PrvekObousmerehoSeznamu
        {
            private PrvekObousmerehoSeznamu predchudce, naslednik;
            private T data2;

            public PrvekObousmerehoSeznamu Predchudce
            {
                get { return predchudce; }
                set { predchudce = value; }
            }

            public PrvekObousmerehoSeznamu Naslednik
            {
                get { return naslednik; }
                set { naslednik = value; }
            }

            public T data
            {
                get { return data2; }
                set { data2 = value; }
            }

            internal PrvekObousmerehoSeznamu(T data)
            {
                this.data = data;
                this.Predchudce = null;
                this.Naslednik = null;
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            // This local shadows the cursor field, so a foreach leaves the list's cursor
            // unchanged.
            PrvekObousmerehoSeznamu aktualni;
            if (!JePrazdny)
            {
                aktualni = prvni;
                while (aktualni != null)
                {
                    yield return aktualni.data;
                    aktualni = aktualni.Naslednik;
                }
            }
        }

        /// <summary>
        /// This non-generic form is required by IEnumerable and forwards to the generic iterator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
