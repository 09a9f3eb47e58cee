using System;

namespace IxmeLia
{
	/// <summary>
	/// A cutting module: what each machine type shows of the stability plots. The lobe-type list
	/// (MaxPlot1.cbLobeType) pairs each name with its plot number; milling uses this base class.
	/// Plots: 28 depth of cut, 60 cross sectional area, 61 axial feedrate, 30 metal removal rate,
	/// 29 power, and 69-71 the same three in the second (axial) direction.
	/// </summary>
	public class ModuleBase
	{
		protected string[] Names = { "Depth of Cut", "Cross Sectional Area", "Metal Removal Rate", "Power", "Dashboard" };
		protected int[] Plots = { 28, 60, 30, 29, 28 };

		/// <summary>
		/// Short names of the six measurement channels, shown beside the measurement plot.
		/// </summary>
		protected string[] Series = { "X Tool", "Y Tool", "X Workpiece", "Y Workpiece", "X Cross", "Y Cross" };

		public string[] LobingPlotNames()
		{
			return (string[])Names.Clone();
		}

		/// <summary>
		/// The lobe-type name of a stability plot; the first name when the plot is not in the list.
		/// </summary>
		public string GetLobingPlotName(int Plot)
		{
			int i = Array.IndexOf(Plots, Plot);
			if (i < 0) i = 0;
			return Names[i];
		}

		/// <summary>
		/// The plot of a lobe-type name; the first plot for a name not in the list.
		/// </summary>
		public int GetLobingPlotNumber(string Name)
		{
			int i = Array.IndexOf(Names, Name);
			if (i < 0) i = 0;
			return Plots[i];
		}

		public string ShortSeriesName(int Channel)
		{
			if (Channel < 0 || Channel >= Series.Length) return "";
			return Series[Channel];
		}

		/// <summary>
		/// Depth, metal removal rate and power in both directions, for the types that lobe in
		/// three channels; Axial names the second direction's depth.
		/// </summary>
		protected void TwoDirections(string Depth, string Axial)
		{
			Names = new string[] { Depth, "Metal Removal Rate", "Power", Axial, "Axial Metal Removal Rate", "Axial Power" };
			Plots = new int[] { 28, 30, 29, 69, 70, 71 };
		}

		/// <summary>
		/// Depth, metal removal rate and power only.
		/// </summary>
		protected void DepthOnly()
		{
			Names = new string[] { "Depth of Cut", "Metal Removal Rate", "Power" };
			Plots = new int[] { 28, 30, 29 };
		}
	}

	public class ModuleBoring : ModuleBase
	{
		public ModuleBoring() { TwoDirections("Feed per Revolution", "Diametral Stock Removal"); }
	}

	public class ModuleFacing : ModuleBase
	{
		public ModuleFacing() { TwoDirections("Depth of Cut", "Feed per Tooth"); }
	}

	public class ModuleHelical : ModuleBase
	{
	}

	public class ModulePlungeMilling : ModuleBase
	{
		public ModulePlungeMilling()
		{
			Names = new string[] { "Feed Per Revolution", "Axial Feedrate", "Metal Removal Rate", "Power", "Width of Cut" };
			Plots = new int[] { 28, 61, 30, 29, 69 };
		}
	}

	public class ModuleRCSA : ModuleBase
	{
		public ModuleRCSA() { DepthOnly(); }
	}

	public class ModuleSmallTool : ModuleBase
	{
		public ModuleSmallTool() { DepthOnly(); }
	}

	public class ModuleThinWall : ModuleBase
	{
	}

	public class ModuleTrochoidal : ModuleBase
	{
		public ModuleTrochoidal()
		{
			Names = new string[] { "Depth of Cut", "Metal Removal Rate", "Power", "Dashboard" };
			Plots = new int[] { 28, 30, 29, 28 };
		}
	}

	public class ModuleTurning : ModuleBase
	{
		public ModuleTurning() { TwoDirections("Depth of Cut", "Axial Depth of Cut"); }
	}

	public class ModuleBlade : ModuleBase
	{
		public ModuleBlade() { TwoDirections("Depth of Cut", "Axial Depth of Cut"); }
	}
}
