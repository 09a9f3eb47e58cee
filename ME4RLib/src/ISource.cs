/*
 * Declares the COM interface used to drive a signal source, with most settings exposed per channel
 * as get_/set_ accessor pairs. Each pair shares one DispId because IDispatch tells a property read
 * from a write by the invoke flag, not by DispId. SourceClass implements this interface with the
 * same DispId on every member, so a call through either reaches the same dispatch entry. Every
 * member except Start and Stop takes the channel index first. Values returned as object arrive as
 * VARIANTs whose concrete type is decided by the COM server.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ME4RLib
{
	/// <summary>
	/// The Guid is the interface ID that QueryInterface is asked for, so changing it stops the cast
	/// from a COM object to this interface from succeeding.
	/// </summary>
	[TypeLibType((short)4160)]
	[ComImport]
	[Guid("8D78362E-8E42-11D4-B598-0050BAD1ADFB")]
	public interface ISource
	{
		/// <summary>
		/// Start and Stop take no channel argument, unlike every other member of the interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Start();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Stop();

		/// <summary>
		/// The VARIANT result is marshaled to object, so callers must check its runtime type before
		/// casting.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_AmplitudeRange([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(7)]
		int get_ArbBufferSize([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(7)]
		void set_ArbBufferSize([In] int nChannel, [In] int pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_ArbBufferSizeRange([In] int nChannel);

		/// <summary>
		/// This member is write-only, because no getter shares DispId 9. The argument is marshaled
		/// as a VARIANT, so a managed array passed here reaches the server as a SAFEARRAY.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(9)]
		void set_ArbData([In] int nChannel, [In][MarshalAs(UnmanagedType.Struct)] object p1);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(14)]
		double get_BurstDutyCycle([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(14)]
		void set_BurstDutyCycle([In] int nChannel, [In] double pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_BurstDutyCycleRange([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(18)]
		int get_ControlCoupling([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(18)]
		void set_ControlCoupling([In] int nChannel, [In] int pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(20)]
		int get_Enable([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(20)]
		void set_Enable([In] int nChannel, [In] int pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(21)]
		int get_FreqCoupling([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(21)]
		void set_FreqCoupling([In] int nChannel, [In] int pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Name([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(22)]
		void set_Name([In] int nChannel, [In][MarshalAs(UnmanagedType.BStr)] string pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(26)]
		double get_SineFreq([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(26)]
		void set_SineFreq([In] int nChannel, [In] double pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(27)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_SineFreqRange([In] int nChannel);

		/// <summary>
		/// This member is read-only, because no setter shares DispId 32. It returns a BSTR for the
		/// given channel.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(32)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_State([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(37)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Type([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(37)]
		void set_Type([In] int nChannel, [In][MarshalAs(UnmanagedType.BStr)] string pVal);

		/// <summary>
		/// get_Types returns a VARIANT while get_Type returns a string, so the two results need
		/// different handling at the call site.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(38)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_Types([In] int nChannel);
	}
}
