/*
 * Declares a void callback with no parameters, hidden from COM by ComVisible(false).
 */
#pragma warning disable CS1591

namespace ME4RLib
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IMeasEngineEvents_MeasEndedEventHandler();
}
