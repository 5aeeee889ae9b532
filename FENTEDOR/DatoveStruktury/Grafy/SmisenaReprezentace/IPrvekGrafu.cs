namespace FENTEDOR.DatoveStruktury.Grafy.SmisenaReprezentace
{
    /// <summary>
    /// Rozhraní prvku grafu (Vrchol, Hrana), které přináší možnost uložení
    /// libovolného objektu v uživatelské informaci Tag.
    /// </summary>
    public interface IPrvekGrafu
    {
        /// <summary>
        /// Uživatelská informace prvku grafu
        /// </summary>
        object Tag { get; set; }
    }
}
