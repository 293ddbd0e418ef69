namespace alleTia
{
    /// <summary>
    /// Source of an event (stored by name in eventos.xml).
    /// </summary>
    public enum TipoFuente
    {
        Audio,
        Carpeta,
        Lista,
        Rotacion,
        Secuencia,
        Formato,
        Hora,
        Temperatura,
        Humedad,
        WebRadio,
        Satelite,
        PisarIntro,
        PisarOutro
    }
}
