using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IoNvtAx
{
	/// <summary>
	/// Members are called through the vtable, so their order here must stay as it is. It does not
	/// follow the DispId numbers, which must match the control's type library.
	/// </summary>
	[ComImport()]
	[Guid("B7312FE8-AC95-4CDD-8C45-FEF311719D8D")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IIoNvt
	{
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Open();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Close();

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SetOutputs([In()] int Value, [In()] int Timeout);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SetOutputPin([In()] int PinNum, [In()] int Value, [In()] int Timeout);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetInputs([In()] int Timeout);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetOutputs([In()] int Timeout);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SetOutputsB([In()] int Value, [In()] int Timeout);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SetOutputPinB([In()] int PinNum, [In()] int Value, [In()] int Timeout);

		/// <summary>
		/// The B variants return the value through an out parameter, while the plain Get calls
		/// return only an int, with any read value arriving later through OnBinaryEvent.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetInputsB(out int Value, [In()] int Timeout);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetOutputsB(out int Value, [In()] int Timeout);

		/// <summary>
		/// Both descriptions come back as BSTRs, which the marshaller converts to strings.
		/// AGlobal is passed as int rather than bool to match the COM signature.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetLastError(out int ASdkCode, out int ASysCode, [MarshalAs(UnmanagedType.BStr)]
    out string ASdkDesc, [MarshalAs(UnmanagedType.BStr)]
    out string ASysDesc, [In()] int AGlobal);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IoNvtStatusT GetStatus();

		/// <summary>
		/// UnmanagedType.Struct marshals AData as a VARIANT, so the caller gets whatever it holds,
		/// boxed as object.
		/// Read hands back a variant holding a byte safe array through AData; ASize is the number
		/// of bytes requested, and the int result is the call status.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Read([MarshalAs(UnmanagedType.Struct, SafeArraySubType=VarEnum.VT_UI1)] out object AData, [In()] int ASize);

		/// <summary>
		/// WriteArray takes the data by ref because the COM signature passes the variant by
		/// reference; it should hold a byte safe array to match VT_UI1.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int WriteArray([In(), MarshalAs(UnmanagedType.Struct, SafeArraySubType=VarEnum.VT_UI1)] ref object AData);

		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetSerial([In()] int ATimeout);

		/// <summary>
		/// SetSerial passes the struct by reference, so the field order and Pack=4 layout of
		/// IoNvtSerialT must match the component's structure.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SetSerial([In()] ref IoNvtSerialT ASerial, [In()] int ATimeout);

		/// <summary>
		/// ReadArray returns the byte array as its result instead of through an out parameter like
		/// Read.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct, SafeArraySubType=VarEnum.VT_UI1)]
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object ReadArray([In()] int ASize);

		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int WriteStr([In()] [MarshalAs(UnmanagedType.BStr)] string AData);
	}
}
