namespace IxmeLia
{
	/// <summary>
	/// Contains the scale and display ranges for all of the plots.
	/// </summary>
	#region RangeStruct

	public struct RangeStruct
	{
		/// <summary>
		/// These are structs, so assigning one copies every field, and changing the copy leaves the
		/// original range unchanged.
		/// </summary>
		public double XMin;
		public double XMax;
		public double YMin;
		public double YMax;
		public double YRMin;
		public double YRMax;
		public int XDivs;
		public int YDivs;
	}

	#endregion

	#region SensorStruct

	public struct SensorStruct
	{
		/// <summary>
		/// A default SensorStruct has a null Name, zero factors and both flags false.
		/// </summary>
		public string Name;
		public float CalFactor;
		public int CalUnitNum;
		public int CalUnitDen;
		public bool ICP;
		public bool HighPass;
	}

	#endregion

	#region FFTMovedHandler

	public delegate void FFTMovedHandler(object sender, FFTMovedEventArgs e);

	#endregion
}
