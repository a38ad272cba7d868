#pragma warning disable CS1591

namespace IoNvtAx
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    // Guid for the interface IoNvtEvents
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("3A48C7D3-C87B-4806-B149-18E6636C7467")]
    [System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IIoNvtEvents
    {
        /// <summary>
        /// The object invokes these callbacks by dispatch ID, not by declaration position. OnStatus
        /// is raised as ID 10, so changing the number here routes that call to the wrong handler or
        /// to none.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStatus([In, MarshalAs(UnmanagedType.BStr)] string AIP, [In] int APort, [In] IoNvtStatusEventT AStatus);

        /// <summary>
        /// Carries only the error code. The SDK and system descriptions are read separately through
        /// GetLastError's out parameters.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnError([In] IoNvtErrorT ACode);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnBinaryEvent([In] IoNvtBinaryEventT AEvent, [In] int AValue);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnReceive([In] int ASize);

        /// <summary>
        /// Carries the same five settings, in the same order, as the IoNvtSerialT fields, followed
        /// by an extra int ASet. IIoNvtEvents_OnSerialEventHandler must keep this exact parameter
        /// list.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnSerial([In] IoNvtBaudrateT ABaudrate, [In] IoNvtDatasizeT ADatasize, [In] IoNvtParityT AParity, [In] IoNvtHandshakeT AHandshake, [In] IoNvtStopbitsT AStopbits, [In] int ASet);
    }

    // Enums
    // Guid for the enum IoNvtBaudrateT
    [Guid("7628650A-702E-4FEC-8A0C-9CCB77CF490A")]
    public enum IoNvtBaudrateT
    {
        /// <summary>
        /// These are ordinals, not rates: IONVT_BAUDRATE_300 is 0, IONVT_BAUDRATE_9600 is 5 and
        /// IONVT_BAUDRATE_115200 is 9. Casting 9600 to this type therefore gives an unnamed value.
        /// Inserting or reordering members shifts every later number sent across COM.
        /// </summary>
        IONVT_BAUDRATE_300,   
        IONVT_BAUDRATE_600,   
        IONVT_BAUDRATE_1200,   
        IONVT_BAUDRATE_2400,   
        IONVT_BAUDRATE_4800,   
        IONVT_BAUDRATE_9600,   
        IONVT_BAUDRATE_19200,   
        IONVT_BAUDRATE_38400,   
        IONVT_BAUDRATE_57600,   
        IONVT_BAUDRATE_115200,  
    }

    // Guid for the enum IoNvtBinaryEventT
    [Guid("E204D854-B7A9-41FC-866A-2D20F11CA7B2")]
    public enum IoNvtBinaryEventT
    {
        /// <summary>
        /// Sent as AEvent in OnBinaryEvent alongside an int AValue, with values 0 (GET_INPUTS)
        /// through 4 (INPUT_CHANGE). The order must match the COM definition because only the int
        /// crosses.
        /// </summary>
        IONVT_EVENT_GET_INPUTS,   
        IONVT_EVENT_GET_OUTPUTS,   
        IONVT_EVENT_SET_OUTPUTS,   
        IONVT_EVENT_SET_OUTPUT_PIN,   
        IONVT_EVENT_INPUT_CHANGE,  
    }

    // Guid for the interface IoNvt
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("B0F6E516-0A9D-4A7C-A5FE-0B42DDEF9ECD")]
    public interface IoNvt : IIoNvt, IIoNvtEvents_Event
    {
    }

    // Event interface IoNvtAx.IoNvtEvents
    [Guid("3A48C7D3-C87B-4806-B149-18E6636C7467")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    [ComEventInterface(typeof(IIoNvtEvents), typeof(IIoNvtEvents_EventProvider))]
    public interface IIoNvtEvents_Event
    {
        /// <summary>
        /// Adding a handler makes the runtime use the provider named in ComEventInterface to attach
        /// a sink to the object's IIoNvtEvents connection point. Callbacks raised before the first
        /// subscription are not seen.
        /// </summary>
        event IIoNvtEvents_OnStatusEventHandler OnStatus;

        event IIoNvtEvents_OnErrorEventHandler OnError;

        event IIoNvtEvents_OnBinaryEventEventHandler OnBinaryEvent;

        event IIoNvtEvents_OnReceiveEventHandler OnReceive;

        event IIoNvtEvents_OnSerialEventHandler OnSerial;
    }

    // Delegates to handle events for the IoNvtAx.IoNvtEvents event interface
    [ComVisible(false)]
    public delegate void IIoNvtEvents_OnStatusEventHandler([In, MarshalAs(UnmanagedType.BStr)] string AIP, [In] int APort, [In] IoNvtStatusEventT AStatus);

    /// <summary>
    /// Each delegate mirrors one IIoNvtEvents method parameter for parameter. The sink hands the
    /// dispatched arguments straight to it, so a type or order mismatch breaks delivery of that
    /// event.
    /// </summary>
    [ComVisible(false)]
    public delegate void IIoNvtEvents_OnErrorEventHandler([In] IoNvtErrorT ACode);

    [ComVisible(false)]
    public delegate void IIoNvtEvents_OnBinaryEventEventHandler([In] IoNvtBinaryEventT AEvent, [In] int AValue);

    [ComVisible(false)]
    public delegate void IIoNvtEvents_OnReceiveEventHandler([In] int ASize);

    /// <summary>
    /// Receives the serial settings as five separate enums rather than an IoNvtSerialT. To reuse
    /// them with SetSerial, copy them into the struct fields of the same names.
    /// </summary>
    [ComVisible(false)]
    public delegate void IIoNvtEvents_OnSerialEventHandler([In] IoNvtBaudrateT ABaudrate, [In] IoNvtDatasizeT ADatasize, [In] IoNvtParityT AParity, [In] IoNvtHandshakeT AHandshake, [In] IoNvtStopbitsT AStopbits, [In] int ASet);

    // Guid for the enum IoNvtDatasizeT
    [Guid("AF7842DE-F68F-4E29-917E-8791FBD4FE78")]
    public enum IoNvtDatasizeT
    {
        /// <summary>
        /// IONVT_DATASIZE_7 is 0 and IONVT_DATASIZE_8 is 1; these are not bit counts.
        /// </summary>
        IONVT_DATASIZE_7,   
        IONVT_DATASIZE_8,  
    }

    // Guid for the enum IoNvtErrorT
    [Guid("B5B9E735-8EBD-49D8-B3EF-CF3432ED8057")]
    public enum IoNvtErrorT
    {
        /// <summary>
        /// Arrives as ACode in OnError, ranging from 0 (IONVT_ERROR_OPEN) to 10
        /// (IONVT_ERROR_THREAD_EXIT). A code outside this range still arrives, as an unnamed enum
        /// value.
        /// </summary>
        IONVT_ERROR_OPEN,   
        IONVT_ERROR_CLOSE,   
        IONVT_ERROR_SET_OUTPUT_PIN,   
        IONVT_ERROR_GET_INPUTS,   
        IONVT_ERROR_GET_OUTPUTS,   
        IONVT_ERROR_SET_OUTPUTS,   
        IONVT_ERROR_SEND,   
        IONVT_ERROR_SET_SERIAL,   
        IONVT_ERROR_GET_SERIAL,   
        IONVT_ERROR_TEA_AUTH,   
        IONVT_ERROR_THREAD_EXIT,  
    }

    // Guid for the enum IoNvtHandshakeT
    [Guid("C663FFD8-B71E-44CA-B289-99239965610F")]
    public enum IoNvtHandshakeT
    {
        /// <summary>
        /// Values are 0 for NONE, 1 for XONXOFF and 2 for RTSCTS.
        /// </summary>
        IONVT_HANDSHAKE_NONE,   
        IONVT_HANDSHAKE_XONXOFF,   
        IONVT_HANDSHAKE_RTSCTS,  
    }

    // Guid for the enum IoNvtParityT
    [Guid("5FACF58F-EBD7-41CC-BDC1-C0EBFE99E679")]
    public enum IoNvtParityT
    {
        /// <summary>
        /// Values are 0 for NONE through 3 for MARK.
        /// </summary>
        IONVT_PARITY_NONE,   
        IONVT_PARITY_ODD,   
        IONVT_PARITY_EVEN,   
        IONVT_PARITY_MARK,  
    }

    // Guid for the enum IoNvtStatusEventT
    [Guid("A03DEAEC-DFBE-45BF-ABE3-B4C40E91F73C")]
    public enum IoNvtStatusEventT
    {
        /// <summary>
        /// OnStatus reports this type, while GetStatus returns IoNvtStatusT. Both have three
        /// members numbered 0 to 2, but they are separate types, so compare each value against its
        /// own enum.
        /// </summary>
        IONVT_STATUS_EVENT_CONNECTING,   
        IONVT_STATUS_EVENT_CONNECT,   
        IONVT_STATUS_EVENT_DISCONNECT,  
    }

    // Guid for the enum IoNvtStatusT
    [Guid("5B1880B8-6FA1-4321-9F75-F28D43D2A0EB")]
    public enum IoNvtStatusT
    {
        /// <summary>
        /// This is the type GetStatus returns.
        /// </summary>
        IONVT_STATUS_CLOSED,   
        IONVT_STATUS_CONNECTING,   
        IONVT_STATUS_CONNECTED,  
    }
    
    // Guid for the enum IoNvtStopbitsT
    [Guid("BE0BB0B1-65AF-4B6F-81F4-2D0F729D1FF7")]
    public enum IoNvtStopbitsT
    {
        /// <summary>
        /// IONVT_STOPBITS_ONEHALF is 2 and sits last, so ordinal order does not follow the number
        /// of stop bits.
        /// </summary>
        IONVT_STOPBITS_1,   
        IONVT_STOPBITS_2,   
        IONVT_STOPBITS_ONEHALF,  
    }

    // Struct IoNvtAx.IoNvtSerialT
    // Guid for the structure IoNvtSerialT
    [Guid("17FD242A-27F1-49FA-B96A-38F16A0011A2")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct IoNvtSerialT
    {
        /// <summary>
        /// Five int-sized enum fields with Pack=4 give a sequential 20-byte layout with no padding.
        /// SetSerial passes this struct by reference, so field count, order and types must match
        /// the COM structure.
        /// </summary>
        public IoNvtBaudrateT Baudrate;
        public IoNvtDatasizeT Datasize;
        public IoNvtParityT Parity;
        public IoNvtHandshakeT Handshake;
        public IoNvtStopbitsT Stopbits;
    }

    // Coclass IoNvtClass
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("IoNvtAx.IIoNvtEvents\0\0")]
    [Guid("15F01133-54ED-4AE3-BEA7-B882E1A6CC26")]
    public class IoNvtClass : IIoNvt, IoNvt, IIoNvtEvents_Event
    {
        /// <summary>
        /// Calling `new IoNvtClass()` creates the COM object from the class GUID. Each extern
        /// member is then a call into that object, and the int results are its return codes.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Open();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Close();

        /// <summary>
        /// Timeout is passed through as an int.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SetOutputs([In] int Value, [In] int Timeout);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SetOutputPin([In] int PinNum, [In] int Value, [In] int Timeout);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetInputs([In] int Timeout);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetOutputs([In] int Timeout);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SetOutputsB([In] int Value, [In] int Timeout);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SetOutputPinB([In] int PinNum, [In] int Value, [In] int Timeout);

        /// <summary>
        /// The B variants differ in shape: GetInputsB and GetOutputsB return the value through out
        /// Value, while GetInputs and GetOutputs return only an int.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetInputsB(out int Value, [In] int Timeout);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetOutputsB(out int Value, [In] int Timeout);

        /// <summary>
        /// AGlobal goes in, and the object fills all four outs. The two descriptions come back as
        /// BSTRs converted to managed strings.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLastError(out int ASdkCode, out int ASysCode, [MarshalAs(UnmanagedType.BStr)] out string ASdkDesc, [MarshalAs(UnmanagedType.BStr)] out string ASysDesc, [In] int AGlobal);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IoNvtStatusT GetStatus();

        /// <summary>
        /// AData comes back as a VARIANT unwrapped to object. Its runtime type is whatever the COM
        /// side stored, so check it before casting.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Read([MarshalAs(UnmanagedType.Struct)] out object AData, [In] int ASize);

        /// <summary>
        /// AData is passed by reference as a VARIANT, so the caller hands over an object variable,
        /// for example an array boxed as object. The object may replace the value the variable
        /// refers to.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int WriteArray([In, MarshalAs(UnmanagedType.Struct)] ref object AData);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetSerial([In] int ATimeout);

        /// <summary>
        /// The struct is passed by reference, so the caller needs an assignable IoNvtSerialT
        /// variable rather than a temporary.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SetSerial([In] ref IoNvtSerialT ASerial, [In] int ATimeout);

        /// <summary>
        /// The VARIANT result is unwrapped to object in the same way as Read's AData.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadArray([In] int ASize);

        /// <summary>
        /// AData is marshalled as a BSTR.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int WriteStr([In, MarshalAs(UnmanagedType.BStr)] string AData);

        /// <summary>
        /// These extern events are handled by the runtime through the ComEventInterface mapping on
        /// IIoNvtEvents_Event.
        /// </summary>
        public virtual extern event IIoNvtEvents_OnStatusEventHandler OnStatus;

        public virtual extern event IIoNvtEvents_OnErrorEventHandler OnError;

        public virtual extern event IIoNvtEvents_OnBinaryEventEventHandler OnBinaryEvent;

        public virtual extern event IIoNvtEvents_OnReceiveEventHandler OnReceive;

        public virtual extern event IIoNvtEvents_OnSerialEventHandler OnSerial;
    }

    // Guid for the interface IPsDowl
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("D0DC33ED-AC42-42BF-B8E1-F8E7E4FB7AC5")]
    public interface IPsDowl
    {
        /// <summary>
        /// There is no InterfaceType attribute, so the runtime treats this imported interface as
        /// dual and calls it through its vtable. Members and property accessors must therefore stay
        /// in this exact order; the DispIds matter only to late-bound callers.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Close();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CloseClient();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Listen();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Get();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetAll();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Delete();

        /// <summary>
        /// Unlike IoNvtClass.GetLastError, these are ref parameters. C# callers must initialise all
        /// four variables before the call; the values travel in and the object writes back over
        /// them.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetLastError([In][Out]ref int ASdkCode, [In][Out]ref int ASysCode, [In][Out, MarshalAs(UnmanagedType.BStr)]ref string ASdkDesc, [In][Out, MarshalAs(UnmanagedType.BStr)]ref string ASysDesc, [In]int AGlobal);

        /// <summary>
        /// AData is unwrapped from a VARIANT to object, so its element type is decided by the COM
        /// side.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Read([MarshalAs(UnmanagedType.Struct)] out object AData, [In]int ASize);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadArray([In]int ASize);

        /// <summary>
        /// Returns one of the seven PsDowlStatusT states.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        PsDowlStatusT GetStatus();

        /// <summary>
        /// The session settings the next Get, GetAll, Delete or Listen uses: the device address,
        /// the port, the TEA, server and NVT flags (0 or 1), the TEA keys and the mode.
        /// </summary>
        string IP { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Each property get or set is a separate COM call, not a cached field.
        /// </summary>
        int Port { get; [param: In] set; }

        int Tea { get; [param: In] set; }

        int Server { get; [param: In] set; }

        int Nvt { get; [param: In] set; }

        string TeaKeys { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        PsDowlModeT Mode { get; [param: In] set; }
    }

    // Enums
    // Guid for the enum PsDowlErrorT
    [Guid("B10EE36F-F02A-41FB-A4AD-144ED6A4A12D")]
    public enum PsDowlErrorT
    {
        /// <summary>
        /// Arrives as ACode in PsDowlEvents.OnError together with an SDK code and description, with
        /// values 0 (OPEN) through 6 (TEA_AUTH_EXPECT).
        /// </summary>
        PSDOWL_ERROR_OPEN,   
        PSDOWL_ERROR_CLOSE,   
        PSDOWL_ERROR_CONNECT,   
        PSDOWL_ERROR_LISTEN,   
        PSDOWL_ERROR_TEA_AUTH,   
        PSDOWL_ERROR_THREAD_EXIT,   
        PSDOWL_ERROR_TEA_AUTH_EXPECT,  
    }

    // Guid for the enum PsDowlModeT
    [Guid("1CCB0955-2A98-4617-B087-0EED2DB61522")]
    public enum PsDowlModeT
    {
        /// <summary>
        /// IPsDowl.Mode takes these values; AUTO follows the settings the device reports.
        /// </summary>
        PSDOWL_MODE_RAW,   
        /// <summary>
        /// The ordinals are RAW 0, REPBUF 1 and AUTO 2, and these ints are what the Mode setter
        /// sends.
        /// </summary>
        PSDOWL_MODE_REPBUF,   
        PSDOWL_MODE_AUTO,  
    }

    // Guid for the enum PsDowlStatusT
    [Guid("E3B9C8F8-39C7-4E74-834F-56F1AFEA5946")]
    public enum PsDowlStatusT
    {
        /// <summary>
        /// Seven states numbered 0 (CLOSE) to 6 (LISTEN). GetStatus returns this type, and OnStatus
        /// and OnDisconnect carry it.
        /// </summary>
        PSDOWL_STATUS_CLOSE,   
        PSDOWL_STATUS_CONNECTING,   
        PSDOWL_STATUS_DOWNLOAD,   
        PSDOWL_STATUS_DOWNLOAD_ALL,   
        PSDOWL_STATUS_DELETE,   
        PSDOWL_STATUS_TRYING_LISTEN,   
        PSDOWL_STATUS_LISTEN,  
    }

    // Guid for the interface PsDowlEvents
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("AC5D4303-5DF1-43ED-AB0A-35BB057AD4D1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPsDowlEvents
    {
        /// <summary>
        /// Dispatch IDs 1 to 5 follow declaration order here. Only the IDs, not the order, decide
        /// which handler runs.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStatus([In, MarshalAs(UnmanagedType.BStr)]string AIP, [In]int APort, [In]PsDowlStatusT AStatus);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnReceive([In]int ASize);

        /// <summary>
        /// Reports three ints (ARepBuf, ANvt, ATea) as separate arguments rather than as an enum.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnAutoDetect([In]int ARepBuf, [In]int ANvt, [In]int ATea);

        /// <summary>
        /// Adds an int AReady to the same address, port and status arguments that OnStatus carries.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDisconnect([In, MarshalAs(UnmanagedType.BStr)]string AIP, [In]int APort, [In]PsDowlStatusT AStatus, [In]int AReady);

        /// <summary>
        /// Unlike IIoNvtEvents.OnError, this callback delivers the SDK code and description
        /// directly, so no GetLastError call is needed to read them.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnError([In]PsDowlErrorT ACode, [In]int ASdkCode, [In, MarshalAs(UnmanagedType.BStr)]string ASdkDesc);
    }

    /// <summary>
    /// Dual interface that combines the IPsDowl members with the managed events, so one reference
    /// typed as PsDowl reaches both.
    /// </summary>
    [Guid("BA5370C6-25FF-4DC3-A8D1-963EC557C19A")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface PsDowl : IPsDowl, IPsDowlEvents_Event
    {
    }

    // Coclass PsDowlClass
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("IoNvtAx.IPsDowlEvents\0\0")]
    [Guid("552189E2-EB00-4FDF-93B9-4926CCD8DEFD")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PsDowlClass : IPsDowl, PsDowl, IPsDowlEvents_Event
    {
        /// <summary>
        /// `new PsDowlClass()` creates the COM object from the class GUID. The extern members below
        /// forward to it with the same return codes.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Close();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CloseClient();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Listen();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Get();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAll();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Delete();

        /// <summary>
        /// Keeps the ref semantics of IPsDowl.GetLastError, so callers initialise all four
        /// arguments first.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLastError([In][Out]ref int ASdkCode, [In][Out]ref int ASysCode, [In][Out, MarshalAs(UnmanagedType.BStr)]ref string ASdkDesc, [In][Out, MarshalAs(UnmanagedType.BStr)]ref string ASysDesc, [In]int AGlobal);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Read([MarshalAs(UnmanagedType.Struct)] out object AData, [In]int ASize);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadArray([In]int ASize);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PsDowlStatusT GetStatus();

        /// <summary>
        /// Each accessor is itself an InternalCall into the object, so reading IP twice makes two
        /// COM calls.
        /// </summary>
        public virtual extern string IP { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        public virtual extern int Port { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        public virtual extern int Tea { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        public virtual extern int Server { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        public virtual extern int Nvt { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        public virtual extern string TeaKeys { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        public virtual extern PsDowlModeT Mode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Subscribing connects a sink to the IPsDowlEvents connection point through
        /// IPsDowlEvents_EventProvider.
        /// </summary>
        public virtual extern event IPsDowlEvents_OnStatusEventHandler OnStatus;

        public virtual extern event IPsDowlEvents_OnReceiveEventHandler OnReceive;

        public virtual extern event IPsDowlEvents_OnAutoDetectEventHandler OnAutoDetect;

        public virtual extern event IPsDowlEvents_OnDisconnectEventHandler OnDisconnect;

        public virtual extern event IPsDowlEvents_OnErrorEventHandler OnError;
    }

    // Event interface IoNvtAx.IPsDowlEvents
    [Guid("AC5D4303-5DF1-43ED-AB0A-35BB057AD4D1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    [ComEventInterface(typeof(IPsDowlEvents), typeof(IPsDowlEvents_EventProvider))]
    public interface IPsDowlEvents_Event
    {
        /// <summary>
        /// This hidden managed view shares the source interface's GUID. ComEventInterface ties it
        /// to IPsDowlEvents and the provider type.
        /// </summary>
        event IPsDowlEvents_OnStatusEventHandler OnStatus;

        event IPsDowlEvents_OnReceiveEventHandler OnReceive;

        event IPsDowlEvents_OnAutoDetectEventHandler OnAutoDetect;

        event IPsDowlEvents_OnDisconnectEventHandler OnDisconnect;

        event IPsDowlEvents_OnErrorEventHandler OnError;
    }

    // Delegates to handle events for the IoNvtAx.IPsDowlEvents event interface
    [ComVisible(false)]
    public delegate void IPsDowlEvents_OnStatusEventHandler([In, MarshalAs(UnmanagedType.BStr)] string AIP, [In] int APort, [In] PsDowlStatusT AStatus);

    /// <summary>
    /// Each delegate must match its IPsDowlEvents method parameter for parameter, or delivery of
    /// that callback breaks.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPsDowlEvents_OnReceiveEventHandler([In] int ASize);

    /// <summary>
    /// Mirrors OnAutoDetect: three ints in the order ARepBuf, ANvt, ATea.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPsDowlEvents_OnAutoDetectEventHandler([In] int ARepBuf, [In] int ANvt, [In] int ATea);

    /// <summary>
    /// Mirrors OnDisconnect, including the trailing AReady int.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPsDowlEvents_OnDisconnectEventHandler([In, MarshalAs(UnmanagedType.BStr)] string AIP, [In] int APort, [In] PsDowlStatusT AStatus, [In] int AReady);

    /// <summary>
    /// Mirrors OnError, with the description marshalled from a BSTR.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPsDowlEvents_OnErrorEventHandler([In] PsDowlErrorT ACode, [In] int ASdkCode, [In, MarshalAs(UnmanagedType.BStr)] string ASdkDesc);
}
#pragma warning restore CS1591
