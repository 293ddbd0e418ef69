namespace alleTia
{
    /// <summary>
    /// What an event does (stored by name in eventos.xml). 0 is no satellite action; Play is the
    /// same action as ReproducirAudio.
    /// </summary>
    public enum EventoAccion
    {
        ReproducirAudio = 0,
        Play = ReproducirAudio,
        Hora,
        Temperatura,
        Humedad,
        Pisador,
        SateliteAbrir,
        SateliteAbriryPlay,
        SatelitePlay,
        SatelitePause,
        SateliteCerrar
    }
}
