/*
 * Turns the COM settings object's connection-point callbacks into ordinary .NET events. The
 * provider looks up the connection point for the events interface once. On the first handler added
 * or removed, it creates a single sink, advises it and keeps the cookie. Every event's add and
 * remove go to that sink's own events, and when COM calls one of the sink's interface methods, the
 * sink invokes the matching .NET event. Dispose unadvises the sink and drops it, so a later
 * subscription starts a fresh one.
 */
namespace IPSTRDataIFLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The events of _IIPSTRSettingsEvents as .NET events. On the COM class the runtime routes
    /// them through the provider below, which joins one sink to the source's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IIPSTRSettingsEvents), typeof(_IIPSTRSettingsEvents_EventProvider)), TypeLibType((short)16), ComVisible(false)]
    public interface _IIPSTRSettingsEvents_Event
    {
        event _IIPSTRSettingsEvents_StatusChangedEventHandler StatusChanged;
        event _IIPSTRSettingsEvents_IPSTRDiscoveredEventHandler IPSTRDiscovered;
        event _IIPSTRSettingsEvents_IPSTRRemovedEventHandler IPSTRRemoved;
        event _IIPSTRSettingsEvents_SearchCompletedEventHandler SearchCompleted;
        event _IIPSTRSettingsEvents_FWUpdaterDiscoveredEventHandler FWUpdaterDiscovered;
        event _IIPSTRSettingsEvents_FWUpdaterRemovedEventHandler FWUpdaterRemoved;
    }

    internal sealed class _IIPSTRSettingsEvents_EventProvider : _IIPSTRSettingsEvents_Event, IDisposable
    {
        private readonly IConnectionPoint m_ConnectionPoint;
        private _IIPSTRSettingsEvents_SinkHelper m_Sink;
        /// <summary>
        /// Cookie returned by Advise; it is meaningful only while m_Sink is not null.
        /// </summary>
        private int m_nCookie;

        /// <summary>
        /// The source must implement IConnectionPointContainer, or the cast throws. The connection
        /// point is looked up by the events interface's IID.
        /// </summary>
        public _IIPSTRSettingsEvents_EventProvider(object source)
        {
            Guid iid = typeof(_IIPSTRSettingsEvents).GUID;
            ((IConnectionPointContainer)source).FindConnectionPoint(ref iid, out m_ConnectionPoint);
        }

        /// <summary>
        /// Even a remove creates and advises the sink when none exists yet. The cookie from Advise
        /// is what Dispose needs to unadvise.
        /// </summary>
        private _IIPSTRSettingsEvents_SinkHelper Sink
        {
            get
            {
                if (m_Sink == null)
                {
                    m_Sink = new _IIPSTRSettingsEvents_SinkHelper();
                    m_ConnectionPoint.Advise(m_Sink, out m_nCookie);
                }
                return m_Sink;
            }
        }

        public event _IIPSTRSettingsEvents_StatusChangedEventHandler StatusChanged { add { Sink.StatusChanged += value; } remove { Sink.StatusChanged -= value; } }
        public event _IIPSTRSettingsEvents_IPSTRDiscoveredEventHandler IPSTRDiscovered { add { Sink.IPSTRDiscovered += value; } remove { Sink.IPSTRDiscovered -= value; } }
        public event _IIPSTRSettingsEvents_IPSTRRemovedEventHandler IPSTRRemoved { add { Sink.IPSTRRemoved += value; } remove { Sink.IPSTRRemoved -= value; } }
        public event _IIPSTRSettingsEvents_SearchCompletedEventHandler SearchCompleted { add { Sink.SearchCompleted += value; } remove { Sink.SearchCompleted -= value; } }
        public event _IIPSTRSettingsEvents_FWUpdaterDiscoveredEventHandler FWUpdaterDiscovered { add { Sink.FWUpdaterDiscovered += value; } remove { Sink.FWUpdaterDiscovered -= value; } }
        public event _IIPSTRSettingsEvents_FWUpdaterRemovedEventHandler FWUpdaterRemoved { add { Sink.FWUpdaterRemoved += value; } remove { Sink.FWUpdaterRemoved -= value; } }

        /// <summary>
        /// Does nothing if no handler was ever added or removed. After it runs, handlers attached
        /// to the old sink no longer receive calls.
        /// </summary>
        public void Dispose()
        {
            if (m_Sink != null)
            {
                m_ConnectionPoint.Unadvise(m_nCookie);
                m_Sink = null;
            }
        }
    }

    /// <summary>
    /// No class interface is generated, so COM sees the sink only through the events interface it
    /// implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _IIPSTRSettingsEvents_SinkHelper : _IIPSTRSettingsEvents
    {
        public event _IIPSTRSettingsEvents_StatusChangedEventHandler StatusChanged;
        public event _IIPSTRSettingsEvents_IPSTRDiscoveredEventHandler IPSTRDiscovered;
        public event _IIPSTRSettingsEvents_IPSTRRemovedEventHandler IPSTRRemoved;
        public event _IIPSTRSettingsEvents_SearchCompletedEventHandler SearchCompleted;
        public event _IIPSTRSettingsEvents_FWUpdaterDiscoveredEventHandler FWUpdaterDiscovered;
        public event _IIPSTRSettingsEvents_FWUpdaterRemovedEventHandler FWUpdaterRemoved;

        /// <summary>
        /// Each callback checks for subscribers first, so a COM call with no handler attached does
        /// nothing.
        /// </summary>
        void _IIPSTRSettingsEvents.StatusChanged(string bstrStatus) { if (StatusChanged != null) StatusChanged(bstrStatus); }
        void _IIPSTRSettingsEvents.IPSTRDiscovered(int nCookie, string bstrModelName, string bstrIPAddr) { if (IPSTRDiscovered != null) IPSTRDiscovered(nCookie, bstrModelName, bstrIPAddr); }
        void _IIPSTRSettingsEvents.IPSTRRemoved() { if (IPSTRRemoved != null) IPSTRRemoved(); }
        void _IIPSTRSettingsEvents.SearchCompleted() { if (SearchCompleted != null) SearchCompleted(); }
        void _IIPSTRSettingsEvents.FWUpdaterDiscovered() { if (FWUpdaterDiscovered != null) FWUpdaterDiscovered(); }
        void _IIPSTRSettingsEvents.FWUpdaterRemoved() { if (FWUpdaterRemoved != null) FWUpdaterRemoved(); }
    }
}
