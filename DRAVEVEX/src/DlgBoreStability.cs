namespace IxmeLia
{
    /// <summary>
    /// Dynamics page of boring.
    /// </summary>
    public class DlgBoreStability : DlgStabilityPage
    {
    }
}
