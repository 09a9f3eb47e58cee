namespace IxmeLia
{
	/// <summary>
	/// One receptance-coupling prediction: copies of the machine, holder, tool and work material
	/// it is made for, and the beam models of the artifact, holder and tool (DlgRCSA builds them).
	/// </summary>
	public class RCSA
	{
		public MachineParams Machine = new MachineParams();
		public HolderParams Holder = new HolderParams();
		public ToolParams Tool = new ToolParams();
		public MaterialParams Material = new MaterialParams();

		public SpaModel ArtifactModel;
		public SpaModel HolderModel;
		public SpaModel ToolModel;
		public ModelGenerator.HolderModel HolderModelType;
		public ModelGenerator.ToolModel ToolModelType;
	}
}
