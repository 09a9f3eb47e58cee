namespace IxmeLia
{
    /// <summary>
    /// Measurement page of small-tool milling.
    /// </summary>
    public class DlgSmallToolMeasure : DlgMeasurePage
    {
    }
}
