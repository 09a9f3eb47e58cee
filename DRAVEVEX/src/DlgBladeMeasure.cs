namespace IxmeLia
{
    /// <summary>
    /// Measurement page of blade.
    /// </summary>
    public class DlgBladeMeasure : DlgCutMeasurePage
    {
    }
}
