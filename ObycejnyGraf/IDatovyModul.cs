namespace ObycejnyGraf
{
    /// <summary>
    /// Datový modul pro uložení a načtení grafu komponenty
    /// </summary>
    public interface IDatovyModul
    {
        /// <summary>
        /// Uloží graf do souboru
        /// </summary>
        void UlozGraf(string cestaNazev, GGraf graf);

        /// <summary>
        /// Načte graf ze souboru; vrací null, není-li v souboru graf
        /// </summary>
        GGraf NactiGraf(string cestaNazev);
    }
}
