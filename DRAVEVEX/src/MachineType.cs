namespace IxmeLia
{
    /// <summary>
    /// Members use implicit values, so reordering or inserting changes stored integers.
    /// </summary>
    public enum MachineType
    {
        Milling,
        Turning,
        Boring,
        RCSA,
        SmallTool,
        Helical,
        PlungeMilling,
        /// <summary>
        /// The name the cutting-module switch uses for PlungeMilling (6).
        /// </summary>
        Plunge = PlungeMilling,
        Trochoidal,
        Facing,
        ThinWall,
        Blade,
    }
}
