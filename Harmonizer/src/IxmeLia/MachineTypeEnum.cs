namespace IxmeLia
{
	/// <summary>
	/// Kinds of measured set-up that a DRAVEVEX file's MachineType names, as the overlay display
	/// (Dravevex_Display) tells them apart.
	/// </summary>
	public enum MachineTypeEnum
	{
		Generic_Machine_or_Lathe,
		Ballbar,
		Mill_Small,
		Mill_Medium,
		Mill_Large,
		Modal_Measurement
	}
}
