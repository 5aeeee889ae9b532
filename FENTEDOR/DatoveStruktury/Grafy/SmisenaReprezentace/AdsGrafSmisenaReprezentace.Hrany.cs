/*
 * Edge operations of the mixed graph representation. Edges are stored in a list-based table keyed
 * by edge key, and each edge is also threaded into the neighbour chains of its two incident
 * vertices. VlozHranu and OdstranHranu keep the table and both chains in step.
 */
using System;
using System.Collections.Generic;
using FENTEDOR.DatoveStruktury.Tabulky;

namespace FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace
{
    public partial class AdsGrafSmisenaReprezentace<TVrchol, THrana, TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> :
        IEnumerable<TVrchol>
        where TVrchol : Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany>
        where THrana : Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany>
        where TKlicVrcholu : IComparable<TKlicVrcholu>
        where TKlicHrany : IComparable<TKlicHrany>
    {

        #region Global Members

        #region Properties

        /// <summary>
        /// Returns the internal edge table itself, so inserts or removals made through it skip the
        /// vertex chain and degree updates done by VlozHranu and OdstranHranu.
        /// </summary>
        public virtual AdsTabulkaSeznam<THrana, TKlicHrany> SeznamHran
        {
            get
            {
                return sekundarniDatovaStruktura;
            }
        }

        #endregion Properties

        #region Methods

        public virtual void VlozHranu(TKlicVrcholu iv1, TKlicVrcholu iv2, THrana hrana, TKlicHrany klic)
        {
            Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> blokIV1 =
                primarniDatovaStruktura.NajdiData(iv1);
            Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> blokIV2 =
                primarniDatovaStruktura.NajdiData(iv2);
            // The two keys only decide whether the insert goes ahead. The edge is then linked to
            // the vertex objects it already holds, and these are not compared with the keys.
            if (((blokIV1 != null) && (blokIV2 != null)))
            {
                // The table insert runs first, so if it throws, no vertex chain or degree has been
                // touched yet.
                sekundarniDatovaStruktura.VlozPrvek(hrana, klic);
                hrana.IncidencniVrchol1.VlozSouseda(hrana);
                hrana.IncidencniVrchol2.VlozSouseda(hrana);
            }
            else
            {
                throw new ArgumentException("Některý z incidenčních vrcholů hrany není součástí množiny vrcholů "
                    + " grafu.");
            }
        }

        public virtual THrana NajdiHranu(TKlicHrany klic)
        {
            return sekundarniDatovaStruktura.NajdiData(klic);
        }

        public virtual THrana OdstranHranu(TKlicHrany klic)
        {
            THrana hrana = sekundarniDatovaStruktura.OdeberPrvek(klic);
            // Null means no edge had this key, so nothing is unlinked and null is returned.
            if (hrana != null)
            {
                hrana.IncidencniVrchol1.OdeberSouseda(hrana);
                hrana.IncidencniVrchol2.OdeberSouseda(hrana);
            }

            return hrana;
        }

        #endregion Methods

        #endregion Global Members
    }
}
