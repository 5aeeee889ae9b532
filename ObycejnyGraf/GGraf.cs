using System;
using FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace;

namespace ObycejnyGraf
{
    /// <summary>
    /// Model obyčejného grafu komponenty: vrcholy podle klíče GVrchol.Klic, hrany podle GHrana.Klic
    /// </summary>
    [Serializable()]
    public class GGraf : AdsGrafSmisenaReprezentace<GVrchol, GHrana, double, double, double>
    {
        /// <summary>
        /// Vlastník grafu se neukládá; po načtení ho nastaví komponenta.
        /// </summary>
        [NonSerialized()]
        private IVlastnikGrafu vlastnik;

        /// <summary>
        /// Vlastník grafu, kterého graf žádá o překreslení
        /// </summary>
        public IVlastnikGrafu Vlastnik
        {
            get { return vlastnik; }
            set { vlastnik = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public GGraf(IVlastnikGrafu vlastnik)
        {
            this.vlastnik = vlastnik;
        }

        /// <summary>
        /// Vloží vrchol pod jeho klíčem a stane se jeho vlastníkem.
        /// </summary>
        public void VlozVrchol(GVrchol vrchol)
        {
            VlozVrchol(vrchol, vrchol.Klic);
            vrchol.vlastnikVrcholu = this;
            Prekresli();
        }

        /// <summary>
        /// Odstraní vrchol; vlastník vrcholu zůstává nastaven (GVrchol.Souradnice ho znovu vkládá).
        /// </summary>
        public override GVrchol OdstranVrchol(double klic)
        {
            GVrchol vrchol = base.OdstranVrchol(klic);
            Prekresli();
            return vrchol;
        }

        /// <summary>
        /// Vloží hranu mezi její incidenční vrcholy pod daným klíčem.
        /// </summary>
        public void VlozHranu(GHrana hrana, double klic)
        {
            VlozHranu(hrana.IncidencniVrchol1.Klic, hrana.IncidencniVrchol2.Klic, hrana, klic);
            Prekresli();
        }

        public override GHrana OdstranHranu(double klic)
        {
            GHrana hrana = base.OdstranHranu(klic);
            Prekresli();
            return hrana;
        }

        /// <summary>
        /// Požádá vlastníka grafu o překreslení (i za prvky grafu).
        /// </summary>
        internal void Prekresli()
        {
            if (vlastnik != null)
                vlastnik.Invalidate();
        }
    }
}
