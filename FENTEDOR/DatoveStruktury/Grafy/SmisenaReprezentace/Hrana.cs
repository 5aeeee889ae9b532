using System;

namespace FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace
{
    /// <summary>
    /// Třída, reprezentující pojem hrana ve smíšené reprezentaci grafu.
    /// Všechny tyto třídy dědí z rozhraní FENTEDOR.DatoveStruktury.Grafy.IPrvekGrafu,
    /// které přináší základní informace o grafických prvcích 
    /// (Vrchol, Hrana) a možnost uložení libovolného objektu v 
    /// uživatelské informaci Tag.
    /// </summary>
    /// <typeparam name="TKlicHrany">Typu klíče hrany</typeparam>
    /// <typeparam name="TKlicVrcholu"> Typ klíče vrcholu, který se použije pro real-
    /// izaci obousměrných vazeb mezi  vrcholy a hranou.</typeparam>
    /// <typeparam name="TOhodnoceniHrany">Ohodnocení hrany daného typu.</typeparam>
    [Serializable()]
    public class Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> : IPrvekGrafu
        where TKlicHrany : IComparable<TKlicHrany>
        where TKlicVrcholu : IComparable<TKlicVrcholu>
    {
        #region Global Members

        #region Fields

        private Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> incidencniVrchol1;

        private Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> incidencniVrchol2;

        /// <summary>
        /// Each edge carries one next pointer per endpoint: SousedIV1 continues the chain of
        /// IncidencniVrchol1 and SousedIV2 that of IncidencniVrchol2. A vertex's neighbour list is
        /// thus threaded through the edges themselves, without separate nodes.
        /// </summary>
        private Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> sousedIV1;

        private Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> sousedIV2;

        private TOhodnoceniHrany ohodnoceni;

        private object tag;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The endpoints are fixed here; their setters are private, so an edge cannot be moved to
        /// other vertices later.
        /// </summary>
        public Hrana(Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> iv1, Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> iv2)
        {
            IncidencniVrchol1 = iv1;
            IncidencniVrchol2 = iv2;
        }

        #endregion Constructors

        #region Properties

        public virtual Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> IncidencniVrchol1
        {
            get
            {
                return incidencniVrchol1;
            }

            private set
            {
                incidencniVrchol1 = value;
            }
        }

        public virtual Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> IncidencniVrchol2
        {
            get
            {
                return incidencniVrchol2;
            }
            private set
            {
                incidencniVrchol2 = value;
            }
        }

        /// <summary>
        /// Ukazatel na dalsiho souseda vrcholu IncidencniVrchol1, ktery je incidentni s touto hranou.
        /// Graficky je interpretovano jako strana hrany, ktera je mezi hranou a pocatkem (IncidencniVrchol1)
        /// tohoto souseda.
        /// </summary>
        internal Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> SousedIV1
        {
            get
            {
                return sousedIV1;
            }

            private set
            {
                sousedIV1 = value;
            }
        }

        internal Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> SousedIV2
        {
            get
            {
                return sousedIV2;
            }

            private set
            {
                sousedIV2 = value;
            }
        }

        public virtual TOhodnoceniHrany Ohodnoceni
        {
            get
            {
                return ohodnoceni;
            }
            set
            {
                ohodnoceni = value;
            }
        }

        public virtual object Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Sets the next pointer in the chain of sender. Sender is matched by reference, and any
        /// sender that is not IncidencniVrchol1 is treated as IncidencniVrchol2.
        /// </summary>
        internal void VlozSouseda(Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> sender, Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> hrana)
        {
            if (object.ReferenceEquals(sender, IncidencniVrchol1))
            {
                SousedIV1 = hrana;
            }
            else
            {
                SousedIV2 = hrana;
            }
        }

        /// <summary>
        /// Same endpoint rule as VlozSouseda: any vertex other than IncidencniVrchol1 reads
        /// SousedIV2.
        /// </summary>
        internal Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> DejSouseda(Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> sender)
        {
            if (object.ReferenceEquals(sender, IncidencniVrchol1))
                return SousedIV1;
            else
                return SousedIV2;
        }
        #endregion Methods

        #endregion Global Members
    }
}
