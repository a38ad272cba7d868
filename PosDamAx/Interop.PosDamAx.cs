/*
 * Declares the managed views of COM components under PosDamAx: dual interfaces for calls (IIoXml,
 * IPosLog, ISnmpTraps), dispatch source interfaces for the events they raise, delegate types that
 * mirror each event's signature, and event interfaces that map .NET event syntax onto an event
 * provider class. For IoXml events the provider is implemented here. The first handler added makes
 * it look up the component's connection point for IIoXmlEvents. Each added handler then gets its
 * own sink helper advised on that point. Removing the last handler, or disposing, unadvises the
 * sinks and releases the connection point, so both steps must run under the same instance lock.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Threading;
namespace PosDamAx
{
	/// <summary>
	/// FDual marks this as a dual interface, so methods are also called through the
	/// vtable in declaration order. Keep that order as it is, even where DispIds are out of
	/// sequence, or calls will land on the wrong method.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("35CFADB1-8B33-4FC1-8294-5A56FB638233")]
	[ComImport]
	public interface IIoXml
	{
		/// <summary>
		/// Without PreserveSig, a failing HRESULT surfaces as a COMException, and a declared int
		/// return maps to the method's retval out parameter rather than to the HRESULT.
		/// </summary>
		[DispId(1)]
		int Open();
		[DispId(2)]
		int Close();
		[DispId(3)]
		int GetValuesXml();
		[DispId(4)]
		int GetSetupXml();
		[DispId(5)]
		int SetOutput([In] int AId, [In] int AValue);
		[DispId(6)]
		int SetRange([In] int AId, [In] float AMin, [In] float AMax);
		[DispId(7)]
		int SetSensName([In] int AId, [In][MarshalAs(UnmanagedType.BStr)] string AName);
		/// <summary>
		/// The four out values come back together; BSTR outputs are converted to managed strings by
		/// the marshaler, so callers receive plain strings.
		/// </summary>
		[DispId(9)]
		void GetLastError(out int ASdkCode, out int ASysCode, [MarshalAs(UnmanagedType.BStr)] out string ASdkDesc, [MarshalAs(UnmanagedType.BStr)] out string ASysDesc, [In] int AGlobal);
		[DispId(10)]
		int IsBinaryInput([In] XmlSensorTypeT AType);
		[DispId(11)]
		int IsBinaryOutput([In] XmlSensorTypeT AType);
		[DispId(12)]
		int IsAnalogInput([In] XmlSensorTypeT AType);
		[DispId(22)]
		int GetValuesCount();
		/// <summary>
		/// Four BSTR outputs and an XmlSensorT struct are copied out for index i. GetSetupSensor
		/// has the same shape, and GetSensor adds an ASetup int as its last argument.
		/// </summary>
		[DispId(8)]
		int GetValuesSensor([In] int i, [MarshalAs(UnmanagedType.BStr)] out string AName, [MarshalAs(UnmanagedType.BStr)] out string ADevName, [MarshalAs(UnmanagedType.BStr)] out string AIP, [MarshalAs(UnmanagedType.BStr)] out string AMAC, out XmlSensorT ASensor);
		/// <summary>
		/// The struct is passed by reference but marked In, so the marshaler only sends it to the
		/// component and does not copy it back. The BSTR result is converted to a string.
		/// </summary>
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string XmlSensorEnumToStr([In] ref XmlSensorT ASensor, [In] XmlSensorEnumToStrT AField);
		[DispId(17)]
		int GetSetupCount();
		[DispId(23)]
		int GetSetupSensor([In] int i, [MarshalAs(UnmanagedType.BStr)] out string AName, [MarshalAs(UnmanagedType.BStr)] out string ADevName, [MarshalAs(UnmanagedType.BStr)] out string AIP, [MarshalAs(UnmanagedType.BStr)] out string AMAC, out XmlSensorT ASensor);
		[DispId(16)]
		int GetSensor([In] int i, [MarshalAs(UnmanagedType.BStr)] out string AName, [MarshalAs(UnmanagedType.BStr)] out string ADevName, [MarshalAs(UnmanagedType.BStr)] out string AIP, [MarshalAs(UnmanagedType.BStr)] out string AMAC, out XmlSensorT ASensor, [In] int ASetup);
		[DispId(24)]
		int GetCount([In] int ASetup);
		[DispId(26)]
		IoXmlStatusT GetStatus();
		/// <summary>
		/// DispId 13 sits last, so its vtable slot follows GetStatus; adding members anywhere but
		/// after this one shifts the slots the component expects.
		/// </summary>
		[DispId(13)]
		int SetCalib([In] int AId, [In] float ACalib);
	}
	/// <summary>
	/// InterfaceIsIDispatch makes this a pure dispatch sink, so events arrive by DispId alone. The
	/// numbers must match the ones the component fires, while method order does not matter.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("6C116A25-2C31-4665-BD99-8C8742607A05")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IIoXmlEvents
	{
		/// <summary>
		/// Event DispIds run 1, 3, 4, 6 with gaps, and a sink has to answer exactly these numbers.
		/// </summary>
		[DispId(1)]
		void OnStatus([In] IoXmlStatusEventT AStatusEvent, [In] IoXmlStatusT AStatus);
		[DispId(3)]
		void OnValuesXml([In] int ACount);
		[DispId(4)]
		void OnSetupXml([In] IoXmlStatusT AStatus, [In] int ACount);
		[DispId(6)]
		void OnError([In] IoXmlErrorT ACode);
	}
	/// <summary>
	/// Each delegate repeats its event's parameter list, so a handler can be stored in a sink
	/// helper. ComVisible(false) keeps these types out of any exported type library.
	/// </summary>
	[ComVisible(false)]
	public delegate void IIoXmlEvents_OnErrorEventHandler([In] IoXmlErrorT ACode);
	[ComVisible(false)]
	public delegate void IIoXmlEvents_OnSetupXmlEventHandler([In] IoXmlStatusT AStatus, [In] int ACount);
	[ComVisible(false)]
	public delegate void IIoXmlEvents_OnStatusEventHandler([In] IoXmlStatusEventT AStatusEvent, [In] IoXmlStatusT AStatus);
	[ComVisible(false)]
	public delegate void IIoXmlEvents_OnValuesXmlEventHandler([In] int ACount);
	internal sealed partial class IIoXmlEvents_EventProvider : IIoXmlEvents_Event, IDisposable
	{
		/// <summary>
		/// Given by the constructor; Init asks it for the IIoXmlEvents connection point.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink helper per added handler, in add order. It is null until the first add and
		/// again after the last remove or ReleaseSinks.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Non-null exactly when m_aEventSinkHelpers is non-null, because Init sets both and every
		/// release path clears both together; ReleaseSinks relies on this when it walks the list.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Runs lazily on the first add after construction or after a full release, so no
		/// connection is made while nobody listens.
		/// </summary>
		private void Init()
		{
			IConnectionPoint result = null;
			// FindConnectionPoint takes the source interface IID by reference, hence the local
			// copy of the GUID.
			Guid riid = typeof(IIoXmlEvents).GUID;
			this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out result);
			this.m_ConnectionPoint = result;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// All add, remove and release methods lock on this instance, so list changes and
		/// Advise/Unadvise calls never interleave between threads.
		/// </summary>
		public void add_OnStatus(IIoXmlEvents_OnStatusEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				// Each handler gets its own sink with its own cookie; adding the same delegate
				// twice advises two sinks, and the component then calls both.
				IIoXmlEvents_SinkHelper sink = new IIoXmlEvents_SinkHelper();
				int cookie = 0;
				// The sink joins the list only after Advise succeeds, so an exception there leaves
				// the list unchanged, and finally still releases the lock.
				this.m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				// Only the OnStatus field is set on this sink here; the other three delegate
				// fields are not assigned by this method.
				sink.m_OnStatusDelegate = value;
				this.m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes only the first sink whose OnStatus delegate equals value. Delegate equality
		/// compares target and method, so a new delegate to the same method and object matches.
		/// </summary>
		public void remove_OnStatus(IIoXmlEvents_OnStatusEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					// count is taken before RemoveAt, so count <= 1 below means the list has just
					// become empty.
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							IIoXmlEvents_SinkHelper sinkHelper = (IIoXmlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnStatusDelegate != null && sinkHelper.m_OnStatusDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: with sinks [A, B, C] and value matching B, count is 3,
								// B is removed and unadvised, and the connection point stays for A
								// and C. With only [A], count is 1, so the point is released and
								// both fields become null.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							// When no sink matches, the loop ends after the last index and nothing
							// changes; a null list (no adds yet) skips the search entirely.
							if (index >= count)
							{
								break;
							}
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
		/// Same steps as add_OnStatus, but the handler goes into the sink's OnValuesXml field.
		/// </summary>
		public void add_OnValuesXml(IIoXmlEvents_OnValuesXmlEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IIoXmlEvents_SinkHelper sink = new IIoXmlEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnValuesXmlDelegate = value;
				this.m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same search as remove_OnStatus, matching the OnValuesXml field; sinks added for other
		/// events are never matched, even with an equal delegate.
		/// </summary>
		public void remove_OnValuesXml(IIoXmlEvents_OnValuesXmlEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							IIoXmlEvents_SinkHelper sinkHelper = (IIoXmlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnValuesXmlDelegate != null && sinkHelper.m_OnValuesXmlDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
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
		/// Same steps as add_OnStatus, storing the handler in the OnSetupXml field.
		/// </summary>
		public void add_OnSetupXml(IIoXmlEvents_OnSetupXmlEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IIoXmlEvents_SinkHelper sink = new IIoXmlEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnSetupXmlDelegate = value;
				this.m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Matches on the OnSetupXml field; removing the last sink of any event kind releases the
		/// shared connection point.
		/// </summary>
		public void remove_OnSetupXml(IIoXmlEvents_OnSetupXmlEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							IIoXmlEvents_SinkHelper sinkHelper = (IIoXmlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnSetupXmlDelegate != null && sinkHelper.m_OnSetupXmlDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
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
		/// Same steps as add_OnStatus, storing the handler in the OnError field.
		/// </summary>
		public void add_OnError(IIoXmlEvents_OnErrorEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IIoXmlEvents_SinkHelper sink = new IIoXmlEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_OnErrorDelegate = value;
				this.m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Matches on the OnError field only; the first equal delegate wins if the same handler was
		/// added more than once.
		/// </summary>
		public void remove_OnError(IIoXmlEvents_OnErrorEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							IIoXmlEvents_SinkHelper sinkHelper = (IIoXmlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnErrorDelegate != null && sinkHelper.m_OnErrorDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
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
		/// The container is the COM object itself. The cast queries it for
		/// IConnectionPointContainer, and a failed query throws InvalidCastException here rather
		/// than at the first add.
		/// </summary>
		public IIoXmlEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}
		/// <summary>
		/// ReleaseSinks does all the cleanup under the lock, so disposing with no handlers added is
		/// harmless.
		/// </summary>
		public void Dispose()
		{
			this.ReleaseSinks();
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Dual like IIoXml, so vtable order follows declaration. The jump from DispId 7 to 15 does not
	/// leave vtable gaps.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("2C99EA40-97F9-4AB9-999C-872367F02FCC")]
	[ComImport]
	public interface IPosLog
	{
		[DispId(1)]
		int Open();
		[DispId(2)]
		int Close();
		[DispId(3)]
		int Delete();
		[DispId(4)]
		int DeleteAll();
		[DispId(5)]
		int GetLogFile();
		[DispId(6)]
		void GetLastError(out int ASdkCode, out int ASysCode, [MarshalAs(UnmanagedType.BStr)] out string ASdkDesc, [MarshalAs(UnmanagedType.BStr)] out string ASysDesc, [In] int AGlobal);
		[DispId(7)]
		PosLogStatusT GetStatus();
		/// <summary>
		/// Returns its status as the retval and reports a position through ASeek.
		/// </summary>
		[DispId(15)]
		int WriteToFile([In][MarshalAs(UnmanagedType.BStr)] string AName, out int ASeek);
		/// <summary>
		/// UnmanagedType.Struct on an object marshals it as a VARIANT, so the caller receives
		/// whatever the component packed into it, often an array or null.
		/// </summary>
		[DispId(16)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadLnArray();
		[DispId(17)]
		int ConvertBin2Csv();
		[DispId(18)]
		void ResetLn();
		/// <summary>
		/// Same VARIANT marshaling as ReadLnArray, but the data comes back through an out parameter
		/// while the int result is the retval.
		/// </summary>
		[DispId(19)]
		int ReadLn([MarshalAs(UnmanagedType.Struct)] out object AData);
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ReadLnStr();
		/// <summary>
		/// DateTime travels as an OLE Automation DATE and is converted to a DateTime on return.
		/// </summary>
		[DispId(21)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadRecArray(out DateTime ATime, out PosLogRecTypeT AType, out PosLogRecGroupT AGroup);
		[DispId(22)]
		int LoadFromCsvFile([In][MarshalAs(UnmanagedType.BStr)] string AName);
		[DispId(23)]
		int LoadFromBinFile([In][MarshalAs(UnmanagedType.BStr)] string AName);
	}
	/// <summary>
	/// Dispatch-only source for log events; the sink must answer DispIds 1 to 5.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("6AB6A3EF-C56A-4C4C-B19F-CB4DB13E2552")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPosLogEvents
	{
		[DispId(1)]
		void OnStatus([In] PosLogStatusEventT AStatusEvent, [In] PosLogStatusT AStatus);
		[DispId(2)]
		void OnRead([In] int ASize);
		[DispId(3)]
		void OnDownload([In] int ACsv, [In] int ACount);
		[DispId(4)]
		void OnDelete([In] int AAll);
		[DispId(5)]
		void OnError([In] PosLogErrorT ACode);
	}
	[ComVisible(false)]
	public delegate void IPosLogEvents_OnDeleteEventHandler([In] int AAll);
	[ComVisible(false)]
	public delegate void IPosLogEvents_OnDownloadEventHandler([In] int ACsv, [In] int ACount);
	[ComVisible(false)]
	public delegate void IPosLogEvents_OnErrorEventHandler([In] PosLogErrorT ACode);
	[ComVisible(false)]
	public delegate void IPosLogEvents_OnReadEventHandler([In] int ASize);
	[ComVisible(false)]
	public delegate void IPosLogEvents_OnStatusEventHandler([In] PosLogStatusEventT AStatusEvent, [In] PosLogStatusT AStatus);
	/// <summary>
	/// Dual interface with two members; Start and Stop take the first two vtable slots after
	/// IDispatch, whatever their DispIds.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("E0909AF4-B24B-4D47-ADD9-ACABE43E327F")]
	[ComImport]
	public interface ISnmpTraps
	{
		[DispId(2)]
		int Start();
		[DispId(3)]
		void Stop();
	}
	/// <summary>
	/// The trap source interface, dispatch only like the others. The type library's DispIds for
	/// it are not known here, so none are given.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("04F25870-33C5-4081-B284-00C19074C582")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISnmpTrapsEvents
	{
		/// <summary>
		/// In a dispatch interface, bool parameters marshal as VARIANT_BOOL by default, and BSTR
		/// strings arrive as managed strings.
		/// </summary>
		void OnInput([In][MarshalAs(UnmanagedType.BStr)] string IpAddress, [In] bool Switch1, [In] bool Switch2, [In] int Analog, [In][MarshalAs(UnmanagedType.BStr)] string MacAddress, [In] int Time, [In][MarshalAs(UnmanagedType.BStr)] string Timestamp, [In][MarshalAs(UnmanagedType.BStr)] string Ip);
		void OnAlarm([In] bool Dcd, [In] int Type, [In] SnmpTrapsAlarmDescT Description, [In] int Priority, [In][MarshalAs(UnmanagedType.BStr)] string Timestamp, [In][MarshalAs(UnmanagedType.BStr)] string Ip, [In] int Trap, [In][MarshalAs(UnmanagedType.BStr)] string Group, [In][MarshalAs(UnmanagedType.BStr)] string Adapter);
		void OnSensor([In][MarshalAs(UnmanagedType.BStr)] string IpAddress, [In] int DeviceNo, [In] SnmpTrapsSensStateT State, [In] double Value, [In] SnmpTrapsUnitT Unit, [In] int Alarm, [In][MarshalAs(UnmanagedType.BStr)] string Timestamp, [In] int Time, [In][MarshalAs(UnmanagedType.BStr)] string Group, [In][MarshalAs(UnmanagedType.BStr)] string Ip);
		void OnAgent([In] SnmpTrapsAgentTypeT AgentType, [In][MarshalAs(UnmanagedType.BStr)] string IpAddress, [In] int Version, [In][MarshalAs(UnmanagedType.BStr)] string Timestamp, [In][MarshalAs(UnmanagedType.BStr)] string Ip);
		void OnStatus([In] SnmpTrapsStatusT AStatus, [In] SnmpTrapsCodeT ACode);
	}
	/// <summary>
	/// Signature must match OnAgent in ISnmpTrapsEvents parameter for parameter, including the BStr
	/// marshaling.
	/// </summary>
	[ComVisible(false)]
	public delegate void ISnmpTrapsEvents_OnAgentEventHandler([In] SnmpTrapsAgentTypeT AgentType, [In][MarshalAs(UnmanagedType.BStr)] string IpAddress, [In] int Version, [In][MarshalAs(UnmanagedType.BStr)] string Timestamp, [In][MarshalAs(UnmanagedType.BStr)] string Ip);
	[ComVisible(false)]
	public delegate void ISnmpTrapsEvents_OnAlarmEventHandler([In] bool Dcd, [In] int Type, [In] SnmpTrapsAlarmDescT Description, [In] int Priority, [In][MarshalAs(UnmanagedType.BStr)] string Timestamp, [In][MarshalAs(UnmanagedType.BStr)] string Ip, [In] int Trap, [In][MarshalAs(UnmanagedType.BStr)] string Group, [In][MarshalAs(UnmanagedType.BStr)] string Adapter);
	[ComVisible(false)]
	public delegate void ISnmpTrapsEvents_OnInputEventHandler([In][MarshalAs(UnmanagedType.BStr)] string IpAddress, [In] bool Switch1, [In] bool Switch2, [In] int Analog, [In][MarshalAs(UnmanagedType.BStr)] string MacAddress, [In] int Time, [In][MarshalAs(UnmanagedType.BStr)] string Timestamp, [In][MarshalAs(UnmanagedType.BStr)] string Ip);
	[ComVisible(false)]
	public delegate void ISnmpTrapsEvents_OnSensorEventHandler([In][MarshalAs(UnmanagedType.BStr)] string IpAddress, [In] int DeviceNo, [In] SnmpTrapsSensStateT State, [In] double Value, [In] SnmpTrapsUnitT Unit, [In] int Alarm, [In][MarshalAs(UnmanagedType.BStr)] string Timestamp, [In] int Time, [In][MarshalAs(UnmanagedType.BStr)] string Group, [In][MarshalAs(UnmanagedType.BStr)] string Ip);
	[ComVisible(false)]
	public delegate void ISnmpTrapsEvents_OnStatusEventHandler([In] SnmpTrapsStatusT AStatus, [In] SnmpTrapsCodeT ACode);
	/// <summary>
	/// The events of IoXmlEvents; a subscriber reaches them through IIoXmlEvents_EventProvider.
	/// </summary>
	[Guid("6C116A25-2C31-4665-BD99-8C8742607A05")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	[ComEventInterface(typeof(IIoXmlEvents), typeof(IIoXmlEvents_EventProvider))]
	public interface IIoXmlEvents_Event
	{
		/// <summary>
		/// Adding or removing a handler on a component object cast to this interface calls the
		/// provider's add_ or remove_ method named for the event.
		/// </summary>
		event IIoXmlEvents_OnStatusEventHandler OnStatus;
		event IIoXmlEvents_OnValuesXmlEventHandler OnValuesXml;
		event IIoXmlEvents_OnSetupXmlEventHandler OnSetupXml;
		event IIoXmlEvents_OnErrorEventHandler OnError;
	}
	/// <summary>
	/// The events of PosLogEvents; a subscriber reaches them through IPosLogEvents_EventProvider.
	/// </summary>
	[Guid("6AB6A3EF-C56A-4C4C-B19F-CB4DB13E2552")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	[ComEventInterface(typeof(IPosLogEvents), typeof(IPosLogEvents_EventProvider))]
	public interface IPosLogEvents_Event
	{
		/// <summary>
		/// The ComEventInterface attribute routes these events to IPosLogEvents_EventProvider,
		/// created with the component object as its container.
		/// </summary>
		event IPosLogEvents_OnStatusEventHandler OnStatus;
		event IPosLogEvents_OnReadEventHandler OnRead;
		event IPosLogEvents_OnDownloadEventHandler OnDownload;
		event IPosLogEvents_OnDeleteEventHandler OnDelete;
		event IPosLogEvents_OnErrorEventHandler OnError;
	}
	/// <summary>
	/// The events of SnmpTrapsEvents; a subscriber reaches them through ISnmpTrapsEvents_EventProvider.
	/// </summary>
	[Guid("04F25870-33C5-4081-B284-00C19074C582")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	[ComEventInterface(typeof(ISnmpTrapsEvents), typeof(ISnmpTrapsEvents_EventProvider))]
	public interface ISnmpTrapsEvents_Event
	{
		/// <summary>
		/// Routed to ISnmpTrapsEvents_EventProvider in the same way as the other event interfaces.
		/// </summary>
		event ISnmpTrapsEvents_OnInputEventHandler OnInput;
		event ISnmpTrapsEvents_OnAlarmEventHandler OnAlarm;
		event ISnmpTrapsEvents_OnSensorEventHandler OnSensor;
		event ISnmpTrapsEvents_OnAgentEventHandler OnAgent;
		event ISnmpTrapsEvents_OnStatusEventHandler OnStatus;
	}
	internal sealed partial class IIoXmlEvents_EventProvider
	{
		/// <summary>
		/// These explicit implementations only forward to the public add_ and remove_ methods, so
		/// both paths share one lock and one sink list.
		/// </summary>
		event IIoXmlEvents_OnStatusEventHandler IIoXmlEvents_Event.OnStatus { add { add_OnStatus(value); } remove { remove_OnStatus(value); } }
		event IIoXmlEvents_OnValuesXmlEventHandler IIoXmlEvents_Event.OnValuesXml { add { add_OnValuesXml(value); } remove { remove_OnValuesXml(value); } }
		event IIoXmlEvents_OnSetupXmlEventHandler IIoXmlEvents_Event.OnSetupXml { add { add_OnSetupXml(value); } remove { remove_OnSetupXml(value); } }
		event IIoXmlEvents_OnErrorEventHandler IIoXmlEvents_Event.OnError { add { add_OnError(value); } remove { remove_OnError(value); } }
		/// <summary>
		/// Unadvises every sink still in the list, releases the connection point and clears both
		/// fields, so a later add starts again from Init.
		/// </summary>
		private void ReleaseSinks()
		{
			// Takes the same lock as add and remove, so a release cannot run between an Advise and
			// the list update.
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint != null)
				{
					// The loop unadvises each cookie but does not empty the list; the list itself
					// is dropped when the field is set to null.
					foreach (IIoXmlEvents_SinkHelper sink in this.m_aEventSinkHelpers)
					{
						this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					}
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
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
