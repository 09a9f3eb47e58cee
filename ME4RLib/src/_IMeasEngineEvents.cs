/*
 * Declares the outgoing interface that the measurement engine calls to notify subscribers.
 * MeasEngineClass names it in ComSourceInterfaces, and its events map to these methods by name.
 * Only Error and RecordDone carry arguments.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ME4RLib
{
	[Guid("8D783625-8E42-11D4-B598-0050BAD1ADFB")]
	[InterfaceType((short)2)]
	[TypeLibType((short)4096)]
	[ComImport]
	public interface _IMeasEngineEvents
	{
		[PreserveSig]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void DataAvailable();

		[PreserveSig]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void MeasEnded();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[PreserveSig]
		[DispId(6)]
		void Error(int nErrorID, [MarshalAs(UnmanagedType.BStr)] string sErrorStr);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[PreserveSig]
		[DispId(7)]
		void HardwareCommand();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		[PreserveSig]
		void SystemReady();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[PreserveSig]
		[DispId(9)]
		void RecordDone(int nFlag);
	}
}
