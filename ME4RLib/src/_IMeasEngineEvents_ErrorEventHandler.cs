/*
 * Declares a callback taking an integer error ID and a string marshalled as a COM BSTR.
 */
#pragma warning disable CS1591

namespace ME4RLib
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IMeasEngineEvents_ErrorEventHandler(int nErrorID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sErrorStr);
}
