namespace ObycejnyGraf
{
    /// <summary>
    /// Režim práce komponenty (editace vrcholů nebo editace hran)
    /// </summary>
    public enum TypRezmimuPrace
    {
        PraceSVrcholy,
        PraceSHranami
    }
}
