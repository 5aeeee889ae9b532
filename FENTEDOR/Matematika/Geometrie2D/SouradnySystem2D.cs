using System;

namespace FENTEDOR.Matematika.Geometrie2D
{
    /// <summary>
    /// Reprezentuje souřadný systém v rovině
    /// </summary>
    public class SouradnySystem2D
    {
        
        #region private proměnné
        /// <summary>
        /// Pixel extents are kept non-negative by the setters through Math.Abs.
        /// </summary>
        private int rozpetiPX;
        private int rozpetiPY;
        private double realMinX;
        private double realMaxX;
        private double realMinY;
        private double realMaxY;
        private double dx;
        private double dy;
        #endregion
        
        #region Properties
        /// <summary>
        /// Rozpětí obrazovky ve směru X
        /// </summary>
        public int RozpetiPX
        {
            get { return rozpetiPX; }
            set
            {
                // Every setter recomputes the scale, so dx and dy always match the current ranges.
                rozpetiPX = Math.Abs(value);
                ZjistiKoeficienty();
            }
        }
        /// <summary>
        /// Rozpětí obrazovky ve směru Y
        /// </summary>
        public int RozpetiPY
        {
            get { return rozpetiPY; }
            set
            {
                rozpetiPY = Math.Abs(value);
                ZjistiKoeficienty();
            }
        }
        /// <summary>
        /// Počáteční souřadnice X, která se na OBS zmalira na bod X = 0 (zleva)
        /// </summary>
        public double RealMinX
        {
            get { return realMinX; }
            set
            {
                realMinX = value;
                ZjistiKoeficienty();
            }
        }
        /// <summary>
        /// Počáteční souřadnice X, která se na OBS zmalira na bod X = RozpetiPX (zprava)
        /// </summary>
        public double RealMaxX
        {
            get { return realMaxX; }
            set
            {
                realMaxX = value;
                ZjistiKoeficienty();
            }
        }
        /// <summary>
        /// Počáteční souřadnice Y, která se na OBS zmalira na bod Y = RozpetiPY (zdola)
        /// </summary>
        public double RealMinY
        {
            get { return realMinY; }
            set 
            {
                realMinY = value;
                ZjistiKoeficienty();
            }
        }
        /// <summary>
        /// Počáteční souřadnice Y, která se na OBS zmalira na bod Y = 0  (shora)
        /// </summary>
        public double RealMaxY
        {
            get { return realMaxY; }
            set 
            {
                realMaxY = value;
                ZjistiKoeficienty();
            }
        }
        #endregion
        
        #region Private metody
        
        /// <summary>
        /// Zjistí koeficient přepočtu Real-Pixel (a naopak Pixel-Real)
        /// </summary>
        private void ZjistiKoeficienty()
        {
            // Pixels per real unit; e.g. 800 px over the range 0..4 gives dx = 200. Equal min and
            // max make this division by zero and give infinity or NaN.
            dx = rozpetiPX / (RealMaxX - RealMinX);
            dy = rozpetiPY / (RealMaxY - RealMinY);
        }
        #endregion

        #region Public metody
        /// <summary>
        /// Přepočte bod v reálném souřadném systému na jeho souřadnici ve
        /// Screen Pixel systému
        /// </summary>
        /// <param name="rBod">bod v reálném systému</param>
        /// <returns>souřadnice v Pixel systému</returns>
        public Bod<int> R2P(Bod<double> rBod)
        {
            Bod<int> pBod=new Bod<int>();
            pBod.X = (int)Math.Round((rBod.X - RealMinX) * dx);
            // The Y axis is flipped: RealMaxY maps to pixel 0 at the top, and RealMinY maps to
            // RozpetiPY at the bottom.
            pBod.Y = (int)Math.Round((-rBod.Y + RealMaxY) * dy);
            return pBod;
        }
        /// <summary>
        /// Přepočte souřadnici v reálném systému na PIXEL souřadnici
        /// </summary>
        /// <param name="rSouradnice">souřadnice v reálném systému</param>
        /// <returns>souřadnice v Pixel systému</returns>
        public int R2PX(double rSouradnice)
        {
            return (int)Math.Round((rSouradnice - RealMinX) * dx);
        }
        /// <summary>
        /// Přepočte souřadnici v reálném systému na PIXEL souřadnici
        /// </summary>
        /// <param name="rSouradnice">souřadnice v reálném systému</param>
        /// <returns>souřadnice v Pixel systému</returns>
        public int R2PY(double rSouradnice)
        {
            return (int)Math.Round((-rSouradnice + RealMaxY) * dy);
        }

        /// <summary>
        /// Přepočte bod v Pixel systému na jeho souřadnici v reálném
        /// souřadném systému
        /// </summary>
        /// <param name="pBod">Bod v PIXEL systému</param>
        /// <returns>Bod v reálném systému</returns>
        public Bod<double> P2R(Bod<int> pBod)
        {
            Bod<double> rBod=new Bod<double>();
            // This is the inverse of R2P without rounding, so a point taken through R2P and back
            // can shift by up to half a pixel.
            rBod.X= RealMinX + pBod.X / dx;
            rBod.Y = RealMaxY - pBod.Y / dy;
            return rBod;
        }
        /// <summary>
        /// Přepočte souřadnice v Pixel systému na X souřadnici v reálném
        /// souřadném systému
        /// </summary>
        /// <param name="pSouradnice">PIXEL souřadnice</param>
        /// <returns>souřadnice v reálném systému</returns>
        public double P2RX(int pSouradnice)
        {
            return RealMinX + pSouradnice / dx;
        }
        /// <summary>
        /// Přepočte souřadnice v Pixel systému na Y souřadnici v reálném
        /// souřadném systému
        /// </summary>
        /// <param name="pSouradnice">PIXEL souřadnice</param>
        /// <returns>souřadnice v reálném systému</returns>
        public double P2RY(int pSouradnice)
        {
            return RealMaxY - pSouradnice / dy;
        }

        /// <summary>
        /// Posune systém po reálné ose
        /// </summary>
        /// <param name="posunX">Velikost posunu po ose X v reálném systému</param>
        /// <param name="posunY">Velikost posunu po ose Y v reálném systému</param>
        public void NavigacePosun(double posunX, double posunY)
        {
            // Each setter recomputes the scale; the widths stay the same, so dx and dy do not
            // change.
            RealMinX += posunX;
            RealMaxX += posunX;
            RealMinY += posunY;
            RealMaxY += posunY;
        }

        /// <summary>
        /// Posune systém po reálné ose
        /// </summary>
        /// <param name="posunX">Velikost posunu po ose X v pixel systému</param>
        /// <param name="posunY">Velikost posunu po ose Y v pixel systému</param>
        public void NavigacePosunPX(int posunX, int posunY)
        {
            // The pixel shift is converted to real units by the current scale; positive Y pixels
            // move the view up in real coordinates.
            RealMinX += posunX/dx;
            RealMaxX += posunX/dx;
            RealMinY += posunY/dy;
            RealMaxY += posunY/dy;
        }
        /// <summary>
        /// Zvětší/Zmenší souřadný systém v okolí středu
        /// </summary>
        /// <param name="zlomekZmenyRozpeti">Zlomek změny</param>
        public void NavigaceZoom(double zlomekZmenyRozpeti)
        {
            // Each range grows by 1/zlomekZmenyRozpeti of its width, half on either side, so the
            // centre stays; e.g. with the value 10, the range 2..6 becomes 1.8..6.2.
            double zmenaX = (RealMaxX - RealMinX) / zlomekZmenyRozpeti / 2;
            double zmenaY = (RealMaxY - RealMinY) / zlomekZmenyRozpeti / 2;
            RealMinX -= zmenaX;
            RealMaxX += zmenaX;
            RealMinY -= zmenaY;
            RealMaxY += zmenaY;
            ZjistiKoeficienty();
        }
        #endregion
    }
}
