namespace ObycejnyGraf
{
    /// <summary>
    /// Vlastník grafu (komponenta), kterého graf a jeho prvky žádají o překreslení
    /// </summary>
    public interface IVlastnikGrafu
    {
        /// <summary>
        /// Překreslení vlastníka grafu
        /// </summary>
        void Invalidate();
    }
}
