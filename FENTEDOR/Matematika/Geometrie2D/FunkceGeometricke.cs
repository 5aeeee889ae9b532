using System;

namespace FENTEDOR.Matematika.Geometrie2D
{
    /// <summary>
    /// Třída FunkceGeometricke obsahuje jen statické metody určené pro výpočet
    /// hodnot ve 2D geometrii.
    /// </summary>
    public sealed class FunkceGeometricke
    {
        /// <summary>
        /// Funkce (statická metoda) JeBodNaUsecce
        /// je určena pro zjištění, zda se daný bod nachází na úsečce mezi dvěma krajními
        /// body krajniBodUsecky1 a krajniBodUsecky2. Při nezáporné přesnosti se porovnávají
        /// hodnoty zaokrouhlené na daný počet desetinných míst, jinak se porovnává přesně.
        /// </summary>
        /// <param name="krajniBodUsecky1">Krajní bod úsečky.</param>
        /// <param name="krajniBodUsecky2">Krajní bod úsečky.</param>
        /// <param name="bod">Bod, o kterém se zjišťuje, zda leží na úsečce.</param>
        /// <param name="presnost">Nezáporná hodnota označuje zaokrouhlení na daný počet desetinných míst.</param>
        /// <returns>True, když bod leží na úsečce, jinak je to false.</returns>
        public static bool JeBodNaUsecce(Bod<double> krajniBodUsecky1, Bod<double> krajniBodUsecky2, Bod<double> bod, int presnost)
        {
            // First a bounding-box test: the point must lie between the endpoints in both X and Y,
            // otherwise it is off the segment.
            if ((bod.X <= (krajniBodUsecky1.X > krajniBodUsecky2.X ? krajniBodUsecky1.X : krajniBodUsecky2.X)) &&
                (bod.X >= (krajniBodUsecky1.X < krajniBodUsecky2.X ? krajniBodUsecky1.X : krajniBodUsecky2.X)) &&
              (bod.Y <= (krajniBodUsecky1.Y > krajniBodUsecky2.Y ? krajniBodUsecky1.Y : krajniBodUsecky2.Y)) &&
              (bod.Y >= (krajniBodUsecky1.Y < krajniBodUsecky2.Y ? krajniBodUsecky1.Y : krajniBodUsecky2.Y)))
                if ((krajniBodUsecky2.X - krajniBodUsecky1.X) != 0)
                {
                    // Slope and intercept of the line through the endpoints; e.g. (0,0)–(2,4)
                    // gives a = 2, b = 0.
                    double a = (krajniBodUsecky2.Y - krajniBodUsecky1.Y) / (krajniBodUsecky2.X - krajniBodUsecky1.X);
                    double b = krajniBodUsecky1.Y - a * krajniBodUsecky1.X;
                    // Negative presnost means exact comparison, which rarely holds for computed
                    // doubles; rounding to presnost decimals tolerates small errors.
                    if (presnost >= 0)
                    {
                        double pom = Math.Round(bod.Y, presnost);
                        double pom2 = Math.Round(a * bod.X + b, presnost);
                        if (pom == pom2)
                            return true;
                        else return false;
                    }

                    else
                        if (bod.Y == (a * bod.X + b))
                        return true;
                    else return false;
                }
                else
                    return true;
            return false;
        }
        /// <summary>
        /// Statická metoda JeBodNaUsecce zjistí, zda bod leží na úsečce,
        /// bez zaokrouhlování (přesné porovnání).
        /// </summary>
        /// <param name="krajniBodUsecky1">Krajní bod úsečky.</param>
        /// <param name="krajniBodUsecky2">Krajní bod úsečky.</param>
        /// <param name="bod">Bod, o kterém se zjišťuje, zda leží na úsečce.</param>
        /// <returns>True, když bod leží na úsečce, jinak je to false.</returns>
        public static bool JeBodNaUsecce(Bod<double> krajniBodUsecky1, Bod<double> krajniBodUsecky2, Bod<double> bod)
        {
            // Passes -1 to select exact comparison with no rounding.
            return JeBodNaUsecce(krajniBodUsecky1, krajniBodUsecky2, bod, -1);
        }

        /// <summary>
        ///  Statická metoda StredUsecky
        ///  vrací bod, který leží na úsečce definované krajními
        ///  souřadnicemi, uprostřed. Takový bod nazýváme "střed úsečky".
        /// </summary>
        /// <param name="krajniBodUsecky1">Krajní bod úsečky.</param>
        /// <param name="krajniBodUsecky2">Krajní bod úsečky.</param>
        /// <returns>Střed úsečky.</returns>
        public static Bod<double> StredUsecky(Bod<double> krajniBodUsecky1, Bod<double> krajniBodUsecky2)
        {
            Bod<double> result = new Bod<double>();
            // Smaller coordinate plus half the absolute difference, giving the midpoint regardless
            // of endpoint order; e.g. X 6 and 2 give 2 + 2 = 4.
            result.X = ((krajniBodUsecky1.X > krajniBodUsecky2.X) ? krajniBodUsecky2.X : krajniBodUsecky1.X) +
                       Math.Abs((krajniBodUsecky2.X - krajniBodUsecky1.X) / 2);
            result.Y = ((krajniBodUsecky1.Y > krajniBodUsecky2.Y) ? krajniBodUsecky2.Y : krajniBodUsecky1.Y) +
                       Math.Abs((krajniBodUsecky2.Y - krajniBodUsecky1.Y) / 2);
            return result;
        }

        /// <summary>
        /// Metoda DelkaUsecky vrací velikost úsečky definované krajními body krajniBodUsecky1 
        /// a krajniBodUsecky2.
        /// </summary>
        /// <param name="krajniBodUsecky1">Jeden krajní bod.</param>
        /// <param name="krajniBodUsecky2">Druhý krajní bod.</param>
        /// <returns>Délka úsečky definované body krajniBodUsecky1 a krajniBodUsecky2.</returns>
        public static double DelkaUsecky(Bod<double> krajniBodUsecky1, Bod<double> krajniBodUsecky2)
        {
            // Euclidean distance; e.g. (0,0)–(3,4) gives sqrt(9 + 16) = 5.
            return Math.Sqrt(Math.Pow(krajniBodUsecky2.X - krajniBodUsecky1.X, 2) + Math.Pow(krajniBodUsecky2.Y - krajniBodUsecky1.Y, 2));
        }

        /// <summary>
        /// Bezparametrický konstruktor třídy FunkceGeometricke.
        /// </summary>
        private FunkceGeometricke()
        {
        }      
    }
}
