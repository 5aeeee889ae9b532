/*
 * Lets the graph be enumerated as its vertices by walking the vertex search tree and yielding the
 * Data of each tree element; edges are not visited.
 */
using System;
using System.Collections.Generic;

namespace FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace
{
    public partial class AdsGrafSmisenaReprezentace<TVrchol, THrana, TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> :
    IEnumerable<TVrchol> where TVrchol : Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany>
        where THrana : Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany>
        where TKlicVrcholu : IComparable<TKlicVrcholu>
        where TKlicHrany : IComparable<TKlicHrany>
    {
        #region IEnumerable<TVrchol> Members

        public virtual IEnumerator<TVrchol> GetEnumerator()
        {
            // The tree is only walked as the caller advances, and in the tree's own enumeration
            // order.
            foreach (FENTEDOR.DatoveStruktury.Tabulky.IPrvekTabulky<TVrchol, TKlicVrcholu> prvek in primarniDatovaStruktura)
            {
                yield return prvek.Data;
            }
        }

        #endregion IEnumerable<TVrchol> Members

        #region IEnumerable Members

        /// <summary>
        /// Non-generic callers get the same generic iterator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion IEnumerable Members
    }
}
