/*
 * Core of the mixed graph representation. Vertices live in a binary search tree keyed by vertex
 * key, and edges live in a list-based table keyed by edge key. Both counts come straight from the
 * Mohutnost of those structures. The other partial files add edge handling and enumeration over
 * the same two fields.
 */
using System;
using System.Collections.Generic;

namespace FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace
{
    [Serializable()]
    public partial class AdsGrafSmisenaReprezentace<TVrchol, THrana, TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> :
    IEnumerable<TVrchol> where TVrchol : Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany>
        where THrana : Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany>
        where TKlicVrcholu : IComparable<TKlicVrcholu>
        where TKlicHrany : IComparable<TKlicHrany>
    {

        #region Global Members

        #region Fields

        /// <summary>
        /// Vertex store; VlozHranu looks up both incident vertex keys here before accepting an
        /// edge.
        /// </summary>
        protected FENTEDOR.DatoveStruktury.Tabulky.AdsBinarniVyhledavaciStrom<TVrchol, TKlicVrcholu> primarniDatovaStruktura =
            new FENTEDOR.DatoveStruktury.Tabulky.AdsBinarniVyhledavaciStrom<TVrchol, TKlicVrcholu>();

        protected FENTEDOR.DatoveStruktury.Tabulky.AdsTabulkaSeznam<THrana, TKlicHrany> sekundarniDatovaStruktura =
            new FENTEDOR.DatoveStruktury.Tabulky.AdsTabulkaSeznam<THrana, TKlicHrany>();

        #endregion Fields

        #region Properties

        public int PocetVrcholu
        {
            get
            {
                return primarniDatovaStruktura.Mohutnost;
            }
        }

        public int PocetHran
        {
            get
            {
                return sekundarniDatovaStruktura.Mohutnost;
            }
        }

        #endregion Properties

        #region Methods

        public virtual void VlozVrchol(TVrchol vrchol, TKlicVrcholu klic)
        {
            try
            {
                primarniDatovaStruktura.VlozPrvek(vrchol, klic);
            }
            catch (Exception)
            {
                // Any failure of the tree insert, whatever its cause, is reported as an
                // ArgumentException on klic saying the vertex already exists; the original
                // exception is not kept.
                throw new ArgumentException("Vrchol na daných souřadnicích již existuje", "klic");
            }
        }

        public virtual TVrchol NajdiVrchol(TKlicVrcholu klic)
        {
            return primarniDatovaStruktura.NajdiData(klic);
        }

        public virtual TVrchol OdstranVrchol(TKlicVrcholu klic)
        {
            // Removes the vertex from the tree only, so edges in the edge table and the neighbour
            // chains are left as they are.
            return primarniDatovaStruktura.OdstranPrvek(klic);
        }

        #endregion Methods

        #endregion Global Members
    }
}
