/*
 * Imports the COM measurement engine class. Calling new creates the COM object registered under
 * the class Guid, and every extern method forwards to it by DispId. Its six events attach to the
 * _IMeasEngineEvents source interface named in ComSourceInterfaces. Per-channel results come back
 * from get_yData, get_yReal and get_yImag as VARIANTs. SaveSetup and LoadSetup pass their file
 * name as a BSTR.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ME4RLib
{
	[TypeLibType((short)2)]
	[Guid("8D783624-8E42-11D4-B598-0050BAD1ADFB")]
	[ClassInterface((short)0)]
	[ComSourceInterfaces("ME4RLib._IMeasEngineEvents\0\0")]
	[ComImport]
	public class MeasEngineClass : IMeasEngine, MeasEngine, _IMeasEngineEvents_Event
	{
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Open();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void Close();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void Start();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void Stop();

		/// <summary>
		/// The three data getters each take a channel and return a VARIANT whose concrete type is
		/// set by the server, so callers must check the runtime type before casting.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		public virtual extern object get_yData([In] int nChannel);

		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_yImag([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		public virtual extern object get_yReal([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		public virtual extern void Abort();

		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Arm();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		public virtual extern void Initialize();

		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LoadSetup([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Trigger();

		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SaveSetup([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(39)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReadDone();

		/// <summary>
		/// Adding a handler to any of these events connects to the COM object's connection point
		/// for _IMeasEngineEvents. Each event matches the method of the same name in that
		/// interface.
		/// </summary>
		public virtual extern event _IMeasEngineEvents_DataAvailableEventHandler DataAvailable;
		public virtual extern event _IMeasEngineEvents_MeasEndedEventHandler MeasEnded;
		public virtual extern event _IMeasEngineEvents_ErrorEventHandler Error;
		public virtual extern event _IMeasEngineEvents_HardwareCommandEventHandler HardwareCommand;
		public virtual extern event _IMeasEngineEvents_SystemReadyEventHandler SystemReady;
		public virtual extern event _IMeasEngineEvents_RecordDoneEventHandler RecordDone;
	}
}
