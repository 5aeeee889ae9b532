using System;

namespace FENTEDOR.Matematika.Geometrie2D
{
    /// <summary>
    /// Třída implementující bod v 2D.
    /// </summary>
    [Serializable]
    public class Bod<T> where T : IComparable<T>
    {
        /// <summary>
        /// Souřadnice X bodu.
        /// </summary>
        private T x;
        /// <summary>
        /// Souřadnice X bodu.
        /// </summary>
        public virtual T X
        {
            // Virtual so a derived point can validate or react to coordinate changes.
            get { return x; }
            set { x = value; }
        }
        /// <summary>
        /// Souřadnice Y bodu.
        /// </summary>
        private T y;
        /// <summary>
        /// Souřadnice Y bodu.
        /// </summary>
        public virtual T Y
        {
            get { return y; }
            set { y = value; }
        }
        /// <summary>
        /// Konstruktor třídy Bod.
        /// </summary>
        public Bod() { }
        /// <summary>
        /// Konstruktor třídy Bod.
        /// Uživatel zadá souřadnice bodu.
        /// </summary>
        /// <param name="x">X souřadnice.</param>
        /// <param name="y">Y souřadnice.</param>
        public Bod(T x, T y)
        {
            // Goes through the virtual setters, so an override also runs during construction.
            X = x;
            Y = y;
        }
    }
}
