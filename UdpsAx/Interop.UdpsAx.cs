#pragma warning disable CS1591

namespace UdpsAx
{
    /// <summary>
    /// Sink the control calls back into. ClassInterfaceType.None generates no class interface, so
    /// COM reaches it only as IUdpsEvents, and FHidden keeps it out of type-library browsers. Each
    /// add_ method of the provider creates its own instance and fills just one of the five delegate
    /// fields.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IUdpsEvents_SinkHelper : IUdpsEvents
    {
        /// <summary>
        /// These fields are public so the provider can fill them after Advise; a null field makes
        /// the matching callback a no-op.
        /// </summary>
        public IUdpsEvents_OnSearchEventHandler m_OnSearchDelegate;

        public IUdpsEvents_OnSearchingEventHandler m_OnSearchingDelegate;

        public IUdpsEvents_OnSetupRunningEventHandler m_OnSetupRunningDelegate;

        public IUdpsEvents_OnSetupEventHandler m_OnSetupDelegate;

        public IUdpsEvents_OnErrorEventHandler m_OnErrorDelegate;

        /// <summary>
        /// Cookie that IConnectionPoint.Advise returned for this sink; Unadvise needs it to detach
        /// this sink and no other.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The control calls this on every advised sink, including sinks created for other events,
        /// so the null check is what keeps those sinks silent. The same check guards each callback
        /// below.
        /// </summary>
        public void OnSearch()
        {
            if (m_OnSearchDelegate != null)
            {
                m_OnSearchDelegate();
            }
        }

        public void OnSearching()
        {
            if (m_OnSearchingDelegate != null)
            {
                m_OnSearchingDelegate();
            }
        }

        public void OnSetupRunning()
        {
            if (m_OnSetupRunningDelegate != null)
            {
                m_OnSetupRunningDelegate();
            }
        }

        public void OnSetup()
        {
            if (m_OnSetupDelegate != null)
            {
                m_OnSetupDelegate();
            }
        }

        /// <summary>
        /// Code is forwarded exactly as received; nothing here limits it to the two named
        /// UdpsErrorT members.
        /// </summary>
        public void OnError([global::System.Runtime.InteropServices.In] UdpsErrorT Code)
        {
            if (m_OnErrorDelegate != null)
            {
                m_OnErrorDelegate(Code);
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates sinks. The explicit assignments restate the
        /// defaults, leaving a sink that ignores every callback until the provider sets a delegate
        /// and cookie.
        /// </summary>
        internal IUdpsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnSearchDelegate = null;
            m_OnSearchingDelegate = null;
            m_OnSetupRunningDelegate = null;
            m_OnSetupDelegate = null;
            m_OnErrorDelegate = null;
        }
    }

    /// <summary>
    /// Ties managed event subscriptions to the control's connection point. It holds the container
    /// from construction, but Init runs only on the first add. After the last sink is removed or
    /// Dispose runs, both the connection point and the list are null again, so the next add starts
    /// over.
    /// </summary>
    internal sealed class IUdpsEvents_EventProvider : IUdpsEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// The control's object seen as a connection-point container. It is set once in the
        /// constructor and never cleared, which lets Init run again after a full teardown.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one IUdpsEvents_SinkHelper per subscribed handler, in subscription order. It is
        /// null exactly when m_ConnectionPoint is null, because Init and every teardown path set
        /// the two together.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point for IUdpsEvents. Null means no sink is advised, so the next add must
        /// call Init first.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point by the GUID of IUdpsEvents, the interface the sinks
        /// implement. If FindConnectionPoint throws, neither field changes and the exception leaves
        /// through the caller's finally, so a later add tries again.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
            global::System.Guid guid = typeof(IUdpsEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
            m_ConnectionPoint = ppCP;
            // A fresh list is safe here because Init runs only while m_ConnectionPoint is null,
            // and every path that nulls it also nulls the list, so no advised sink is dropped.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Every subscription advises a new sink, even for a handler already added. Adding the same
        /// handler twice makes it run twice per event and requires two removes. Locking this
        /// instance serializes all add, remove and Dispose calls, since they share the two fields.
        /// </summary>
        public void add_OnSearch(IUdpsEvents_OnSearchEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int pdwCookie = 0;
                IUdpsEvents_SinkHelper iUdpsEvents_SinkHelper = new IUdpsEvents_SinkHelper();
                // Advise runs before the sink is recorded, so if it throws nothing is added and
                // the finally still releases the lock. Between Advise and the delegate assignment
                // the sink may already receive a call; its null delegate turns that call into a
                // no-op.
                m_ConnectionPoint.Advise(iUdpsEvents_SinkHelper, out pdwCookie);
                iUdpsEvents_SinkHelper.m_dwCookie = pdwCookie;
                iUdpsEvents_SinkHelper.m_OnSearchDelegate = handler;
                m_aEventSinkHelpers.Add(iUdpsEvents_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first sink, in subscription order, whose OnSearch delegate Equals the
        /// handler, then unadvises it by its cookie. An unknown handler, or a provider with no
        /// list, leaves everything unchanged.
        /// </summary>
        public void remove_OnSearch(IUdpsEvents_OnSearchEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // count is read before RemoveAt, and the loop breaks right after the removal,
                    // so the shrinking list is never indexed past its end.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IUdpsEvents_SinkHelper iUdpsEvents_SinkHelper = (IUdpsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (iUdpsEvents_SinkHelper.m_OnSearchDelegate != null && iUdpsEvents_SinkHelper.m_OnSearchDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(iUdpsEvents_SinkHelper.m_dwCookie);
                            // count is the size before removal, so count <= 1 means the list is
                            // now empty; the connection point is then released and both fields
                            // nulled. Example: with one OnSearch sink and one OnError sink,
                            // removing the OnSearch handler sees count 2 and keeps the connection.
                            // Removing the OnError handler next sees count 1 and tears it down.
                            if (count <= 1)
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence as add_OnSearch, storing the handler in m_OnSearchingDelegate.
        /// </summary>
        public void add_OnSearching(IUdpsEvents_OnSearchingEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int pdwCookie = 0;
                IUdpsEvents_SinkHelper iUdpsEvents_SinkHelper = new IUdpsEvents_SinkHelper();
                m_ConnectionPoint.Advise(iUdpsEvents_SinkHelper, out pdwCookie);
                iUdpsEvents_SinkHelper.m_dwCookie = pdwCookie;
                iUdpsEvents_SinkHelper.m_OnSearchingDelegate = handler;
                m_aEventSinkHelpers.Add(iUdpsEvents_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on m_OnSearchingDelegate, so the same delegate subscribed to a different
        /// event is never removed here.
        /// </summary>
        public void remove_OnSearching(IUdpsEvents_OnSearchingEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IUdpsEvents_SinkHelper iUdpsEvents_SinkHelper = (IUdpsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (iUdpsEvents_SinkHelper.m_OnSearchingDelegate != null && iUdpsEvents_SinkHelper.m_OnSearchingDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(iUdpsEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence as add_OnSearch, storing the handler in m_OnSetupRunningDelegate.
        /// </summary>
        public void add_OnSetupRunning(IUdpsEvents_OnSetupRunningEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int pdwCookie = 0;
                IUdpsEvents_SinkHelper iUdpsEvents_SinkHelper = new IUdpsEvents_SinkHelper();
                m_ConnectionPoint.Advise(iUdpsEvents_SinkHelper, out pdwCookie);
                iUdpsEvents_SinkHelper.m_dwCookie = pdwCookie;
                iUdpsEvents_SinkHelper.m_OnSetupRunningDelegate = handler;
                m_aEventSinkHelpers.Add(iUdpsEvents_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on m_OnSetupRunningDelegate. The teardown at count &lt;= 1 counts sinks of
        /// every event, not just this one.
        /// </summary>
        public void remove_OnSetupRunning(IUdpsEvents_OnSetupRunningEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IUdpsEvents_SinkHelper iUdpsEvents_SinkHelper = (IUdpsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (iUdpsEvents_SinkHelper.m_OnSetupRunningDelegate != null && iUdpsEvents_SinkHelper.m_OnSetupRunningDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(iUdpsEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence as add_OnSearch, storing the handler in m_OnSetupDelegate.
        /// </summary>
        public void add_OnSetup(IUdpsEvents_OnSetupEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int pdwCookie = 0;
                IUdpsEvents_SinkHelper iUdpsEvents_SinkHelper = new IUdpsEvents_SinkHelper();
                m_ConnectionPoint.Advise(iUdpsEvents_SinkHelper, out pdwCookie);
                iUdpsEvents_SinkHelper.m_dwCookie = pdwCookie;
                iUdpsEvents_SinkHelper.m_OnSetupDelegate = handler;
                m_aEventSinkHelpers.Add(iUdpsEvents_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on m_OnSetupDelegate, removing the first matching sink and unadvising it.
        /// </summary>
        public void remove_OnSetup(IUdpsEvents_OnSetupEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IUdpsEvents_SinkHelper iUdpsEvents_SinkHelper = (IUdpsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (iUdpsEvents_SinkHelper.m_OnSetupDelegate != null && iUdpsEvents_SinkHelper.m_OnSetupDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(iUdpsEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence as add_OnSearch, storing the handler in m_OnErrorDelegate, the only
        /// delegate that receives an argument.
        /// </summary>
        public void add_OnError(IUdpsEvents_OnErrorEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                int pdwCookie = 0;
                IUdpsEvents_SinkHelper iUdpsEvents_SinkHelper = new IUdpsEvents_SinkHelper();
                m_ConnectionPoint.Advise(iUdpsEvents_SinkHelper, out pdwCookie);
                iUdpsEvents_SinkHelper.m_dwCookie = pdwCookie;
                iUdpsEvents_SinkHelper.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(iUdpsEvents_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on m_OnErrorDelegate. As in the other remove methods, the connection point
        /// is released only when this removal empties the list.
        /// </summary>
        public void remove_OnError(IUdpsEvents_OnErrorEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IUdpsEvents_SinkHelper iUdpsEvents_SinkHelper = (IUdpsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (iUdpsEvents_SinkHelper.m_OnErrorDelegate != null && iUdpsEvents_SinkHelper.m_OnErrorDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(iUdpsEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the cast. If the object does not implement IConnectionPointContainer, the
        /// cast throws InvalidCastException; otherwise no connection is made until a handler is
        /// added.
        /// </summary>
        public IUdpsEvents_EventProvider(object RCWObject)
        {
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWObject;
        }

        /// <summary>
        /// Unadvises every sink still advised and releases the connection point, then stops
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means nothing is advised. A second Dispose, or one after
                // all handlers were removed, therefore does nothing inside the lock.
                if (m_ConnectionPoint != null)
                {
                    // The list cannot be null here, since it is nulled only together with the
                    // connection point.
                    foreach (IUdpsEvents_SinkHelper iUdpsEvents_SinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(iUdpsEvents_SinkHelper.m_dwCookie);
                    }
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Explicit implementations: each add or remove on the IUdpsEvents_Event interface calls
        /// the matching add_ or remove_ method, one pair per event.
        /// </summary>
        event IUdpsEvents_OnSearchEventHandler IUdpsEvents_Event.OnSearch { add { add_OnSearch(value); } remove { remove_OnSearch(value); } }

        event IUdpsEvents_OnSearchingEventHandler IUdpsEvents_Event.OnSearching { add { add_OnSearching(value); } remove { remove_OnSearching(value); } }

        event IUdpsEvents_OnSetupRunningEventHandler IUdpsEvents_Event.OnSetupRunning { add { add_OnSetupRunning(value); } remove { remove_OnSetupRunning(value); } }

        event IUdpsEvents_OnSetupEventHandler IUdpsEvents_Event.OnSetup { add { add_OnSetup(value); } remove { remove_OnSetup(value); } }

        event IUdpsEvents_OnErrorEventHandler IUdpsEvents_Event.OnError { add { add_OnError(value); } remove { remove_OnError(value); } }
    }

    /// <summary>
    /// The flags mark a dual, dispatchable interface. Early-bound calls go through the
    /// vtable, so the member order must match the control's interface, and the DispIds must match
    /// for late-bound calls.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("DAB1060A-F0FE-4321-A828-131BD8DB61DD")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IUdps
    {
        /// <summary>
        /// InternalCall marks these members as having no managed body, so each call goes to the COM
        /// object. The int results are returned to the caller exactly as the control produces them;
        /// nothing here interprets them.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Search();

        /// <summary>
        /// Setup, SetDefault and GetDevice each take one int marked In, which is passed to the
        /// control and not written back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Setup([global::System.Runtime.InteropServices.In] int i);

        [global::System.Runtime.InteropServices.DispId(22)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetDefault([global::System.Runtime.InteropServices.In] int i);

        [global::System.Runtime.InteropServices.DispId(19)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetDevice([global::System.Runtime.InteropServices.In] int i);

        /// <summary>
        /// All four results come back through out parameters. The two BStr-marshaled strings arrive
        /// as managed strings.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(3)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLastError([global::System.Runtime.InteropServices.Out] out int ASdkCode, [global::System.Runtime.InteropServices.Out] out int ASysCode, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)][global::System.Runtime.InteropServices.Out] out string ASdkDesc, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)][global::System.Runtime.InteropServices.Out] out string ASysDesc);

        [global::System.Runtime.InteropServices.DispId(8)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCount();

        /// <summary>
        /// The control's integer is returned as UdpsStatusT. A value outside 0 to 2 still converts,
        /// because C# enums accept any value of their underlying type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(9)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        UdpsStatusT GetStatus();

        /// <summary>
        /// The address and TCP port of the device the last GetDevice selected.
        /// </summary>
        string IP { [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; }

        /// <summary>
        /// Only a getter is declared, so Port, like IP, is read-only from managed code.
        /// </summary>
        int Port { get; }
    }

    /// <summary>
    /// The control as the program uses it: its methods and properties together with its events.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface Udps : IUdps, IUdpsEvents_Event
    {
    }

    /// <summary>
    /// The events the program subscribes to; on Windows the runtime routes them through
    /// IUdpsEvents_EventProvider to the control's IUdpsEvents connection point.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("0ACBCCE9-ABB7-4A12-8A4E-AFB41DDA13BD")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ComVisible(false)]
    [global::System.Runtime.InteropServices.ComEventInterface(typeof(IUdpsEvents), typeof(IUdpsEvents_EventProvider))]
    public interface IUdpsEvents_Event
    {
        /// <summary>
        /// Each of these events gets one sink per added handler through the provider's add_
        /// methods. The delegate types match the IUdpsEvents methods one to one.
        /// </summary>
        event IUdpsEvents_OnSearchEventHandler OnSearch;

        event IUdpsEvents_OnSearchingEventHandler OnSearching;

        event IUdpsEvents_OnSetupRunningEventHandler OnSetupRunning;

        event IUdpsEvents_OnSetupEventHandler OnSetup;

        event IUdpsEvents_OnErrorEventHandler OnError;
    }

    /// <summary>
    /// InterfaceIsIDispatch makes this an IDispatch-only interface, so the control raises events by
    /// DispId. The numbers 1 to 5 decide which method runs.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("0ACBCCE9-ABB7-4A12-8A4E-AFB41DDA13BD")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IUdpsEvents
    {
        /// <summary>
        /// OnSearch, OnSearching, OnSetupRunning and OnSetup take no arguments; only OnError,
        /// DispId 5, carries data.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnSearch();

        [global::System.Runtime.InteropServices.DispId(2)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnSearching();

        [global::System.Runtime.InteropServices.DispId(3)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnSetupRunning();

        [global::System.Runtime.InteropServices.DispId(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnSetup();

        /// <summary>
        /// Code arrives as UdpsErrorT. Because enums accept any int, a value other than 0 or 1
        /// reaches handlers unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(5)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnError([global::System.Runtime.InteropServices.In] UdpsErrorT Code);
    }

    /// <summary>
    /// These are the managed handler types the sink helper stores and the provider compares with
    /// Equals. ComVisible(false) keeps them out of what COM sees.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IUdpsEvents_OnErrorEventHandler([global::System.Runtime.InteropServices.In] UdpsErrorT Code);

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IUdpsEvents_OnSearchEventHandler();

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IUdpsEvents_OnSearchingEventHandler();

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IUdpsEvents_OnSetupEventHandler();

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IUdpsEvents_OnSetupRunningEventHandler();

    /// <summary>
    /// Creatable class for the control: FCanCreate and ComImport let `new UdpsClass()` create the
    /// COM object identified by this GUID. The ComSourceInterfaces string, a list ended by two null
    /// characters, names IUdpsEvents as its only event source.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("5DA238B7-400E-43ED-867B-6A7BFCE055CD")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("UdpsAx.IUdpsEvents\0\0")]
    public class UdpsClass : IUdps, Udps, IUdpsEvents_Event
    {
        /// <summary>
        /// These extern members have no managed body; the runtime forwards each call to the created
        /// COM object. They repeat the DispIds of IUdps, so a call reaches the same control member
        /// through the class or through the interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Search();

        [global::System.Runtime.InteropServices.DispId(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Setup([global::System.Runtime.InteropServices.In] int i);

        [global::System.Runtime.InteropServices.DispId(22)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetDefault([global::System.Runtime.InteropServices.In] int i);

        [global::System.Runtime.InteropServices.DispId(19)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetDevice([global::System.Runtime.InteropServices.In] int i);

        [global::System.Runtime.InteropServices.DispId(3)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetLastError([global::System.Runtime.InteropServices.Out] out int ASdkCode, [global::System.Runtime.InteropServices.Out] out int ASysCode, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)][global::System.Runtime.InteropServices.Out] out string ASdkDesc, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)][global::System.Runtime.InteropServices.Out] out string ASysDesc);

        [global::System.Runtime.InteropServices.DispId(8)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetCount();

        [global::System.Runtime.InteropServices.DispId(9)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern UdpsStatusT GetStatus();

        /// <summary>
        /// The getter repeats the BStr return marshaling of IUdps.IP, so the string converts the
        /// same way whichever type it is read through.
        /// </summary>
        public virtual extern string IP { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; }

        public virtual extern int Port { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// These events have no backing delegate field. Adding or removing a handler reaches the
        /// provider's add_ or remove_ method for that event.
        /// </summary>
        public virtual extern event IUdpsEvents_OnSearchEventHandler OnSearch;

        public virtual extern event IUdpsEvents_OnSearchingEventHandler OnSearching;

        public virtual extern event IUdpsEvents_OnSetupRunningEventHandler OnSetupRunning;

        public virtual extern event IUdpsEvents_OnSetupEventHandler OnSetup;

        public virtual extern event IUdpsEvents_OnErrorEventHandler OnError;
    }

    /// <summary>
    /// The members take the implicit values 0 and 1, which must stay equal to the codes the control
    /// passes to OnError. Reordering or inserting a member would change them.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("97213EF9-06B3-4F8D-841B-A16728B3F7E2")]
    public enum UdpsErrorT
    {
        UDPS_ERROR_SEARCH,
        UDPS_ERROR_SETUP
    }

    /// <summary>
    /// The members take the implicit values 0, 1 and 2 that GetStatus returns, so their order must
    /// stay as declared.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("7AC578FA-8B49-4875-A6F5-E2B4425729BA")]
    public enum UdpsStatusT
    {
        UDPS_STATUS_READY,
        UDPS_STATUS_SEARCH,
        UDPS_STATUS_SETUP
    }
}
#pragma warning restore CS1591
