using System;
using System.Drawing;

namespace ObycejnyGraf
{
    /// <summary>
    /// Typ standardni hrany
    /// </summary>
    [Serializable()]
    public class GHrana : FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace.Hrana<double, double, double>
    {
        /// <summary>
        /// Slouzi ke generovani nazvu nove vytvorenych hran.
        /// </summary>
        private static int i = 0;

        /// <summary>
        /// Klic, ktery dostane dalsi nove vytvorena hrana.
        /// </summary>
        public static double ImplicitniKlic = 0;

        private string nazev;
        private double klic;
        private Color barva;
        private Color barvaTextu;
        private Font fontTextu;
        private int tloustka;
        private bool zobrazitText;

        /// <summary>
        /// Udava aktivitu/neaktivitu dane hrany.
        /// </summary>
        internal bool JeAktivni;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public GHrana(GVrchol iv1, GVrchol iv2, double ohodnoceni) : base(iv1, iv2)
        {
            nazev = "h" + i++;
            klic = ImplicitniKlic++;
            Ohodnoceni = ohodnoceni;
        }

        public new GVrchol IncidencniVrchol1
        {
            get { return (GVrchol)base.IncidencniVrchol1; }
        }

        public new GVrchol IncidencniVrchol2
        {
            get { return (GVrchol)base.IncidencniVrchol2; }
        }

        /// <summary>
        /// Udava klic dane hrany.
        /// </summary>
        public double Klic
        {
            get { return klic; }
        }

        /// <summary>
        /// Udava "jméno" hrany.
        /// </summary>
        public string Nazev
        {
            get { return nazev; }
            set { if (nazev != value) { nazev = value; Prekresli(); } }
        }

        public override double Ohodnoceni
        {
            get { return base.Ohodnoceni; }
            set { if (base.Ohodnoceni != value) { base.Ohodnoceni = value; Prekresli(); } }
        }

        public Color Barva
        {
            get { return barva; }
            set { if (barva != value) { barva = value; Prekresli(); } }
        }

        public Color BarvaTextu
        {
            get { return barvaTextu; }
            set { if (barvaTextu != value) { barvaTextu = value; Prekresli(); } }
        }

        public Font FontTextu
        {
            get { return fontTextu; }
            set { if (fontTextu != value) { fontTextu = value; Prekresli(); } }
        }

        public int Tloustka
        {
            get { return tloustka; }
            set { if (tloustka != value) { tloustka = value; Prekresli(); } }
        }

        public bool ZobrazitText
        {
            get { return zobrazitText; }
            set { if (zobrazitText != value) { zobrazitText = value; Prekresli(); } }
        }

        /// <summary>
        /// Vraci retezec udavajici "jmeno" dane hrany.
        /// </summary>
        public override string ToString()
        {
            return Nazev;
        }

        /// <summary>
        /// Hrana je prekreslena vlastnikem grafu svych vrcholu, pokud nejaky je.
        /// </summary>
        private void Prekresli()
        {
            if (IncidencniVrchol1.vlastnikVrcholu != null)
                IncidencniVrchol1.vlastnikVrcholu.Prekresli();
        }
    }
}
