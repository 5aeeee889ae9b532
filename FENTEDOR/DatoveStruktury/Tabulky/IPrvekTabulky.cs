namespace FENTEDOR.DatoveStruktury.Tabulky
{
    /// <summary>
    /// Rozhraní popisuje prvek tabulky
    /// </summary>
    /// <typeparam name="TData">Typ dat</typeparam>
    /// <typeparam name="TKlic">Typ klíče</typeparam>
    public interface IPrvekTabulky<TData, TKlic>
    {
        /// <summary>
        /// Data prvku
        /// </summary>
        TData Data { get; set; }

        /// <summary>
        /// Klíč prvku
        /// </summary>
        TKlic Klic { get; set; }
    }
}
