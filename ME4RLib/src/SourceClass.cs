/*
 * Imports the COM source class that implements ISource. Calling new creates the COM object
 * registered under the class Guid, and every extern member forwards to it. Its DispIds match
 * ISource member for member, so a call through the class or through the interface reaches the same
 * dispatch entry, and changing the DispId on only one side would split them. Start and Stop take
 * no channel, while every other member takes the channel index first.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ME4RLib
{
	/// <summary>
	/// ClassInterface value 0 stops the runtime from generating a class interface, so callers reach
	/// these members through the implemented interfaces.
	/// </summary>
	[ClassInterface((short)0)]
	[TypeLibType((short)2)]
	[Guid("8D78362F-8E42-11D4-B598-0050BAD1ADFB")]
	[ComImport]
	public class SourceClass : ISource, Source
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Start();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Stop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		public virtual extern object get_AmplitudeRange([In] int nChannel);

		/// <summary>
		/// get_ArbBufferSize and set_ArbBufferSize share DispId 7, while get_ArbBufferSizeRange at
		/// DispId 8 returns a VARIANT for the same channel rather than an int.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern int get_ArbBufferSize([In] int nChannel);

		[DispId(7)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_ArbBufferSize([In] int nChannel, [In] int pVal);

		[SpecialName]
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object get_ArbBufferSizeRange([In] int nChannel);

		/// <summary>
		/// This member is write-only. The object argument is marshaled to a VARIANT, so a managed
		/// array arrives as a SAFEARRAY and a null reference arrives as an empty VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(9)]
		public virtual extern void set_ArbData([In] int nChannel, [In][MarshalAs(UnmanagedType.Struct)] object p1);

		/// <summary>
		/// Burst duty cycle and sine frequency travel as doubles, but their Range getters at
		/// DispIds 15 and 27 return VARIANTs, not doubles.
		/// </summary>
		[DispId(14)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double get_BurstDutyCycle([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		[SpecialName]
		public virtual extern void set_BurstDutyCycle([In] int nChannel, [In] double pVal);

		[DispId(15)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object get_BurstDutyCycleRange([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(18)]
		public virtual extern int get_ControlCoupling([In] int nChannel);

		[DispId(18)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_ControlCoupling([In] int nChannel, [In] int pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(20)]
		public virtual extern int get_Enable([In] int nChannel);

		/// <summary>
		/// Enable, ControlCoupling and FreqCoupling pass plain ints with no range check on the
		/// managed side, so whether a value is accepted is left to the COM server.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		public virtual extern void set_Enable([In] int nChannel, [In] int pVal);

		[SpecialName]
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int get_FreqCoupling([In] int nChannel);

		[SpecialName]
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_FreqCoupling([In] int nChannel, [In] int pVal);

		[SpecialName]
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string get_Name([In] int nChannel);

		[DispId(22)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_Name([In] int nChannel, [In][MarshalAs(UnmanagedType.BStr)] string pVal);

		[DispId(26)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double get_SineFreq([In] int nChannel);

		[SpecialName]
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_SineFreq([In] int nChannel, [In] double pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		public virtual extern object get_SineFreqRange([In] int nChannel);

		/// <summary>
		/// State is read-only, because no setter shares DispId 32, and it returns a BSTR per
		/// channel.
		/// </summary>
		[SpecialName]
		[DispId(32)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string get_State([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		public virtual extern string get_Type([In] int nChannel);

		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern void set_Type([In] int nChannel, [In][MarshalAs(UnmanagedType.BStr)] string pVal);

		/// <summary>
		/// get_Types returns a VARIANT whereas get_Type returns a string, so their results are not
		/// interchangeable.
		/// </summary>
		[DispId(38)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern object get_Types([In] int nChannel);
	}
}
