using System.Runtime.InteropServices;

namespace ME4RLib
{
	/// <summary>
	/// Coclass interfaces: each stands for its class's default interface (same Guid), and
	/// `new` on it creates the class named by CoClass.
	/// </summary>
	[ComImport]
	[Guid("8D783623-8E42-11D4-B598-0050BAD1ADFB")]
	[CoClass(typeof(MeasEngineClass))]
	public interface MeasEngine : IMeasEngine, _IMeasEngineEvents_Event
	{
	}

	[ComImport]
	[Guid("8D78362C-8E42-11D4-B598-0050BAD1ADFB")]
	[CoClass(typeof(InputClass))]
	public interface Input : IInput
	{
	}

	[ComImport]
	[Guid("8D78362E-8E42-11D4-B598-0050BAD1ADFB")]
	[CoClass(typeof(SourceClass))]
	public interface Source : ISource
	{
	}

	/// <summary>
	/// The engine's events (source interface _IMeasEngineEvents) as .NET events; the event
	/// provider connects each handler to the engine's connection point.
	/// </summary>
	[ComVisible(false)]
	[ComEventInterface(typeof(_IMeasEngineEvents), typeof(_IMeasEngineEvents_EventProvider))]
	public interface _IMeasEngineEvents_Event
	{
		event _IMeasEngineEvents_DataAvailableEventHandler DataAvailable;
		event _IMeasEngineEvents_MeasEndedEventHandler MeasEnded;
		event _IMeasEngineEvents_ErrorEventHandler Error;
		event _IMeasEngineEvents_HardwareCommandEventHandler HardwareCommand;
		event _IMeasEngineEvents_SystemReadyEventHandler SystemReady;
		event _IMeasEngineEvents_RecordDoneEventHandler RecordDone;
	}
}
