/*
 * Declares a parameterless void callback type excluded from COM visibility.
 */
#pragma warning disable CS1591

namespace ME4RLib
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IMeasEngineEvents_SystemReadyEventHandler();
}
