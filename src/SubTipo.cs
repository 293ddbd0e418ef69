namespace alleTia
{
    /// <summary>
    /// What an audio is on air: music, an artistic, a spot, an HTH announcement...
    /// </summary>
    public enum SubTipo
    {
        Musica = 0,
        Artistico,
        Aviso,
        Hora,
        Temperatura,
        Humedad,
        PisarProximo,
        Satelite
    }
}
