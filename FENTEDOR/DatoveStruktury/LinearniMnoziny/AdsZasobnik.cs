using System.Collections;
using System.Collections.Generic;

namespace FENTEDOR.DatoveStruktury.LinearniMnoziny
{
    /// <summary>
    /// Zásobník implementovaný pomocí obousměrného seznamu.
    /// </summary>
    /// <typeparam name="T">Datový typ prvků zásobníku.</typeparam>
    public class AdsZasobnik<T> : IEnumerable<T>
    {
        /// <summary>
        /// Použitý vnitřní mechanismus je vlastní obousměrný seznam.
        /// </summary>
        private AdsObousmernySeznam<T> seznam= new AdsObousmernySeznam<T>();

        /// <summary>
        /// Implicitní konstruktor.
        /// </summary>
        public AdsZasobnik()
        { }

        /// <summary>
        /// Konstruktor zásobníku, který jako první prvek zásobníku obsahuje parametr data.
        /// </summary>
        /// <param name="data">Data právě vytvářeného zásobníku.</param>
        public AdsZasobnik(T data)
        {
            this.VlozPrvek(data);
        }

        /// <summary>
        /// Je zásobník prázdný?
        /// </summary>
        public bool JePrazdny
        {
            get
            {
                return seznam.JePrazdny;
            }
        }

        /// <summary>
        /// Vloží nový prvek (data) na vrch zásobníku.
        /// </summary>
        /// <param name="data">Nový prvek zásobníku.</param>
        public void VlozPrvek(T data)
        {
            // The top of the stack is the first item of the list, so push and pop are both at its
            // head.
            seznam.VlozPrvni(data);
        }

        /// <summary>
        /// Odebere prvek z vrcholu zásobníku a vrátí jeho obsah.
        /// </summary>
        /// <returns>Data prvku, který byl na vrcholu zásobníku.</returns>
        public T odeberPrvek()
        {
            // Behaviour on an empty stack is whatever AdsObousmernySeznam.OdeberPrvni does.
            return seznam.OdeberPrvni();
        }

        /// <summary>
        /// Zpřístupní aktuální data prvku na vrcholu zásobníku, ale nijak neodebírá.
        /// </summary>
        /// <returns>Data nejhořejšího (aktuálního) prvku zásobníku.</returns>
        public T ZpristupniPrvek()
        {
            return seznam.ZpristupniPrvni();
        }
        #region SpecializovanyEnumerator
        /// <summary>
        /// Získá enumerátor.
        /// </summary>
        /// <returns>Enumerátor.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            // Iteration goes top to bottom through the list's own enumerator, so every item is
            // yielded, null or default ones included, and the walk ends after the bottom one.
            foreach (T dat in seznam) yield return dat;
        }

        /// <summary>
        /// Získá enumerátor.
        /// </summary>
        /// <returns>Enumerátor.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
