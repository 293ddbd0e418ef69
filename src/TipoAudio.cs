namespace alleTia
{
    /// <summary>
    /// Kind of a file or entry. Its numbers are icon indexes (ClassFuente.Icono); Carpeta is the
    /// default.
    /// </summary>
    public enum TipoAudio
    {
        Carpeta = 0,
        Audio,
        Lista,
        Secuencia,
        Rotacion,
        NoAudio,
        BASSError,
        Arte,
        HTH,
        Satelite,
        PisarProximo
    }
}
