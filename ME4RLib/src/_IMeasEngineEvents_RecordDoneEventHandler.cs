/*
 * Declares a void callback taking one integer flag, hidden from COM clients.
 */
#pragma warning disable CS1591

namespace ME4RLib
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IMeasEngineEvents_RecordDoneEventHandler(int nFlag);
}
