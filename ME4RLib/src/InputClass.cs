/*
 * Imports a COM class that exposes per-channel settings. Constructing it with new asks COM to
 * create the object registered under the class Guid, and each extern method forwards to that
 * object by DispId. Accessor pairs such as get_Range and set_Range share one DispId and are told
 * apart by the property-get and property-put invoke flags. Couplings, Ranges and RangeStatus have
 * getters only.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ME4RLib
{
	[TypeLibType((short)2)]
	[Guid("8D78362D-8E42-11D4-B598-0050BAD1ADFB")]
	[ClassInterface((short)0)]
	[ComImport]
	public class InputClass : IInput, Input
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		public virtual extern object get_Couplings([In] int channel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		[SpecialName]
		public virtual extern int get_Enable([In] int channel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		[SpecialName]
		public virtual extern void set_Enable([In] int channel, [In] int pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		[SpecialName]
		public virtual extern double get_Range([In] int channel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		[SpecialName]
		public virtual extern void set_Range([In] int channel, [In] double pVal);

		/// <summary>
		/// Returns a VARIANT as object whose concrete type is set by the COM server, so inspect it
		/// before casting.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_Ranges([In] int channel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		public virtual extern string get_RangeStatus([In] int channel);

		/// <summary>
		/// get_EU and set_EU leave [In] off the channel parameter, which is already the default for
		/// a by-value int, so they marshal the same as the other members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_EU(int channel);

		[SpecialName]
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_EU(int channel, [In][MarshalAs(UnmanagedType.BStr)] string pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(27)]
		public virtual extern double get_EUScale(int channel);

		[SpecialName]
		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_EUScale(int channel, [In] double pVal);
	}
}
