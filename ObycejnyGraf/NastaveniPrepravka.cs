using System;

using System.Drawing;


namespace ObycejnyGraf
{
    /// <summary>
    /// Slouzi jako kontejner pro globalni a vetsi mnuztzvi nastaveni jednotlivych vrcholu a hran v teto prepravce
    /// </summary>
    [Serializable()]
    public sealed class NastaveniPrepravka
    {
        /// <summary>
        /// The object is immutable after construction. Every value is set only in the constructor
        /// and exposed through getters, so one instance can be shared as the default look of
        /// vertices and edges without being changed by them.
        /// </summary>
        Color barvaPozadi;

        /// <summary>
        /// Vraci barvu pozadi.
        /// </summary>
        public Color BarvaPozadi
        {
            get { return barvaPozadi; }
        }


        Color barvaOsy;


        /// <summary>
        /// Vraci barvu osy.
        /// </summary>
        public Color BarvaOsy
        {
            get { return barvaOsy; }
        }

        Color vnejsiBarvaVrcholu;


        /// <summary>
        /// Vraci originalni vnejsi barvu vrcholu.
        /// </summary>
        public Color VnejsiBarvaVrcholu
        {
            get { return vnejsiBarvaVrcholu; }
        }

        Color vnitrniBarvaVrcholu;

        /// <summary>
        /// Vraci originalni vnitrni barvu vrcholu.
        /// </summary>
        public Color VnitrniBarvaVrcholu
        {
            get { return vnitrniBarvaVrcholu; }
        }

        Color barvaHrany;

        /// <summary>
        /// Vraci originalni barvu hrany.
        /// </summary>
        public Color BarvaHrany
        {
            get { return barvaHrany; }
        }

        Color barvaTextuVrcholu;

        /// <summary>
        /// Vraci originalni barvu textu vrcholu.
        /// </summary>
        public Color BarvaTextuVrcholu
        {
            get { return barvaTextuVrcholu; }
        }

        Color barvaTextuHrany;

        /// <summary>
        /// Vraci originalni barvu textu hrany.
        /// </summary>
        public Color BarvaTextuHrany
        {
            get { return barvaTextuHrany; }
        }

        /// <summary>
        /// The colour used for the active element, i.e. a vertex with JeAktivni set. It is stored
        /// separately from the default vertex colours, so they can be restored after deactivation.
        /// </summary>
        Color barvaAktivnihoPrvku;

        /// <summary>
        /// Vraci barvu aktivniho prvku.
        /// </summary>
        public Color BarvaAktivnihoPrvku
        {
            get { return barvaAktivnihoPrvku; }
        }


        /// <summary>
        /// This is the default for GVrchol.Velikost, the outer circle size. It is not validated, so
        /// zero or negative values pass through unchanged.
        /// </summary>
        int velikostVrcholu;

        /// <summary>
        /// Vraci originalni velikost obrazku daneho vrcholu.
        /// </summary>
        public int VelikostVrcholu
        {
            get { return velikostVrcholu; }
        }


        /// <summary>
        /// The Font objects are stored as given. Every vertex or edge that takes this default
        /// shares the same instance.
        /// </summary>
        Font fontVrcholu;
        /// <summary>
        /// Vraci originalni Font vrcholu.
        /// </summary>
        public Font FontVrcholu
        {
            get { return fontVrcholu; }
        }

        bool zobrazitTextVrcholu;

        /// <summary>
        /// Vraci originalni zobrazit text vrcholu.
        /// </summary>
        public bool ZobrazitTextVrcholu
        {
            get { return zobrazitTextVrcholu; }
        }

        int tloustkaHrany;

        /// <summary>
        /// Vraci originalni tloustku hrany.
        /// </summary>
        public int TloustkaHrany
        {
            get { return tloustkaHrany; }
        }

        /// <summary>
        /// This is the default weight assigned to a new edge.
        /// </summary>
        double ohodnoceniHrany;

        /// <summary>
        /// Vraci originalni ohodnoceni hrany.
        /// </summary>
        public double OhodnoceniHrany
        {
            get { return ohodnoceniHrany; }
        }

        Font fontHrany;

        /// <summary>
        /// Vraci originalni font hrany.
        /// </summary>
        public Font FontHrany
        {
            get { return fontHrany; }
        }

        bool zobrazitTextHrany;

        /// <summary>
        /// Vraci originalni zobrazit text hrany.
        /// </summary>
        public bool ZobrazitTextHrany
        {
            get { return zobrazitTextHrany; }
        }


        /// <summary>
        /// Konstruktor.
        /// </summary>
        public NastaveniPrepravka(Color barvaPozadi, Color barvaOsy, Color vnejsiBarvaVrcholu, Color vnitrniBarvaVrcholu, Color barvaHrany,Color barvaTextuVrcholu, Color barvaTextuHrany, Color barvaAktivnihoPrvku, int velikostVrcholu, Font fontVrcholu, bool zobrazitTextVrcholu, int tloustkaHrany, double ohodnoceniHrany, Font fontHrany, bool zobrazitTextHrany)
        {
            // The assignment order differs from the parameter order, but each field is mapped by
            // name. Callers must keep to the parameter list, which has four vertex colours
            // followed by edge and active colours.
            this.barvaPozadi = barvaPozadi;
            this.barvaOsy = barvaOsy;
            this.vnejsiBarvaVrcholu = vnejsiBarvaVrcholu;
            this.vnitrniBarvaVrcholu = vnitrniBarvaVrcholu;
            this.barvaAktivnihoPrvku = barvaAktivnihoPrvku;
            this.barvaHrany = barvaHrany;
            this.barvaTextuVrcholu = barvaTextuVrcholu;
            this.barvaTextuHrany = barvaTextuHrany;

            this.velikostVrcholu = velikostVrcholu;
            // A null font is accepted here without a check and is passed on to whatever draws the
            // vertices.
            this.fontVrcholu = fontVrcholu;
            this.zobrazitTextVrcholu = zobrazitTextVrcholu;

            this.ohodnoceniHrany = ohodnoceniHrany;
            this.tloustkaHrany = tloustkaHrany;
            this.fontHrany = fontHrany;
            this.zobrazitTextHrany = zobrazitTextHrany;
            
        }
    }
}
