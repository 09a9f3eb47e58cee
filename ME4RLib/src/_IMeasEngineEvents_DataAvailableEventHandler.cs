/*
 * Declares a parameterless void callback type that COM clients cannot see.
 */
#pragma warning disable CS1591

namespace ME4RLib
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IMeasEngineEvents_DataAvailableEventHandler();
}
