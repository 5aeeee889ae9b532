namespace FENTEDOR.OperacniVyzkum.TeorieGrafu
{
    /// <summary>
    /// Delegát pro extrakci ohodnocení daného typu do double
    /// </summary>
    /// <typeparam name="T">Typ ohodnocení</typeparam>
    /// <param name="ohodnoceni">Ohodnocení daného typu</param>
    /// <returns></returns>
    public delegate double ExtrahujHodnotuOhodnoceniCallback<T>(T ohodnoceni);
}
