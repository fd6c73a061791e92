namespace AlvaZo
{
    internal static class NewDataDownloader
    {
        /// <summary>
        ///     The kinds of a device's records uploaded to the Manager: vitals (.dat, the status objects), waveforms (.daw), annotations (.dao).
        /// </summary>
        internal enum HistoricalTypes
        {
            Vitals = 1,
            Waveforms = 2,
            Annotations = 3
        }
    }
}
