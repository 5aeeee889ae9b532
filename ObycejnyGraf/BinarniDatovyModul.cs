/*
 * Saves and loads the graph and the component settings as binary files through one shared
 * instance. Both kinds of data go through the private Uloz and Nacti, which serialize a whole
 * object with BinaryFormatter into a created file and deserialize it back from a file opened
 * read-only. Loading a graph turns a SerializationException or an object of another type into
 * null, while loading settings lets such failures through as exceptions.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ObycejnyGraf
{
    /// <summary>
    /// Ukládání a načítání grafu a konfigurace komponenty v binárních souborech (jediná instance)
    /// </summary>
    public sealed class BinarniDatovyModul : IDatovyModul
    {
        /// <summary>
        /// Created once when the class is initialized; the private constructor leaves GetInstance
        /// as the only way to reach a module.
        /// </summary>
        private static readonly BinarniDatovyModul instance = new BinarniDatovyModul();

        private BinarniDatovyModul() { }

        /// <summary>
        /// Vrací jedinou instanci modulu
        /// </summary>
        public static BinarniDatovyModul GetInstance
        {
            get { return instance; }
        }

        public void UlozGraf(string cestaNazev, GGraf graf)
        {
            Uloz(cestaNazev, graf);
        }

        /// <summary>
        /// Soubor, který není serializovaným grafem, vrací null.
        /// </summary>
        public GGraf NactiGraf(string cestaNazev)
        {
            try
            {
                // Other exceptions, such as a missing file, are not caught here and reach the
                // caller.
                return Nacti(cestaNazev) as GGraf;
            }
            catch (SerializationException)
            {
                return null;
            }
        }

        public void UlozNastaveni(string cestaNazev, NastaveniPrepravka nastaveni)
        {
            Uloz(cestaNazev, nastaveni);
        }

        /// <summary>
        /// Chybějící nebo neplatný soubor vyhodí výjimku.
        /// </summary>
        public NastaveniPrepravka NactiNastaveni(string cestaNazev)
        {
            return (NastaveniPrepravka)Nacti(cestaNazev);
        }

        private static void Uloz(string cestaNazev, object objekt)
        {
            // FileMode.Create replaces any file already at the path.
            using (FileStream fs = new FileStream(cestaNazev, FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, objekt);
            }
        }

        private static object Nacti(string cestaNazev)
        {
            using (FileStream fs = new FileStream(cestaNazev, FileMode.Open, FileAccess.Read))
            {
                return new BinaryFormatter().Deserialize(fs);
            }
        }
    }
}
