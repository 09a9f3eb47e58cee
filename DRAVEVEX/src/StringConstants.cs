namespace IxmeLia
{
    /// <summary>
    /// Fixed lists offered in the drop-downs.
    /// </summary>
    public static class StringConstants
    {
        // Machine-side connections (spindle interfaces).
        public static readonly string[] CCMS = {
            "(Other)", "BT30", "BT40", "BT50", "CAT40", "CAT50", "HSK40A", "HSK50A", "HSK63A", "HSK100A",
            "HSK40E", "HSK50E", "HSK63F", "Capto C5", "Capto C6", "Capto C8", "KM63", "KM80", "SK40", "SK50" };
    }
}
