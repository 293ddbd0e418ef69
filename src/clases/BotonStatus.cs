namespace alleTia.clases
{
    /// <summary>
    /// Where a status message is shown: the status text or the HTH button.
    /// </summary>
    public enum BotonStatus
    {
        Status,
        HTH
    }
}
