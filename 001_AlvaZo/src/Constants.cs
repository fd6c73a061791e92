namespace AlvaZo
{
    /// <summary>
    /// Drawing constants of the trend and waveform panels (UIHelper).
    /// </summary>
    static class Constants
    {
        // Trend arrow directions and valid samples, as TrendData gives them.
        internal const int DIRECTION_RISING = TrendData.TREND_UP;
        internal const int DIRECTION_FALLING = TrendData.TREND_DOWN;
        internal const int DIRECTION_STABLE = TrendData.TREND_STABLE;
        internal const byte TRUE = TrendData.SAMPLE_VALID;

        // Points of a trend display buffer (TrendData.displayBuffer) and device data sequence numbers per trend point.
        internal const int TREND_DATA_SIZE = 80;
        internal const int TREND_SAMPLE_INTERVAL = 30;
        internal const int HMAPS_SAMPLE_INTERVAL = 30;

        // Height of a waveform drawing buffer: its points run 0..DRAW_SIZE - 1, the 0..100 Y axis of the waveform charts.
        internal const int DRAW_SIZE = 101;

        // Device types of the drawing code (Device.DEVICE_TYPE_WVSM; 2 is the one number no device class uses).
        internal const int MANAGED_DEVICE_TYPE_WVSM = Device.DEVICE_TYPE_WVSM;
        internal const int MANAGED_DEVICE_TYPE_DATEX = 2;
    }
}
