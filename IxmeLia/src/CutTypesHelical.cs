namespace IxmeLia
{
    /// <summary>
    /// Cut types of the helical cut-data page, in the order of its cut-type list (CutParams.CutType).
    /// </summary>
    public enum CutTypesHelical
    {
        OrbitingToolCW = 0,
        OrbitingToolCCW = 1,
        RotatingWorkpieceCW = 2,
        RotatingWorkpieceCCW = 3
    }
}
