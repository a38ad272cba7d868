/*
 * Bridges COM connection-point events to .NET delegates for two event interfaces, IIoNvtEvents and
 * IPsDowlEvents. Each provider wraps an object it treats as an IConnectionPointContainer and
 * connects lazily: the first add_ call runs Init, which finds the connection point for the event
 * interface's GUID. Every add_ call then creates a fresh sink helper, Advises it and keeps it with
 * its cookie in one shared list. When the COM source fires a callback, each advised helper
 * forwards it to the delegate it carries, if any. remove_ unadvises the first matching helper and
 * drops the connection point when the list empties, and Dispose unadvises whatever remains through
 * ReleaseSinks.
 */
using System;
using System.Runtime.InteropServices;

namespace IoNvtAx
{

	// Source interface IIoNvtEvents
	// Event sink helper Interface declaration
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IIoNvtEvents_SinkHelper : IIoNvtEvents
	{
		/// <summary>
		/// Each helper carries at most one non-null delegate, because every add_ method creates a
		/// fresh helper and sets only its own event's field. Every other callback reaching this
		/// helper finds null and does nothing.
		/// </summary>
		public IIoNvtEvents_OnStatusEventHandler m_OnStatusDelegate;

		public IIoNvtEvents_OnErrorEventHandler m_OnErrorDelegate;

		public IIoNvtEvents_OnBinaryEventEventHandler m_OnBinaryEventDelegate;

		public IIoNvtEvents_OnReceiveEventHandler m_OnReceiveDelegate;

		public IIoNvtEvents_OnSerialEventHandler m_OnSerialDelegate;

		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this helper. remove_ and ReleaseSinks
		/// pass it back to Unadvise to disconnect exactly this sink. It stays zero until the
		/// provider assigns it after Advise.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Called by the COM source through IIoNvtEvents and forwards the arguments unchanged when
		/// a delegate is set. The four callbacks below follow the same pattern.
		/// </summary>
		public void OnStatus(string AIP, int APort, IoNvtStatusEventT AStatus)
		{
			if (m_OnStatusDelegate != null)
			{
				m_OnStatusDelegate(AIP, APort, AStatus);
			}
		}

		public void OnError(IoNvtErrorT ACode)
		{
			if (m_OnErrorDelegate != null)
			{
				m_OnErrorDelegate(ACode);
			}
		}

		public void OnBinaryEvent(IoNvtBinaryEventT AEvent, int AValue)
		{
			if (m_OnBinaryEventDelegate != null)
			{
				m_OnBinaryEventDelegate(AEvent, AValue);
			}
		}

		public void OnReceive(int ASize)
		{
			if (m_OnReceiveDelegate != null)
			{
				m_OnReceiveDelegate(ASize);
			}
		}

		public void OnSerial(IoNvtBaudrateT ABaudrate, IoNvtDatasizeT ADatasize, IoNvtParityT AParity, IoNvtHandshakeT AHandshake, IoNvtStopbitsT AStopbits, int ASet)
		{
			if (m_OnSerialDelegate != null)
			{
				m_OnSerialDelegate(ABaudrate, ADatasize, AParity, AHandshake, AStopbits, ASet);
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly, such as the providers' add_ methods, creates
		/// helpers.
		/// </summary>
		internal IIoNvtEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnStatusDelegate = null;
			m_OnErrorDelegate = null;
			m_OnBinaryEventDelegate = null;
			m_OnReceiveDelegate = null;
			m_OnSerialDelegate = null;
			return;
		}
	}

	// Source interface IIoNvtEvents
	// Event interface implementation

	internal sealed partial class IIoNvtEvents_EventProvider : IIoNvtEvents_Event, IDisposable
	{
		/// <summary>
		/// Set by the constructor and read only by Init to look up the connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds the live helpers for all five events of this provider in one list, in the order
		/// they were added. It is null before the first add and again after the last remove or
		/// ReleaseSinks.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means not connected, and the add_ methods test it to decide whether Init must run
		/// first.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs under the provider's lock from an add_ method and starts a new empty helper list.
		/// If FindConnectionPoint throws, m_ConnectionPoint keeps its null value, so the next add
		/// tries the lookup again.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint anyConnectionPoint = null;
			System.Guid nvtIID = typeof(IIoNvtEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref nvtIID, out anyConnectionPoint);
			m_ConnectionPoint = anyConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
			return;
		}

		public void add_OnStatus(IIoNvtEvents_OnStatusEventHandler h)
		{
			// Every add_, remove_ and ReleaseSinks locks on the provider itself. List changes,
			// Advise and Unadvise on one provider therefore never interleave across threads.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// A new helper is made per call, even for a delegate that was already added.
				// Adding the same handler twice Advises two sinks, so it then runs twice per
				// event.
				IIoNvtEvents_SinkHelper sink = new IIoNvtEvents_SinkHelper();
				int cookie = 0;
				// If Advise throws, the helper never enters the list, the finally block releases
				// the lock, and the exception reaches the subscriber.
				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnStatusDelegate = h;
				// The helper joins the list only after Advise has succeeded, so every entry holds
				// a cookie from a successful Advise.
				m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Finds the first helper whose OnStatus delegate equals h. Delegate.Equals compares target
		/// and method, so a new delegate built from the same method and object also matches. A
		/// handler that was never added, or a call made while the list is null, changes nothing.
		/// </summary>
		public void remove_OnStatus(IIoNvtEvents_OnStatusEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// count covers helpers for every event on this provider, not only OnStatus.
					// Example: one OnStatus helper and one OnError helper give count 2, so
					// removing the OnStatus handler unadvises it but keeps the connection point
					// for OnError.
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						IIoNvtEvents_SinkHelper temp; do
						{
							temp =  (IIoNvtEvents_SinkHelper) (m_aEventSinkHelpers[i]);
							if ((temp.m_OnStatusDelegate != null) && (temp.m_OnStatusDelegate.Equals(h)))
							{
								// The loop breaks right after RemoveAt, so the shifted indices are
								// never read again.
								m_aEventSinkHelpers.RemoveAt(i);
								// The helper leaves the list before Unadvise. If Unadvise throws,
								// the helper is already gone, and the exception propagates with
								// the connection point still held.
								m_ConnectionPoint.Unadvise(temp.m_dwCookie);
								// count was read before RemoveAt, so a value of 1 means the
								// list is now empty. Example: with two handlers, the first remove
								// sees 2 and stops, and the second sees 1 and disconnects.
								if (!(count <= 1))
									break;
								// Once no helper remains, this drops the runtime wrapper's
								// reference to the connection point. Nulling both fields then
								// returns the provider to its state before the first add.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i = ((i + 1));
						}
						while (!(i >= count));
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same steps as add_OnStatus, but only the helper's OnError field is set.
		/// </summary>
		public void add_OnError(IIoNvtEvents_OnErrorEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IIoNvtEvents_SinkHelper sink = new IIoNvtEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnErrorDelegate = h;
				m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same search and teardown as remove_OnStatus, matching on the OnError delegate.
		/// </summary>
		public void remove_OnError(IIoNvtEvents_OnErrorEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						IIoNvtEvents_SinkHelper temp; do
						{
							temp =  (IIoNvtEvents_SinkHelper) (m_aEventSinkHelpers[i]);
							if ((temp.m_OnErrorDelegate != null) && (temp.m_OnErrorDelegate.Equals(h)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(temp.m_dwCookie);
								if (!(count <= 1))
									break;
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i = ((i + 1));
						}
						while (!(i >= count));
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same steps as add_OnStatus for the OnBinaryEvent field.
		/// </summary>
		public void add_OnBinaryEvent(IIoNvtEvents_OnBinaryEventEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IIoNvtEvents_SinkHelper sink = new IIoNvtEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnBinaryEventDelegate = h;
				m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same as remove_OnStatus, matching on the OnBinaryEvent delegate.
		/// </summary>
		public void remove_OnBinaryEvent(IIoNvtEvents_OnBinaryEventEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						IIoNvtEvents_SinkHelper temp; do
						{
							temp =  (IIoNvtEvents_SinkHelper) (m_aEventSinkHelpers[i]);
							if ((temp.m_OnBinaryEventDelegate != null) && (temp.m_OnBinaryEventDelegate.Equals(h)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(temp.m_dwCookie);
								if (!(count <= 1))
									break;
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i = ((i + 1));
						}
						while (!(i >= count));
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same steps as add_OnStatus for the OnReceive field.
		/// </summary>
		public void add_OnReceive(IIoNvtEvents_OnReceiveEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IIoNvtEvents_SinkHelper sink = new IIoNvtEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnReceiveDelegate = h;
				m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		public void remove_OnReceive(IIoNvtEvents_OnReceiveEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						IIoNvtEvents_SinkHelper temp; do
						{
							temp =  (IIoNvtEvents_SinkHelper) (m_aEventSinkHelpers[i]);
							if ((temp.m_OnReceiveDelegate != null) && (temp.m_OnReceiveDelegate.Equals(h)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(temp.m_dwCookie);
								if (!(count <= 1))
									break;
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i = ((i + 1));
						}
						while (!(i >= count));
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same steps as add_OnStatus for the OnSerial field.
		/// </summary>
		public void add_OnSerial(IIoNvtEvents_OnSerialEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IIoNvtEvents_SinkHelper sink = new IIoNvtEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnSerialDelegate = h;
				m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// If the same OnSerial delegate was added twice, one call removes only the earlier helper.
		/// A second remove is needed to disconnect the other.
		/// </summary>
		public void remove_OnSerial(IIoNvtEvents_OnSerialEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						IIoNvtEvents_SinkHelper temp; do
						{
							temp =  (IIoNvtEvents_SinkHelper) (m_aEventSinkHelpers[i]);
							if ((temp.m_OnSerialDelegate != null) && (temp.m_OnSerialDelegate.Equals(h)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(temp.m_dwCookie);
								if (!(count <= 1))
									break;
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i = ((i + 1));
						}
						while (!(i >= count));
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// The cast queries the object for IConnectionPointContainer and throws
		/// InvalidCastException if the object lacks it. No connection is made here; the first add_
		/// call does that through Init.
		/// </summary>
		public IIoNvtEvents_EventProvider(object anObject)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) anObject;
			return;
		}

		/// <summary>
		/// Runs the same locked teardown the last remove_ would do, but for every helper still
		/// listed.
		/// </summary>
		public void Dispose()
		{
			ReleaseSinks();
			System.GC.SuppressFinalize(this);
			return;
		}
	}



	// Source interface IPsDowlEvents
	// Event sink helper Interface declaration
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IPsDowlEvents_SinkHelper : IPsDowlEvents
	{
		/// <summary>
		/// The same one-delegate-per-helper rule as IIoNvtEvents_SinkHelper, applied to the five
		/// IPsDowlEvents callbacks.
		/// </summary>
		public IPsDowlEvents_OnStatusEventHandler m_OnStatusDelegate;

		public IPsDowlEvents_OnReceiveEventHandler m_OnReceiveDelegate;

		public IPsDowlEvents_OnAutoDetectEventHandler m_OnAutoDetectDelegate;

		public IPsDowlEvents_OnDisconnectEventHandler m_OnDisconnectDelegate;

		public IPsDowlEvents_OnErrorEventHandler m_OnErrorDelegate;

		/// <summary>
		/// Advise cookie for this helper, which Unadvise uses to disconnect it.
		/// </summary>
		public int m_dwCookie;

		public void OnStatus(string AIP, int APort, PsDowlStatusT AStatus)
		{
			if (m_OnStatusDelegate != null)
			{
				m_OnStatusDelegate(AIP, APort, AStatus);
			}
		}

		public void OnReceive(int ASize)
		{
			if (m_OnReceiveDelegate != null)
			{
				m_OnReceiveDelegate(ASize);
			}
		}

		/// <summary>
		/// Passes the three int values through untouched. Only a helper made by add_OnAutoDetect
		/// has this delegate set.
		/// </summary>
		public void OnAutoDetect(int ARepBuf, int ANvt, int ATea)
		{
			if (m_OnAutoDetectDelegate != null)
			{
				m_OnAutoDetectDelegate(ARepBuf, ANvt, ATea);
			}
		}

		public void OnDisconnect(string AIP, int APort, PsDowlStatusT AStatus, int AReady)
		{
			if (m_OnDisconnectDelegate != null)
			{
				m_OnDisconnectDelegate(AIP, APort, AStatus, AReady);
			}
		}

		/// <summary>
		/// Forwards the error code together with the SDK code and its description, which arrives
		/// already as a .NET string.
		/// </summary>
		public void OnError(PsDowlErrorT ACode, int ASdkCode, string ASdkDesc)
		{
			if (m_OnErrorDelegate != null)
			{
				m_OnErrorDelegate(ACode, ASdkCode, ASdkDesc);
			}
		}

		internal IPsDowlEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnStatusDelegate = null;
			m_OnReceiveDelegate = null;
			m_OnAutoDetectDelegate = null;
			m_OnDisconnectDelegate = null;
			m_OnErrorDelegate = null;
			return;
		}
	}

	// Source interface IPsDowlEvents
	// Event interface implementation

	internal sealed partial class IPsDowlEvents_EventProvider : IPsDowlEvents_Event, IDisposable
	{
		/// <summary>
		/// Mirrors the IIoNvtEvents_EventProvider fields but holds its own container, connection
		/// point and helper list.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint anyConnectionPoint = null;
			// Looks up the connection point by the IPsDowlEvents GUID, so sinks advised here
			// receive only IPsDowlEvents calls.
			System.Guid psDowlIID = typeof(IPsDowlEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref psDowlIID, out anyConnectionPoint);
			m_ConnectionPoint = anyConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
			return;
		}

		/// <summary>
		/// Same locking, lazy Init, Advise and list steps as the IIoNvtEvents provider's add_
		/// methods.
		/// </summary>
		public void add_OnStatus(IPsDowlEvents_OnStatusEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPsDowlEvents_SinkHelper sink = new IPsDowlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnStatusDelegate = h;
				m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Stops at the first equal OnStatus delegate. Helpers for other events are skipped but
		/// still counted in count.
		/// </summary>
		public void remove_OnStatus(IPsDowlEvents_OnStatusEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						IPsDowlEvents_SinkHelper temp; do
						{
							temp =  (IPsDowlEvents_SinkHelper) (m_aEventSinkHelpers[i]);
							if ((temp.m_OnStatusDelegate != null) && (temp.m_OnStatusDelegate.Equals(h)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(temp.m_dwCookie);
								// count is the count before RemoveAt, so 1 means the last
								// helper just went.
								if (!(count <= 1))
									break;
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i = ((i + 1));
						}
						while (!(i >= count));
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same steps as add_OnStatus for the OnReceive field.
		/// </summary>
		public void add_OnReceive(IPsDowlEvents_OnReceiveEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPsDowlEvents_SinkHelper sink = new IPsDowlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnReceiveDelegate = h;
				m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		public void remove_OnReceive(IPsDowlEvents_OnReceiveEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						IPsDowlEvents_SinkHelper temp; do
						{
							temp =  (IPsDowlEvents_SinkHelper) (m_aEventSinkHelpers[i]);
							if ((temp.m_OnReceiveDelegate != null) && (temp.m_OnReceiveDelegate.Equals(h)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(temp.m_dwCookie);
								if (!(count <= 1))
									break;
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i = ((i + 1));
						}
						while (!(i >= count));
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same steps as add_OnStatus for the OnAutoDetect field.
		/// </summary>
		public void add_OnAutoDetect(IPsDowlEvents_OnAutoDetectEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPsDowlEvents_SinkHelper sink = new IPsDowlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnAutoDetectDelegate = h;
				m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same as remove_OnStatus, matching on the OnAutoDetect delegate.
		/// </summary>
		public void remove_OnAutoDetect(IPsDowlEvents_OnAutoDetectEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						IPsDowlEvents_SinkHelper temp; do
						{
							temp =  (IPsDowlEvents_SinkHelper) (m_aEventSinkHelpers[i]);
							if ((temp.m_OnAutoDetectDelegate != null) && (temp.m_OnAutoDetectDelegate.Equals(h)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(temp.m_dwCookie);
								if (!(count <= 1))
									break;
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i = ((i + 1));
						}
						while (!(i >= count));
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same steps as add_OnStatus for the OnDisconnect field.
		/// </summary>
		public void add_OnDisconnect(IPsDowlEvents_OnDisconnectEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPsDowlEvents_SinkHelper sink = new IPsDowlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnDisconnectDelegate = h;
				m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same as remove_OnStatus, matching on the OnDisconnect delegate. The last helper removed
		/// releases the shared connection point.
		/// </summary>
		public void remove_OnDisconnect(IPsDowlEvents_OnDisconnectEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						IPsDowlEvents_SinkHelper temp; do
						{
							temp =  (IPsDowlEvents_SinkHelper) (m_aEventSinkHelpers[i]);
							if ((temp.m_OnDisconnectDelegate != null) && (temp.m_OnDisconnectDelegate.Equals(h)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(temp.m_dwCookie);
								if (!(count <= 1))
									break;
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i = ((i + 1));
						}
						while (!(i >= count));
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same steps as add_OnStatus for the OnError field.
		/// </summary>
		public void add_OnError(IPsDowlEvents_OnErrorEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPsDowlEvents_SinkHelper sink = new IPsDowlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnErrorDelegate = h;
				m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same as remove_OnStatus, matching on the OnError delegate.
		/// </summary>
		public void remove_OnError(IPsDowlEvents_OnErrorEventHandler h)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						IPsDowlEvents_SinkHelper temp; do
						{
							temp =  (IPsDowlEvents_SinkHelper) (m_aEventSinkHelpers[i]);
							if ((temp.m_OnErrorDelegate != null) && (temp.m_OnErrorDelegate.Equals(h)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(temp.m_dwCookie);
								if (!(count <= 1))
									break;
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i = ((i + 1));
						}
						while (!(i >= count));
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
			return;
		}

		/// <summary>
		/// Same cast and lazy connection as the IIoNvtEvents provider's constructor.
		/// </summary>
		public IPsDowlEvents_EventProvider(object anObject)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) anObject;
			return;
		}

		/// <summary>
		/// Tears down through this class's ReleaseSinks under the same lock the add_ and remove_
		/// methods take.
		/// </summary>
		public void Dispose()
		{
			ReleaseSinks();
			System.GC.SuppressFinalize(this);
			return;
		}
	}

	// The rest of both providers: the cleanup Dispose runs, and the events that
	// IIoNvtEvents_Event and IPsDowlEvents_Event declare, implemented through the add_ and
	// remove_ methods.
	internal sealed partial class IIoNvtEvents_EventProvider
	{
		/// <summary>
		/// Explicit interface events, so += or -= through an IIoNvtEvents_Event reference runs the
		/// matching add_ or remove_ method, which takes the lock.
		/// </summary>
		event IIoNvtEvents_OnStatusEventHandler IIoNvtEvents_Event.OnStatus { add { add_OnStatus(value); } remove { remove_OnStatus(value); } }

		event IIoNvtEvents_OnErrorEventHandler IIoNvtEvents_Event.OnError { add { add_OnError(value); } remove { remove_OnError(value); } }

		event IIoNvtEvents_OnBinaryEventEventHandler IIoNvtEvents_Event.OnBinaryEvent { add { add_OnBinaryEvent(value); } remove { remove_OnBinaryEvent(value); } }

		event IIoNvtEvents_OnReceiveEventHandler IIoNvtEvents_Event.OnReceive { add { add_OnReceive(value); } remove { remove_OnReceive(value); } }

		event IIoNvtEvents_OnSerialEventHandler IIoNvtEvents_Event.OnSerial { add { add_OnSerial(value); } remove { remove_OnSerial(value); } }

		/// <summary>
		/// Unadvises every helper still in the list, releases the connection point and clears both
		/// fields, so a later add starts again from Init.
		/// </summary>
		private void ReleaseSinks()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// A null connection point means nothing is advised, so a repeated Dispose does
				// nothing.
				if (m_ConnectionPoint != null)
				{
					// Iterates over the list without changing it. If one Unadvise throws, later
					// helpers stay advised, the connection point is not released, and the
					// exception leaves Dispose.
					foreach (IIoNvtEvents_SinkHelper sink in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}

	internal sealed partial class IPsDowlEvents_EventProvider
	{
		/// <summary>
		/// Maps the IPsDowlEvents_Event events onto this provider's add_ and remove_ methods in the
		/// same way.
		/// </summary>
		event IPsDowlEvents_OnStatusEventHandler IPsDowlEvents_Event.OnStatus { add { add_OnStatus(value); } remove { remove_OnStatus(value); } }

		event IPsDowlEvents_OnReceiveEventHandler IPsDowlEvents_Event.OnReceive { add { add_OnReceive(value); } remove { remove_OnReceive(value); } }

		event IPsDowlEvents_OnAutoDetectEventHandler IPsDowlEvents_Event.OnAutoDetect { add { add_OnAutoDetect(value); } remove { remove_OnAutoDetect(value); } }

		event IPsDowlEvents_OnDisconnectEventHandler IPsDowlEvents_Event.OnDisconnect { add { add_OnDisconnect(value); } remove { remove_OnDisconnect(value); } }

		event IPsDowlEvents_OnErrorEventHandler IPsDowlEvents_Event.OnError { add { add_OnError(value); } remove { remove_OnError(value); } }

		/// <summary>
		/// Same cleanup as IIoNvtEvents_EventProvider.ReleaseSinks.
		/// </summary>
		private void ReleaseSinks()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// Same null check as the other provider, so a second Dispose returns without work.
				if (m_ConnectionPoint != null)
				{
					foreach (IPsDowlEvents_SinkHelper sink in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					// Releases the wrapper's reference only after every listed sink has been
					// unadvised.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
