namespace alleTia
{
    /// <summary>
    /// Kind of a log line. log.writeLine writes the name and log.readLog parses it back, so the
    /// names must not change.
    /// </summary>
    public enum LogType
    {
        Play,
        Aviso,
        Arte,
        Pisador,
        HTH,
        Streaming,
        Satelite,
        Evento,
        Error,
        Info,
        Entrada,
        Salida
    }
}
