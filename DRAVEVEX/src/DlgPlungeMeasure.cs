namespace IxmeLia
{
    /// <summary>
    /// Measurement page of plunge milling.
    /// </summary>
    public class DlgPlungeMeasure : DlgCutMeasurePage
    {
    }
}
