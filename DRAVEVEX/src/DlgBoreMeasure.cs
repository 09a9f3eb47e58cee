namespace IxmeLia
{
    /// <summary>
    /// Measurement page of boring.
    /// </summary>
    public class DlgBoreMeasure : DlgCutMeasurePage
    {
    }
}
