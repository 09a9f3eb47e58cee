namespace ME4RLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch interface for Input Class
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("8D78362C-8E42-11D4-B598-0050BAD1ADFB")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface IInput
    {
        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Couplings
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_Couplings([System.Runtime.InteropServices.InAttribute()] int channel);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Enable
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        int get_Enable([System.Runtime.InteropServices.InAttribute()] int channel);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Enable
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        void set_Enable([System.Runtime.InteropServices.InAttribute()] int channel, [System.Runtime.InteropServices.InAttribute()] int pVal);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Range
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        double get_Range([System.Runtime.InteropServices.InAttribute()] int channel);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Range
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        void set_Range([System.Runtime.InteropServices.InAttribute()] int channel, [System.Runtime.InteropServices.InAttribute()] double pVal);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Ranges
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_Ranges([System.Runtime.InteropServices.InAttribute()] int channel);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for RangeStatus
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_RangeStatus([System.Runtime.InteropServices.InAttribute()] int channel);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for EU
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_EU(int channel);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for EU
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        void set_EU(int channel, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for EUScale
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        double get_EUScale(int channel);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for EUScale
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        void set_EUScale(int channel, [System.Runtime.InteropServices.InAttribute()] double pVal);
    }

    /// <summary>
    /// Dispatch interface for MeasEngine Class
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("8D783623-8E42-11D4-B598-0050BAD1ADFB")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface IMeasEngine
    {
        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Open
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        void Open();

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Close
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        void Close();

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Start
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        void Start();

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Stop
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        void Stop();

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for yData
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_yData([System.Runtime.InteropServices.InAttribute()] int nChannel);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for yImag
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_yImag([System.Runtime.InteropServices.InAttribute()] int nChannel);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for yReal
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_yReal([System.Runtime.InteropServices.InAttribute()] int nChannel);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Abort
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        void Abort();

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Arm
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        void Arm();

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Initialize
        /// </summary>
        [System.Runtime.InteropServices.DispId(30)]
        void Initialize();

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for LoadSetup
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        void LoadSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for Trigger
        /// </summary>
        [System.Runtime.InteropServices.DispId(33)]
        void Trigger();

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for SaveSetup
        /// </summary>
        [System.Runtime.InteropServices.DispId(35)]
        void SaveSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Method Call and Propertie Get/Let/Set for ReadDone
        /// </summary>
        [System.Runtime.InteropServices.DispId(39)]
        void ReadDone();
    }

    /// <summary>
    /// Helper object to handle events of type _MeasEngineEvents
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IMeasEngineEvents_SinkHelper : _IMeasEngineEvents
    {
        /// <summary>
        /// Delegate for sinking Method Call and Propertie Get/Let/Set for DataAvailable
        /// </summary>
        public _IMeasEngineEvents_DataAvailableEventHandler m_DataAvailableDelegate;

        /// <summary>
        /// Delegate for sinking Method Call and Propertie Get/Let/Set for MeasEnded
        /// </summary>
        public _IMeasEngineEvents_MeasEndedEventHandler m_MeasEndedDelegate;

        /// <summary>
        /// Delegate for sinking Method Call and Propertie Get/Let/Set for Error
        /// </summary>
        public _IMeasEngineEvents_ErrorEventHandler m_ErrorDelegate;

        /// <summary>
        /// Delegate for sinking Method Call and Propertie Get/Let/Set for HardwareCommand
        /// </summary>
        public _IMeasEngineEvents_HardwareCommandEventHandler m_HardwareCommandDelegate;

        /// <summary>
        /// Delegate for sinking Method Call and Propertie Get/Let/Set for SystemReady
        /// </summary>
        public _IMeasEngineEvents_SystemReadyEventHandler m_SystemReadyDelegate;

        /// <summary>
        /// Delegate for sinking Method Call and Propertie Get/Let/Set for RecordDone
        /// </summary>
        public _IMeasEngineEvents_RecordDoneEventHandler m_RecordDoneDelegate;

        /// <summary>
        /// Cookie to IConnectionPoint.Advise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Method call for Method Call and Propertie Get/Let/Set for DataAvailable
        /// </summary>
        public void DataAvailable()
        {
            // Each sink method checks its own delegate for null before calling it, so an event the
            // engine raises with no handler attached does nothing and returns normally to the COM
            // caller instead of throwing a NullReferenceException across the interop boundary.
            if ((this.m_DataAvailableDelegate != null))
            {
                // The handler runs on whatever thread the engine uses to raise the event, and the
                // engine waits on this call until it returns, so a slow handler delays the
                // engine's next notification.
                this.m_DataAvailableDelegate();
                return;
            }
        }

        /// <summary>
        /// Method call for Method Call and Propertie Get/Let/Set for MeasEnded
        /// </summary>
        public void MeasEnded()
        {
            // A null check keeps the end-of-measurement notification harmless when no handler has
            // been wired to it.
            if ((this.m_MeasEndedDelegate != null))
            {
                // Exceptions thrown by the handler are not caught here, so they propagate back
                // through the sink into the engine's event call.
                this.m_MeasEndedDelegate();
                return;
            }
        }

        /// <summary>
        /// Method call for Method Call and Propertie Get/Let/Set for Error
        /// </summary>
        public void Error(int a, string b)
        {
            // Without a handler the engine's error notification is dropped silently, so the only
            // other way to see the code and text is through the failing call itself, if that call
            // fails at all.
            if ((this.m_ErrorDelegate != null))
            {
                // The integer and the string are passed to the handler exactly as the engine
                // supplied them, and the string may be null if the engine sent no text.
                this.m_ErrorDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// Method call for Method Call and Propertie Get/Let/Set for HardwareCommand
        /// </summary>
        public void HardwareCommand()
        {
            // The hardware command event carries no arguments, so a handler has to query the
            // engine itself for any details it needs.
            if ((this.m_HardwareCommandDelegate != null))
            {
                this.m_HardwareCommandDelegate();
                return;
            }
        }

        /// <summary>
        /// Method call for Method Call and Propertie Get/Let/Set for SystemReady
        /// </summary>
        public void SystemReady()
        {
            // Skipping the call when no handler is attached keeps the ready notification from
            // faulting before the consumer subscribes.
            if ((this.m_SystemReadyDelegate != null))
            {
                // A handler that calls back into the engine from here re-enters it while it is
                // still raising this event.
                this.m_SystemReadyDelegate();
                return;
            }
        }

        /// <summary>
        /// Method call for Method Call and Propertie Get/Let/Set for RecordDone
        /// </summary>
        public void RecordDone(int a)
        {
            // The record-done event forwards a single integer unchanged; nothing here checks its
            // range or sign.
            if ((this.m_RecordDoneDelegate != null))
            {
                // The handler receives the value by copy, so any change the handler makes to it is
                // not returned to the engine.
                this.m_RecordDoneDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Helper Object
        /// </summary>
        internal _IMeasEngineEvents_SinkHelper()
        {
            // A cookie of zero marks a sink that has not been advised yet; it is set only after
            // IConnectionPoint.Advise succeeds and is needed later to unadvise this exact sink.
            this.m_dwCookie = 0;
            // Every delegate starts out null, so until a handler is assigned the matching sink
            // method returns without doing anything.
            this.m_DataAvailableDelegate = null;
            this.m_MeasEndedDelegate = null;
            this.m_ErrorDelegate = null;
            this.m_HardwareCommandDelegate = null;
            this.m_SystemReadyDelegate = null;
            this.m_RecordDoneDelegate = null;
            // The constructor is internal, so code outside this assembly cannot create a sink
            // directly and has to go through whatever in this assembly creates and advises one.
            return;
        }
    }
}
