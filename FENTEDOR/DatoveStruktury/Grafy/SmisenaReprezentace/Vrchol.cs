using System;

namespace FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace
{
    /// <summary>
    /// Třída, reprezentující pojem vrchol ve smíšené reprezentaci grafu.
    /// Všechny tyto třídy dědí z rozhraní FENTEDOR.DatoveStruktury.Grafy.IPrvekGrafu,
    /// které přináší základní informace o grafických prvcích 
    /// (Vrchol, Hrana) a možnost uložení libovolného objektu v 
    /// uživatelské informaci Tag.
    /// </summary>
    /// <typeparam name="TKlicVrcholu">Typ klíče, který je jednoznačně určen pro každý vrchol.</typeparam>
    /// <typeparam name="TKlicHrany">Typ klíče, který je jednoznačně určen pro každou hranu.</typeparam>
    /// <typeparam name="TOhodnoceniHrany">Odhodnocení hrany určitého typu.</typeparam>
    [Serializable()]
    public class Vrchol<TKlicVrcholu, TKlicHrany, TOhodnoceniHrany> : IPrvekGrafu
        where TKlicVrcholu : IComparable<TKlicVrcholu>
        where TKlicHrany : IComparable<TKlicHrany>
    {

        #region Properties

        public virtual object Tag { get; set; }

        public int Stupen
        {
            get { return stupen; }
        }

        public FENTEDOR.DatoveStruktury.LinearniMnoziny.AdsObousmernySeznam<Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany>> SeznamSousedu
        {
            get { return GetSeznamSousedu(); }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Rebuilds the cached list from the edge chain only after a neighbour change has cleared
        /// synchronizovany; otherwise the same list instance is returned. Edits to that list do not
        /// reach the chain. Example: with chain A→B, appending C gives a new list A, B, C on the
        /// next read.
        /// </summary>
        private FENTEDOR.DatoveStruktury.LinearniMnoziny.AdsObousmernySeznam<Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany>> GetSeznamSousedu()
        {
            if (!synchronizovany)
            {
                seznam = new FENTEDOR.DatoveStruktury.LinearniMnoziny.AdsObousmernySeznam<Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany>>();
                Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> aktualniSoused = pocatecniSoused;
                while (aktualniSoused != null)
                {
                    seznam.VlozPosledni(aktualniSoused);
                    aktualniSoused = aktualniSoused.DejSouseda(this);
                }
                synchronizovany = true;
                return seznam;
            }
            else
            {
                return seznam;
            }
        }

        /// <summary>
        /// Appends at the tail in constant time via posledniSoused; the degree goes up by one per
        /// call.
        /// </summary>
        internal void VlozSouseda(Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> hrana)
        {
            stupen++;
            synchronizovany = false;
            if (pocatecniSoused == null)
            {
                pocatecniSoused = hrana;
                posledniSoused = pocatecniSoused;
            }
            else
            {
                posledniSoused.VlozSouseda(this, hrana);
                posledniSoused = hrana;
            }
        }

        /// <summary>
        /// Expects the edge to be in this vertex's chain. Removing the head advances the head;
        /// elsewhere the predecessor is relinked to the successor.
        /// </summary>
        internal void OdeberSouseda(Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> hrana)
        {
            stupen--;
            synchronizovany = false;
            Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> hranaBuffer = null;
            Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> prevHrana;
            if (object.ReferenceEquals(pocatecniSoused, hrana))
            {
                hranaBuffer = pocatecniSoused.DejSouseda(this);
                if (hranaBuffer != null)
                {
                    pocatecniSoused = hranaBuffer;
                }
                else
                {
                    pocatecniSoused = null;
                    posledniSoused = null;
                }
            }
            else
            {
                prevHrana = pocatecniSoused;
                hranaBuffer = prevHrana.DejSouseda(this);
                while (hranaBuffer != null)
                {
                    if (object.ReferenceEquals(hrana, hranaBuffer))
                    {
                        // Example: removing C from A→B→C makes B the tail with no next edge;
                        // removing B instead links A straight to C.
                        if (object.ReferenceEquals(hranaBuffer, posledniSoused))
                        {
                            posledniSoused = prevHrana;
                            prevHrana.VlozSouseda(this, null);
                        }
                        else
                        {
                            hranaBuffer = hranaBuffer.DejSouseda(this);
                            prevHrana.VlozSouseda(this, hranaBuffer);
                        }
                        break;
                    }
                    prevHrana = hranaBuffer;
                    hranaBuffer = hranaBuffer.DejSouseda(this);
                }
            }
        }

        #endregion Methods

        #region Global Members

        #region Fields

        /// <summary>
        /// Ukazatel na prvni hranu, ktera je incidentni s timto vrcholem.
        /// Je-li NULL, pak vrchol nema zadneho souseda.
        /// </summary>
        private Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> pocatecniSoused = null;

        /// <summary>
        /// Ukazatel na posledni hranu, ktera je incidentni s timto vrcholem.
        /// Je-li NULL, pak vrchol nema zadneho souseda.
        /// </summary>
        private Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany> posledniSoused = null;

        private int stupen = 0;

        /// <summary>
        /// Starts true because the initial empty list already matches the empty chain.
        /// </summary>
        private bool synchronizovany = true;

        private FENTEDOR.DatoveStruktury.LinearniMnoziny.AdsObousmernySeznam<Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany>> seznam = new FENTEDOR.DatoveStruktury.LinearniMnoziny.AdsObousmernySeznam<Hrana<TKlicHrany, TKlicVrcholu, TOhodnoceniHrany>>();

        #endregion Fields

        #endregion Global Members
    }
}
