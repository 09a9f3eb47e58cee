/*
 * Bridges the COM connection-point events of a measurement engine to six .NET events, so managed
 * code can subscribe with ordinary delegates. The constructor only stores the container. The first
 * add on any event looks up the connection point for one fixed interface ID and creates the shared
 * sink list. Each add advises a new sink helper that carries one delegate and the cookie Advise
 * returned. Each remove finds the first helper holding an equal delegate, unadvises it by that
 * cookie and drops it. All six events share one connection point and one list, all guarded by
 * locking the provider, and Dispose or the finalizer unadvises whatever is still connected.
 */
namespace ME4RLib
{
    using System; 
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    /// <summary>
    /// Disposing ends all remaining subscriptions at once. Without it, the finalizer does the same
    /// when the provider is collected.
    /// </summary>
    internal sealed class _IMeasEngineEvents_EventProvider : _IMeasEngineEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and kept for the provider's lifetime, so Init can run again
        /// after a full release.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer; 
        /// <summary>
        /// Holds one sink helper per subscription, in the order added. It is null until the first
        /// add and again after the last remove or Release, which is why every remove path tests it
        /// first.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no subscription is active; the add paths use that to decide whether Init must
        /// run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the fixed interface ID on the stored container and
        /// starts an empty sink list. It is called only under the lock while no connection point is
        /// held. If FindConnectionPoint throws, the exception reaches the subscriber and neither
        /// field has been assigned.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(0x8d783625, 0x8e42, 0x11d4, 0xb5, 0x98, 0x00, 0x50, 0xba, 0xd1, 0xad, 0xfb);
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each handler added gets its own sink and its own Advise cookie. Adding the same delegate
        /// twice therefore makes two connections, and it takes two removes to end both.
        /// </summary>
        public event _IMeasEngineEvents_DataAvailableEventHandler DataAvailable
        {
            add
            {
                lock (this)
                {
                    // Nothing is connected until the first handler of any of the six events is
                    // added.
                    if (m_ConnectionPoint == null) Init(); 
                    ME4RLib._IMeasEngineEvents_SinkHelper tmpSinkHelper = new _IMeasEngineEvents_SinkHelper();
                    int tmpCookie;
                    // The cookie is kept in the helper because Unadvise needs it to end exactly
                    // this connection. If Advise throws, the helper is never added to the list.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_DataAvailableDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            // Removes only the first helper whose delegate for this event equals value. A value
            // never added, or a call with nothing subscribed, changes nothing.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return; 
                    int iCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        ME4RLib._IMeasEngineEvents_SinkHelper tmpSinkHelper = (_IMeasEngineEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers made for other events leave this delegate field null, and the
                        // null check skips them before Equals is called.
                        if ((tmpSinkHelper.m_DataAvailableDelegate != null) && tmpSinkHelper.m_DataAvailableDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // iCount is the count taken before RemoveAt, so 1 means the list is
                            // now empty. With two helpers, removing one leaves the connection
                            // point held. Removing the last releases it and clears both fields, so
                            // the next add runs Init again.
                            if (iCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stopping here matters because the list has shrunk and iCount is
                            // stale; continuing the loop would index past the end.
                            break;
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Follows the same add and remove scheme as DataAvailable but stores the handler in the
        /// helper's MeasEnded field. A helper only ever carries the delegate of the event that
        /// created it.
        /// </summary>
        public event _IMeasEngineEvents_MeasEndedEventHandler MeasEnded
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init(); 
                    ME4RLib._IMeasEngineEvents_SinkHelper tmpSinkHelper = new _IMeasEngineEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_MeasEndedDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return; 
                    int iCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        ME4RLib._IMeasEngineEvents_SinkHelper tmpSinkHelper = (_IMeasEngineEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only helpers created by a MeasEnded add have this field set, so handlers
                        // of other events with an equal delegate are never removed here.
                        if ((tmpSinkHelper.m_MeasEndedDelegate != null) && tmpSinkHelper.m_MeasEndedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (iCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Follows the same scheme again, using the helper's Error field. Removing the last
        /// subscription of this event also releases the connection point shared by the other five.
        /// </summary>
        public event _IMeasEngineEvents_ErrorEventHandler Error
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init(); 
                    ME4RLib._IMeasEngineEvents_SinkHelper tmpSinkHelper = new _IMeasEngineEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_ErrorDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return; 
                    int iCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        ME4RLib._IMeasEngineEvents_SinkHelper tmpSinkHelper = (_IMeasEngineEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((tmpSinkHelper.m_ErrorDelegate != null) && tmpSinkHelper.m_ErrorDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (iCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Follows the same scheme, using the helper's HardwareCommand field. Each add costs one
        /// Advise call on the shared connection point.
        /// </summary>
        public event _IMeasEngineEvents_HardwareCommandEventHandler HardwareCommand
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init(); 
                    ME4RLib._IMeasEngineEvents_SinkHelper tmpSinkHelper = new _IMeasEngineEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_HardwareCommandDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return; 
                    int iCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        ME4RLib._IMeasEngineEvents_SinkHelper tmpSinkHelper = (_IMeasEngineEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((tmpSinkHelper.m_HardwareCommandDelegate != null) && tmpSinkHelper.m_HardwareCommandDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (iCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Follows the same scheme, using the helper's SystemReady field. The lock on the provider
        /// serialises this with adds and removes of every other event.
        /// </summary>
        public event _IMeasEngineEvents_SystemReadyEventHandler SystemReady
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init(); 
                    ME4RLib._IMeasEngineEvents_SinkHelper tmpSinkHelper = new _IMeasEngineEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_SystemReadyDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return; 
                    int iCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        ME4RLib._IMeasEngineEvents_SinkHelper tmpSinkHelper = (_IMeasEngineEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((tmpSinkHelper.m_SystemReadyDelegate != null) && tmpSinkHelper.m_SystemReadyDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (iCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Follows the same scheme, using the helper's RecordDone field. Like the others, it
        /// creates the connection lazily and drops it when the list becomes empty.
        /// </summary>
        public event _IMeasEngineEvents_RecordDoneEventHandler RecordDone
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init(); 
                    ME4RLib._IMeasEngineEvents_SinkHelper tmpSinkHelper = new _IMeasEngineEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_RecordDoneDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return; 
                    int iCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        ME4RLib._IMeasEngineEvents_SinkHelper tmpSinkHelper = (_IMeasEngineEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((tmpSinkHelper.m_RecordDoneDelegate != null) && tmpSinkHelper.m_RecordDoneDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (iCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only casts and stores the container; the cast throws if the object does not expose
        /// connection points. No connection point is looked up until a handler is added.
        /// </summary>
        public _IMeasEngineEvents_EventProvider(Object container) 
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container; 
        }

        /// <summary>
        /// Unadvises every sink and releases the connection point.
        /// </summary>
        private void Release()
        {
            lock (this)
            {
                // A null connection point means nothing is connected, so calling Release after an
                // earlier release returns here.
                if (m_ConnectionPoint == null) return;
                // When the connection point is set the list is set too, because both are assigned
                // in Init and cleared together.
                foreach (_IMeasEngineEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }

        /// <summary>
        /// Ends any subscriptions still connected when the provider is collected without Dispose
        /// having been called.
        /// </summary>
        ~_IMeasEngineEvents_EventProvider()
        {
            Release();
        }

        public void Dispose()
        {
            Release();
            // Release has already done the finalizer's work, so the finalizer is skipped for this
            // object.
            GC.SuppressFinalize(this);
        }
    }
}
