namespace IxmeLia
{
    /// <summary>
    /// Measurement page of turning.
    /// </summary>
    public class DlgTurnMeasure : DlgCutMeasurePage
    {
    }
}
