namespace AlvaZo
{
    /// <summary>
    ///     The kinds of a device's records uploaded to the Manager: vitals (.dat, the status objects), waveforms (.daw), annotations (.dao).
    /// </summary>
    internal enum HistoricalDataType
    {
        Vitals = 1,
        Waveforms = 2,
        Annotations = 3
    }
}
