/*
 * Connects COM connection-point events from the PosLog, SnmpTraps and IoXml event interfaces to
 * .NET delegates. Each sink helper implements one event interface and passes a callback on to the
 * matching delegate field when that field is set. A callback whose field is null is ignored. Each
 * event provider wraps an object cast to IConnectionPointContainer. The first handler added looks
 * up the connection point for the event interface, and each add creates a new helper, advises it
 * and keeps it in a list with its cookie. Removing the last handler, or calling Dispose, unadvises
 * helpers and releases the connection point under a lock on the provider, so a later add starts
 * over.
 */
namespace PosDamAx
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>
    /// Receives IPosLogEvents callbacks for one subscription. Each add method of the provider sets
    /// one of the five delegate fields on a new helper. The source may call any method of the
    /// interface on any advised helper, so each method checks its own field and does nothing when
    /// it is null. The attributes hide the type in the type library and give it no class interface,
    /// so COM sees it only through IPosLogEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IPosLogEvents_SinkHelper : IPosLogEvents
    {
        /// <summary>
        /// The delegate fields are public so the provider can assign one right after Advise and
        /// compare it in its remove methods. A helper made by add_OnStatus has only this field set.
        /// </summary>
        public IPosLogEvents_OnStatusEventHandler m_OnStatusDelegate;
        public IPosLogEvents_OnReadEventHandler m_OnReadDelegate;
        public IPosLogEvents_OnDownloadEventHandler m_OnDownloadDelegate;
        public IPosLogEvents_OnDeleteEventHandler m_OnDeleteDelegate;
        public IPosLogEvents_OnErrorEventHandler m_OnErrorDelegate;
        /// <summary>
        /// Cookie that IConnectionPoint.Advise returned for this helper. Unadvise must get this
        /// same value to end the connection. It stays 0 until the provider stores the Advise
        /// result.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards both enum values unchanged. On helpers created for the other four events this
        /// field is null, so the call is a no-op.
        /// </summary>
        public void OnStatus(PosLogStatusEventT AStatusEvent, PosLogStatusT AStatus)
        {
            if (this.m_OnStatusDelegate != null)
            {
                this.m_OnStatusDelegate(AStatusEvent, AStatus);
            }
        }

        /// <summary>
        /// Passes the size through to the read handler, if this helper was made by add_OnRead.
        /// </summary>
        public void OnRead(int ASize)
        {
            if (this.m_OnReadDelegate != null)
            {
                this.m_OnReadDelegate(ASize);
            }
        }

        /// <summary>
        /// Passes both ints through unchanged. No range check is made here.
        /// </summary>
        public void OnDownload(int ACsv, int ACount)
        {
            if (this.m_OnDownloadDelegate != null)
            {
                this.m_OnDownloadDelegate(ACsv, ACount);
            }
        }

        /// <summary>
        /// Forwards the int as received. No conversion to bool is made here.
        /// </summary>
        public void OnDelete(int AAll)
        {
            if (this.m_OnDeleteDelegate != null)
            {
                this.m_OnDeleteDelegate(AAll);
            }
        }

        /// <summary>
        /// Passes the error code through to the error handler only when one was assigned.
        /// </summary>
        public void OnError(PosLogErrorT ACode)
        {
            if (this.m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(ACode);
            }
        }

        /// <summary>
        /// The constructor is internal, so only this assembly creates helpers. The assignments
        /// repeat the field defaults, leaving every delegate null until the provider sets one.
        /// </summary>
        internal IPosLogEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStatusDelegate = null;
            this.m_OnReadDelegate = null;
            this.m_OnDownloadDelegate = null;
            this.m_OnDeleteDelegate = null;
            this.m_OnErrorDelegate = null;
        }
    }

    internal sealed partial class IPosLogEvents_EventProvider : IPosLogEvents_Event, IDisposable
    {
        /// <summary>
        /// The source object given to the constructor. It is kept so that Init can look up the
        /// connection point on first use.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the helpers that were advised and not yet removed, in the order they were added.
        /// It is null exactly when pConnectionPoint is null, because Init sets both and the removal
        /// paths clear both.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value here means Init must run before the next Advise.
        /// </summary>
        private IConnectionPoint pConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point keyed by the GUID of IPosLogEvents and
        /// starts an empty helper list. It runs under the caller's lock and only while
        /// pConnectionPoint is null, so it never replaces a list that still holds helpers. If the
        /// lookup throws, the exception leaves through the caller's finally and the fields stay
        /// null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = typeof(IPosLogEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.pConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler through a helper and connection of its own. Adding the same
        /// delegate twice makes two helpers, so the handler runs twice per event and needs two
        /// removes.
        /// </summary>
        public void add_OnStatus(IPosLogEvents_OnStatusEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.pConnectionPoint == null)
                {
                    this.Init();
                }
                IPosLogEvents_SinkHelper helper = new IPosLogEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise comes before the delegate is set, so a callback arriving in between finds
                // a null field and is dropped. If Advise throws, the helper is never added to the
                // list.
                this.pConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnStatusDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper whose status delegate equals handler. Delegate equality
        /// compares target and method, so an equal delegate made separately also matches. A handler
        /// that was never added, or a null list, leaves everything unchanged.
        /// </summary>
        public void remove_OnStatus(IPosLogEvents_OnStatusEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // num is the count before removal, so num <= 1 means the list is now empty.
                    // Example: with [A, B, C], removing B gives num 3 and RemoveAt(1), B is
                    // unadvised and the connection point stays. With only [A], num is 1 and the
                    // connection point is released.
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        IPosLogEvents_SinkHelper helper = (IPosLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (((helper.m_OnStatusDelegate != null) && helper.m_OnStatusDelegate.Equals(handler)))
                        {
                            // The helper leaves the list before Unadvise. If Unadvise throws, the
                            // list no longer holds the helper, and finally still releases the
                            // lock.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.pConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                // Releasing the connection point and nulling both fields returns
                                // the provider to its unstarted state, so the next add runs Init
                                // again.
                                Marshal.ReleaseComObject(this.pConnectionPoint);
                                this.pConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // The loop must stop here: after RemoveAt the later indices have
                            // shifted and num no longer matches the count.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same steps as add_OnStatus but stores the handler in the read field, so only
        /// OnRead callbacks reach it.
        /// </summary>
        public void add_OnRead(IPosLogEvents_OnReadEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.pConnectionPoint == null)
                {
                    this.Init();
                }
                IPosLogEvents_SinkHelper helper = new IPosLogEvents_SinkHelper();
                int pdwCookie = 0;
                this.pConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnReadDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on the read field, so a helper holding an equal delegate for another event
        /// is not touched.
        /// </summary>
        public void remove_OnRead(IPosLogEvents_OnReadEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        IPosLogEvents_SinkHelper helper = (IPosLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (((helper.m_OnReadDelegate != null) && helper.m_OnReadDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.pConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                Marshal.ReleaseComObject(this.pConnectionPoint);
                                this.pConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a download handler with its own helper and cookie, creating the connection
        /// point first if needed.
        /// </summary>
        public void add_OnDownload(IPosLogEvents_OnDownloadEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.pConnectionPoint == null)
                {
                    this.Init();
                }
                IPosLogEvents_SinkHelper helper = new IPosLogEvents_SinkHelper();
                int pdwCookie = 0;
                this.pConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnDownloadDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first download helper with an equal delegate. If it was the last helper of
        /// any kind, the connection point is released.
        /// </summary>
        public void remove_OnDownload(IPosLogEvents_OnDownloadEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        IPosLogEvents_SinkHelper helper = (IPosLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (((helper.m_OnDownloadDelegate != null) && helper.m_OnDownloadDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.pConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                Marshal.ReleaseComObject(this.pConnectionPoint);
                                this.pConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a delete handler. It shares the connection point and list with helpers for
        /// the other four events.
        /// </summary>
        public void add_OnDelete(IPosLogEvents_OnDeleteEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.pConnectionPoint == null)
                {
                    this.Init();
                }
                IPosLogEvents_SinkHelper helper = new IPosLogEvents_SinkHelper();
                int pdwCookie = 0;
                this.pConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnDeleteDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Drops the first helper whose delete delegate equals handler. Other helpers keep their
        /// connections.
        /// </summary>
        public void remove_OnDelete(IPosLogEvents_OnDeleteEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        IPosLogEvents_SinkHelper helper = (IPosLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (((helper.m_OnDeleteDelegate != null) && helper.m_OnDeleteDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.pConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                Marshal.ReleaseComObject(this.pConnectionPoint);
                                this.pConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an error handler under the provider lock, on the same plan as the other add
        /// methods.
        /// </summary>
        public void add_OnError(IPosLogEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.pConnectionPoint == null)
                {
                    this.Init();
                }
                IPosLogEvents_SinkHelper helper = new IPosLogEvents_SinkHelper();
                int pdwCookie = 0;
                this.pConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first matching error helper. The count taken before removal decides whether
        /// the connection point is released.
        /// </summary>
        public void remove_OnError(IPosLogEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        IPosLogEvents_SinkHelper helper = (IPosLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (((helper.m_OnErrorDelegate != null) && helper.m_OnErrorDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.pConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                Marshal.ReleaseComObject(this.pConnectionPoint);
                                this.pConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Casts the source to IConnectionPointContainer, which throws InvalidCastException if the
        /// object does not implement it. No connection is made here; Init runs on the first add.
        /// </summary>
        public IPosLogEvents_EventProvider(object pCPContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)pCPContainer;
        }

        /// <summary>
        /// Runs the cleanup in ReleaseSinks now, then stops the garbage collector from running it a
        /// second time.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseSinks();
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Receives ISnmpTrapsEvents callbacks on the same one-delegate-per-helper plan as the PosLog
    /// helper. The provider sets one of the five fields, and each method checks its own field
    /// before forwarding.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISnmpTrapsEvents_SinkHelper : ISnmpTrapsEvents
    {
        public ISnmpTrapsEvents_OnInputEventHandler m_OnInputDelegate;
        public ISnmpTrapsEvents_OnAlarmEventHandler m_OnAlarmDelegate;
        public ISnmpTrapsEvents_OnSensorEventHandler m_OnSensorDelegate;
        public ISnmpTrapsEvents_OnAgentEventHandler m_OnAgentDelegate;
        public ISnmpTrapsEvents_OnStatusEventHandler m_OnStatusDelegate;
        /// <summary>
        /// Advise cookie for this helper, kept so the provider can pass it to Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes all eight arguments through in the same order. Nothing is parsed or checked here.
        /// </summary>
        public void OnInput(string IpAddress, bool Switch1, bool Switch2, int Analog, string MacAddress, int Time, string Timestamp, string Ip)
        {
            if (this.m_OnInputDelegate != null)
            {
                this.m_OnInputDelegate(IpAddress, Switch1, Switch2, Analog, MacAddress, Time, Timestamp, Ip);
            }
        }

        /// <summary>
        /// Forwards the nine alarm arguments unchanged, including the enum-typed description.
        /// </summary>
        public void OnAlarm(bool Dcd, int Type, SnmpTrapsAlarmDescT Description, int Priority, string Timestamp, string Ip, int Trap, string Group, string Adapter)
        {
            if (this.m_OnAlarmDelegate != null)
            {
                this.m_OnAlarmDelegate(Dcd, Type, Description, Priority, Timestamp, Ip, Trap, Group, Adapter);
            }
        }

        /// <summary>
        /// Forwards ten arguments, including the double value and the unit enum, with no
        /// conversion.
        /// </summary>
        public void OnSensor(string IpAddress, int DeviceNo, SnmpTrapsSensStateT State, double Value, SnmpTrapsUnitT Unit, int Alarm, string Timestamp, int Time, string Group, string Ip)
        {
            if (this.m_OnSensorDelegate != null)
            {
                this.m_OnSensorDelegate(IpAddress, DeviceNo, State, Value, Unit, Alarm, Timestamp, Time, Group, Ip);
            }
        }

        /// <summary>
        /// Passes the agent type and the other four arguments through to the agent handler when it
        /// is set.
        /// </summary>
        public void OnAgent(SnmpTrapsAgentTypeT AgentType, string IpAddress, int Version, string Timestamp, string Ip)
        {
            if (this.m_OnAgentDelegate != null)
            {
                this.m_OnAgentDelegate(AgentType, IpAddress, Version, Timestamp, Ip);
            }
        }

        /// <summary>
        /// Forwards the status and code enums. On helpers made for other events the field is null
        /// and nothing happens.
        /// </summary>
        public void OnStatus(SnmpTrapsStatusT AStatus, SnmpTrapsCodeT ACode)
        {
            if (this.m_OnStatusDelegate != null)
            {
                this.m_OnStatusDelegate(AStatus, ACode);
            }
        }

        /// <summary>
        /// Leaves the cookie at 0 and all delegates null. The provider fills in one delegate and
        /// the cookie after Advise.
        /// </summary>
        internal ISnmpTrapsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnInputDelegate = null;
            this.m_OnAlarmDelegate = null;
            this.m_OnSensorDelegate = null;
            this.m_OnAgentDelegate = null;
            this.m_OnStatusDelegate = null;
        }
    }

    internal sealed partial class ISnmpTrapsEvents_EventProvider : ISnmpTrapsEvents_Event, IDisposable
    {
        /// <summary>
        /// Container given to the constructor and used only by Init.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// List of advised helpers; it is null whenever pConnectionPoint is null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for ISnmpTrapsEvents. While it is null, the next add must run Init.
        /// </summary>
        private IConnectionPoint pConnectionPoint;

        /// <summary>
        /// Same lookup as the PosLog provider, but keyed by the GUID of ISnmpTrapsEvents, so the
        /// container must offer a connection point for that interface.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = typeof(ISnmpTrapsEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.pConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Advises a new helper for the input handler and records its cookie. A repeated add of the
        /// same delegate makes another helper.
        /// </summary>
        public void add_OnInput(ISnmpTrapsEvents_OnInputEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.pConnectionPoint == null)
                {
                    this.Init();
                }
                ISnmpTrapsEvents_SinkHelper helper = new ISnmpTrapsEvents_SinkHelper();
                int pdwCookie = 0;
                this.pConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnInputDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises the first helper whose input delegate equals handler. A null list or no match
        /// changes nothing.
        /// </summary>
        public void remove_OnInput(ISnmpTrapsEvents_OnInputEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count before removal: 1 means this removal empties the list, so the
                    // connection point is released below.
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        ISnmpTrapsEvents_SinkHelper helper = (ISnmpTrapsEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (((helper.m_OnInputDelegate != null) && helper.m_OnInputDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.pConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                Marshal.ReleaseComObject(this.pConnectionPoint);
                                this.pConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after one match, since the list has shifted and num is stale.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an alarm handler with its own helper, starting the connection point if none
        /// exists.
        /// </summary>
        public void add_OnAlarm(ISnmpTrapsEvents_OnAlarmEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.pConnectionPoint == null)
                {
                    this.Init();
                }
                ISnmpTrapsEvents_SinkHelper helper = new ISnmpTrapsEvents_SinkHelper();
                int pdwCookie = 0;
                this.pConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnAlarmDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one alarm helper per call, even when the same delegate was added more than once.
        /// </summary>
        public void remove_OnAlarm(ISnmpTrapsEvents_OnAlarmEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        ISnmpTrapsEvents_SinkHelper helper = (ISnmpTrapsEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (((helper.m_OnAlarmDelegate != null) && helper.m_OnAlarmDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.pConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                Marshal.ReleaseComObject(this.pConnectionPoint);
                                this.pConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a sensor handler under the provider lock.
        /// </summary>
        public void add_OnSensor(ISnmpTrapsEvents_OnSensorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.pConnectionPoint == null)
                {
                    this.Init();
                }
                ISnmpTrapsEvents_SinkHelper helper = new ISnmpTrapsEvents_SinkHelper();
                int pdwCookie = 0;
                this.pConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnSensorDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sensor helper with an equal delegate, and releases the connection
        /// point if the list becomes empty.
        /// </summary>
        public void remove_OnSensor(ISnmpTrapsEvents_OnSensorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        ISnmpTrapsEvents_SinkHelper helper = (ISnmpTrapsEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (((helper.m_OnSensorDelegate != null) && helper.m_OnSensorDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.pConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                Marshal.ReleaseComObject(this.pConnectionPoint);
                                this.pConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an agent handler. It shares the connection point with the other helpers.
        /// </summary>
        public void add_OnAgent(ISnmpTrapsEvents_OnAgentEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.pConnectionPoint == null)
                {
                    this.Init();
                }
                ISnmpTrapsEvents_SinkHelper helper = new ISnmpTrapsEvents_SinkHelper();
                int pdwCookie = 0;
                this.pConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnAgentDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Drops the first agent helper that matches. Other helpers keep their connections.
        /// </summary>
        public void remove_OnAgent(ISnmpTrapsEvents_OnAgentEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        ISnmpTrapsEvents_SinkHelper helper = (ISnmpTrapsEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (((helper.m_OnAgentDelegate != null) && helper.m_OnAgentDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.pConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                Marshal.ReleaseComObject(this.pConnectionPoint);
                                this.pConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a status handler for this interface. This is separate from the PosLog status
        /// event.
        /// </summary>
        public void add_OnStatus(ISnmpTrapsEvents_OnStatusEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.pConnectionPoint == null)
                {
                    this.Init();
                }
                ISnmpTrapsEvents_SinkHelper helper = new ISnmpTrapsEvents_SinkHelper();
                int pdwCookie = 0;
                this.pConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnStatusDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first status helper that matches, on the same rules as the other remove
        /// methods.
        /// </summary>
        public void remove_OnStatus(ISnmpTrapsEvents_OnStatusEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        ISnmpTrapsEvents_SinkHelper helper = (ISnmpTrapsEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (((helper.m_OnStatusDelegate != null) && helper.m_OnStatusDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.pConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                Marshal.ReleaseComObject(this.pConnectionPoint);
                                this.pConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object is not a connection point container.
        /// Nothing is advised until the first add.
        /// </summary>
        public ISnmpTrapsEvents_EventProvider(object pCPContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)pCPContainer;
        }

        /// <summary>
        /// Unadvises all remaining helpers through ReleaseSinks, then tells the garbage collector
        /// not to finalize this object. A second call finds pConnectionPoint null and does nothing.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseSinks();
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Receives IIoXmlEvents callbacks and forwards each one to its delegate field when that field
    /// is set. It has four callbacks plus a cookie field, so a provider can advise one helper per
    /// handler as with the other interfaces.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IIoXmlEvents_SinkHelper : IIoXmlEvents
    {
        public IIoXmlEvents_OnStatusEventHandler m_OnStatusDelegate;
        public IIoXmlEvents_OnValuesXmlEventHandler m_OnValuesXmlDelegate;
        public IIoXmlEvents_OnSetupXmlEventHandler m_OnSetupXmlDelegate;
        public IIoXmlEvents_OnErrorEventHandler m_OnErrorDelegate;
        /// <summary>
        /// Holds the Advise cookie so that the same connection can later be unadvised.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards the status event and status enums unchanged.
        /// </summary>
        public void OnStatus(IoXmlStatusEventT AStatusEvent, IoXmlStatusT AStatus)
        {
            if (this.m_OnStatusDelegate != null)
            {
                this.m_OnStatusDelegate(AStatusEvent, AStatus);
            }
        }

        /// <summary>
        /// Passes the count through to the values handler, if one is set.
        /// </summary>
        public void OnValuesXml(int ACount)
        {
            if (this.m_OnValuesXmlDelegate != null)
            {
                this.m_OnValuesXmlDelegate(ACount);
            }
        }

        /// <summary>
        /// Forwards the status and count together, unchanged.
        /// </summary>
        public void OnSetupXml(IoXmlStatusT AStatus, int ACount)
        {
            if (this.m_OnSetupXmlDelegate != null)
            {
                this.m_OnSetupXmlDelegate(AStatus, ACount);
            }
        }

        /// <summary>
        /// Passes the error code through only when an error handler was assigned.
        /// </summary>
        public void OnError(IoXmlErrorT ACode)
        {
            if (this.m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(ACode);
            }
        }

        /// <summary>
        /// Starts with no delegate and cookie 0, the same as the field defaults.
        /// </summary>
        internal IIoXmlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStatusDelegate = null;
            this.m_OnValuesXmlDelegate = null;
            this.m_OnSetupXmlDelegate = null;
            this.m_OnErrorDelegate = null;
        }
    }

    internal sealed partial class IPosLogEvents_EventProvider
    {
        /// <summary>
        /// These explicit interface events send += and -= on an IPosLogEvents_Event reference to
        /// the add_ and remove_ methods. Each subscription therefore creates or drops one helper.
        /// </summary>
        event IPosLogEvents_OnStatusEventHandler IPosLogEvents_Event.OnStatus { add { add_OnStatus(value); } remove { remove_OnStatus(value); } }
        event IPosLogEvents_OnReadEventHandler IPosLogEvents_Event.OnRead { add { add_OnRead(value); } remove { remove_OnRead(value); } }
        event IPosLogEvents_OnDownloadEventHandler IPosLogEvents_Event.OnDownload { add { add_OnDownload(value); } remove { remove_OnDownload(value); } }
        event IPosLogEvents_OnDeleteEventHandler IPosLogEvents_Event.OnDelete { add { add_OnDelete(value); } remove { remove_OnDelete(value); } }
        event IPosLogEvents_OnErrorEventHandler IPosLogEvents_Event.OnError { add { add_OnError(value); } remove { remove_OnError(value); } }

        /// <summary>
        /// The cleanup Dispose runs: unadvises every helper still in the list, releases the
        /// connection point and clears both fields, so a later add starts again from Init.
        /// </summary>
        private void ReleaseSinks()
        {
            // Takes the same lock as add and remove, so the list cannot change while it is being
            // walked.
            Monitor.Enter(this);
            try
            {
                // When pConnectionPoint is set, the list is set too. When it is null, nothing is
                // advised and the method does nothing.
                if (this.pConnectionPoint != null)
                {
                    foreach (IPosLogEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        // Each remaining helper is unadvised with its stored cookie before the
                        // connection point is released.
                        this.pConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.pConnectionPoint);
                    this.pConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class ISnmpTrapsEvents_EventProvider
    {
        /// <summary>
        /// Routes the five ISnmpTrapsEvents_Event events to the add_ and remove_ methods above, one
        /// helper per subscription.
        /// </summary>
        event ISnmpTrapsEvents_OnInputEventHandler ISnmpTrapsEvents_Event.OnInput { add { add_OnInput(value); } remove { remove_OnInput(value); } }
        event ISnmpTrapsEvents_OnAlarmEventHandler ISnmpTrapsEvents_Event.OnAlarm { add { add_OnAlarm(value); } remove { remove_OnAlarm(value); } }
        event ISnmpTrapsEvents_OnSensorEventHandler ISnmpTrapsEvents_Event.OnSensor { add { add_OnSensor(value); } remove { remove_OnSensor(value); } }
        event ISnmpTrapsEvents_OnAgentEventHandler ISnmpTrapsEvents_Event.OnAgent { add { add_OnAgent(value); } remove { remove_OnAgent(value); } }
        event ISnmpTrapsEvents_OnStatusEventHandler ISnmpTrapsEvents_Event.OnStatus { add { add_OnStatus(value); } remove { remove_OnStatus(value); } }

        /// <summary>
        /// The cleanup Dispose runs: unadvises every helper still in the list, releases the
        /// connection point and clears both fields, so a later add starts again from Init.
        /// </summary>
        private void ReleaseSinks()
        {
            Monitor.Enter(this);
            try
            {
                // A null connection point means nothing is advised, so repeated calls are no-ops.
                if (this.pConnectionPoint != null)
                {
                    foreach (ISnmpTrapsEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        // Ends each helper's connection with its own cookie before the connection
                        // point is let go.
                        this.pConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Releases the connection point and clears both fields, so a later add runs
                    // Init again.
                    Marshal.ReleaseComObject(this.pConnectionPoint);
                    this.pConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
