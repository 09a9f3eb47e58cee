namespace IxmeLia
{
    /// <summary>
    /// Dynamics page of turning.
    /// </summary>
    public class DlgTurnStability : DlgStabilityPage
    {
    }
}
