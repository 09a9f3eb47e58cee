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
        Trochoidal,
        Facing,
        ThinWall,
        Blade,
    }
}
