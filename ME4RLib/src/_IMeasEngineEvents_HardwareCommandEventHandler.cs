/*
 * Declares a no-argument void callback type, kept invisible to COM.
 */
#pragma warning disable CS1591

namespace ME4RLib
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IMeasEngineEvents_HardwareCommandEventHandler();
}
