/*
 * Declares, on Module1, static extern and partial methods implemented in native code, plus a block
 * of fixed-address static fields. The methods cover DShowLib objects such as Grabber,
 * VideoFormatDesc, MemBuffer, FrameHandlerSink, MediaStreamSink, OverlayBitmap, DeBayerTransform
 * and the IVCD property interfaces, along with std containers, CppString, _bstr_t and _variant_t
 * values, and C runtime, COM and Windows helpers. Most parameters are raw pointers, so managed
 * callers must pin objects or use unmanaged memory and keep each pointee alive until the call
 * returns. Every DllImport attribute here resolves through the using alias to
 * IgnoredDllImportAttribute, so its arguments mean whatever that type gives them. Functions form
 * families around shared pointer types: one call returns a type that the next call accepts, so
 * they chain without casts.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Timers;
using System.Windows.Forms;
using DllImportAttribute = IgnoredDllImportAttribute;
    
internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps this static at one address for its whole lifetime, so native
    /// code may hold a pointer to it. It reads as the enum's zero member until something assigns
    /// it.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State CurrentState;
    /// <summary>
    /// Starts false, as every unassigned static bool does. It is pinned in place like its
    /// neighbours, so a native pointer taken to it stays valid for the field's lifetime.
    /// </summary>
    [FixedAddressValueType]
    internal static bool IsInitialized;
    /// <summary>
    /// Same enum type as CurrentState and TargetState, so values copy between the three fields
    /// without any conversion. It begins at the zero member.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State PreviousState;
    /// <summary>
    /// Another fixed-address Progress.State slot. Reading it before any write yields the enum's
    /// zero value rather than a chosen state, because statics are zero-initialised.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State TargetState;
    /// <summary>
    /// Plain int slot fixed in memory. It reads as 0 until assigned, and any code testing it must
    /// treat 0 as the starting value.
    /// </summary>
    [FixedAddressValueType]
    internal static int DomainUninitialized;
    /// <summary>
    /// Same int type and fixed placement as DomainUninitialized. Both begin at 0, so they can't be
    /// told apart before the first write.
    /// </summary>
    [FixedAddressValueType]
    internal static int DomainInitialized;
    /// <summary>
    /// Fourth Progress.State field with a fixed address. Like CurrentState, PreviousState and
    /// TargetState, it holds the enum's zero member until written.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State PendingState;
    /// <summary>
    /// Unsigned 64-bit count, so it can never hold a negative value. Decrementing 0 in unchecked
    /// code wraps to 18446744073709551615 instead of giving -1, which any code walking a size
    /// downward must guard against.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Pointer to a slot that holds an unmanaged function pointer taking and returning nothing. It
    /// is null until set, so dereferencing it before assignment faults.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// Same pointer type as the field above. Subtracting two delegate*&lt;void&gt;* values in C#
    /// gives an element count, not a byte count, because pointer arithmetic scales by the pointee
    /// size: 8 bytes per slot in a 64-bit process.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Int field pinned at a fixed address and starting at 0. Native code can increment or read it
    /// through a stable pointer.
    /// </summary>
    [FixedAddressValueType]
    internal static int AtExitLockDepth;
    /// <summary>
    /// 64-bit field at a fixed address, 0 until assigned. A long is wide enough to hold a
    /// pointer-sized handle in both 32- and 64-bit processes.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static long AtExitLockHandle;

    /// <summary>
    /// Declared for the KERNEL32 export DecodePointer, which returns the pointer that EncodePointer
    /// encoded earlier in the same process. The reliability contract tells constrained execution
    /// regions that the call won't corrupt state and succeeds.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* DecodePointer(void* Ptr);

    /// <summary>
    /// Declared for the MSVCR100 export of this name with cdecl; it yields the encoded form of a
    /// null pointer. An encoded null is not zero, so test an encoded value against this result, not
    /// against null, to learn whether the original pointer was null.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* _encoded_null();

    /// <summary>
    /// EncodePointer from KERNEL32 combines a pointer with a per-process secret, so a stored value
    /// is meaningless until DecodePointer reverses it. A value encoded in one process can't be
    /// decoded in another.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* EncodePointer(void* Ptr);

    /// <summary>
    /// Takes two NativeElement pointers and returns one. MethodImplOptions.Unmanaged marks the body
    /// as native, and PreserveSig keeps the signature exactly as declared, with no
    /// HRESULT-to-exception rewriting.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeElement* tq(NativeElement* p0, NativeElement* p1);

    /// <summary>
    /// Takes the same NativeElement* type that tq accepts and returns. It has a void result, so
    /// nothing can be reported back through a return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void DestroyNativeElement(NativeElement* p0);

    /// <summary>
    /// Same two-in, one-out pointer shape as tq, but over af* instead of NativeElement*. The af
    /// type is also what tt takes, what aka returns and what akf consumes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern af* ts(af* p0, af* p1);

    /// <summary>
    /// Single af* argument and no result. Its parameter type matches the pointer that ts returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void tt(af* p0);

    /// <summary>
    /// Two PropertyElementNative pointers in, one out. The same type is returned by alq, alr, als
    /// and alu and accepted by aku and akv.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern PropertyElementNative* tu(PropertyElementNative* p0, PropertyElementNative* p1);

    /// <summary>
    /// Takes only a PropertyElementNative*, the type tu works with, and returns nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void DestroyPropertyElementNative(PropertyElementNative* p0);

    /// <summary>
    /// NativeMediaStreamContainer* in both slots and as the result. An overload of tw further down
    /// takes a DShowLib.MediaStreamContainer* second, and the static type of the second argument
    /// decides which one is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeMediaStreamContainer* tw(NativeMediaStreamContainer* p0, NativeMediaStreamContainer* p1);

    /// <summary>
    /// Void call on a single NativeMediaStreamContainer*, the type tw, agh, agn and zz also deal
    /// in.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void DestroyNativeMediaStreamContainer(NativeMediaStreamContainer* p0);

    /// <summary>
    /// Two NativeAviCompressor pointers in, one out. agg further down has exactly the same
    /// parameter and return types under another name, so only the name chosen decides the callee.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeAviCompressor* ty(NativeAviCompressor* p0, NativeAviCompressor* p1);

    /// <summary>
    /// Takes one NativeAviCompressor*, the type ty and agg return and zt hands out, with no result.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void DestroyNativeAviCompressor(NativeAviCompressor* p0);

    /// <summary>
    /// Two std.exception pointers in, one out. The overload near the end of the class takes sbyte**
    /// as its second argument, so passing the address of a narrow character pointer selects that
    /// one instead.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.exception* ua(std.exception* p0, std.exception* p1);

    /// <summary>
    /// Void call on a single std.exception*, the type both ua overloads return.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ub(std.exception* p0);

    /// <summary>
    /// Two byte pointers and a uint count. The count tops out at 4294967295, and casting a larger
    /// long to uint in unchecked code keeps only the low 32 bits: 0x1_0000_0005 becomes 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void copy_mem(byte* p0, byte* p1, uint p2);

    /// <summary>
    /// First of three uc overloads, all returning bm*. It differs from the next one only by lacking
    /// the trailing bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern bm* uc(bm* p0, DShowLib.IFrameFilter* p1);

    /// <summary>
    /// Adds a bool marshaled as UnmanagedType.U1, so the value crosses as one byte, 1 for true and
    /// 0 for false, rather than as a four-byte Win32 BOOL.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern bm* uc(bm* p0, DShowLib.IFrameFilter* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Third uc overload, taking two bm* values, so passing a bm* second selects it over the
    /// IFrameFilter* forms. yd has the same parameter and return types.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern bm* uc(bm* p0, bm* p1);

    /// <summary>
    /// Void call on one bm*, the type every uc overload returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ud(bm* p0);

    /// <summary>
    /// The bm* comes first and an untyped pointer second; any C# pointer converts implicitly to
    /// void*, so no cast is needed at the call. The bool result is read as a single byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ue(bm* p0, void* p1);

    /// <summary>
    /// Returns an IFrameFilter* from a bm*. That is the same pointer type the first two uc
    /// overloads accept as their second argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IFrameFilter* uf(bm* p0);

    /// <summary>
    /// Maps a std.ap* to a DShowLib.IParameterCtrl.ParamDesc*. up, uq and us are the other
    /// functions that produce std.ap* values.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IParameterCtrl.ParamDesc* ug(std.ap* p0);

    /// <summary>
    /// IParameterCtrl* plus a CppString*, returning a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool uh(DShowLib.IParameterCtrl* p0, CppString* p1);

    /// <summary>
    /// Takes the IParameterCtrl* and a CppString*, and returns a CppString* of the same type as its
    /// second argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* ui(DShowLib.IParameterCtrl* p0, CppString* p1);

    /// <summary>
    /// Returns DShowLib.tFilterError. The void* buffer and ulong* slot let the callee write data
    /// and a 64-bit value back into caller memory, so both must point at writable storage.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tFilterError uj(DShowLib.IParameterCtrl* p0, CppString* p1, void* p2, ulong* p3);

    /// <summary>
    /// Same as uj without the void* buffer: only the ulong* slot is passed for the callee to fill.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tFilterError uk(DShowLib.IParameterCtrl* p0, CppString* p1, ulong* p2);

    /// <summary>
    /// Like uj, but the ulong is passed by value rather than through a pointer, so the callee can
    /// read it and not change it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tFilterError ul(DShowLib.IParameterCtrl* p0, CppString* p1, void* p2, ulong p3);

    /// <summary>
    /// Takes only a 64-bit size and returns an untyped pointer, which the caller casts to the
    /// element type it needs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* um(ulong p0);

    /// <summary>
    /// First of four un overloads that share the IParameterCtrl* and CppString* leading parameters
    /// and differ only in the third: CppString*, float*, bool*, int*. The argument's static pointer
    /// type picks the overload, so &amp;someFloat binds the float* version.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tFilterError un(DShowLib.IParameterCtrl* p0, CppString* p1, CppString* p2);

    /// <summary>
    /// The uo overloads mirror un's third-parameter types by value instead of by pointer, except
    /// that CppString* stays a pointer. This one has exactly the same parameter types as un's first
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tFilterError uo(DShowLib.IParameterCtrl* p0, CppString* p1, CppString* p2);

    /// <summary>
    /// float* points at a 4-byte IEEE single that the callee can read and write.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tFilterError un(DShowLib.IParameterCtrl* p0, CppString* p1, float* p2);

    /// <summary>
    /// Passes a 4-byte float by value, the counterpart of un's float* form.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tFilterError uo(DShowLib.IParameterCtrl* p0, CppString* p1, float p2);

    /// <summary>
    /// bool* points at a managed bool, which occupies one byte in C#, matching the single byte that
    /// uo's bool overload marshals.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tFilterError un(DShowLib.IParameterCtrl* p0, CppString* p1, bool* p2);

    /// <summary>
    /// The bool is marshaled as U1, one byte, matching the width behind un's bool* form.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tFilterError uo(DShowLib.IParameterCtrl* p0, CppString* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    /// <summary>
    /// int* points at a 32-bit signed value, so the callee can write negatives as well as
    /// positives.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tFilterError un(DShowLib.IParameterCtrl* p0, CppString* p1, int* p2);

    /// <summary>
    /// Passes a 32-bit signed int by value, the counterpart of un's int* form.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tFilterError uo(DShowLib.IParameterCtrl* p0, CppString* p1, int p2);

    /// <summary>
    /// Takes a std.ai* and a std.ap* and returns std.ap*, the type ug consumes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ap* up(std.ai* p0, std.ap* p1);

    /// <summary>
    /// One std.ap* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ap* uq(std.ap* p0);

    /// <summary>
    /// Compares two std.aq* values and returns a one-byte bool. Both arguments must be of the same
    /// std.aq type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ur(std.aq* p0, std.aq* p1);

    /// <summary>
    /// Identical parameter and return types to up; only the name selects which native body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ap* us(std.ai* p0, std.ap* p1);

    /// <summary>
    /// Returns a ulong from a std.ai*, the same unsigned 64-bit width used for sizes elsewhere in
    /// this class.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong ut(std.ai* p0);

    /// <summary>
    /// Void call on a std.ai*, the type up, us, ut and uv also take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void uu(std.ai* p0);

    /// <summary>
    /// The IParameterCtrl* comes first and a std.ai* second, and the result has the same type as
    /// the second argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ai* uv(DShowLib.IParameterCtrl* p0, std.ai* p1);

    /// <summary>
    /// IFrameFilter* plus a FilterInfo* in, FilterInfo* out. uy, uz, va and ConnectFilter all take
    /// the FilterInfo* this yields.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.FilterInfo* uw(DShowLib.IFrameFilter* p0, DShowLib.FilterInfo* p1);

    /// <summary>
    /// A bm* and a FilterInfo* in, a bm* out. It shares its bm* result type with the uc overloads,
    /// ux and yd.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern bm* ConnectFilter(bm* p0, DShowLib.FilterInfo* p1);

    /// <summary>
    /// uy, uz and va share exactly this signature: a FilterInfo* and a CppString* in, a CppString*
    /// out. Nothing in the types distinguishes them, so the name chosen decides the callee.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* uy(DShowLib.FilterInfo* p0, CppString* p1);

    /// <summary>
    /// Same parameter and return types as uy and va.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* uz(DShowLib.FilterInfo* p0, CppString* p1);

    /// <summary>
    /// Same parameter and return types as uy and uz.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* va(DShowLib.FilterInfo* p0, CppString* p1);

    /// <summary>
    /// char* here is a pointer to UTF-16 code units, since a C# char is two bytes. The sm overload
    /// further down drops this second parameter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* sm(CppString* p0, char* p1);

    /// <summary>
    /// Void call on a _bstr_t*, the type vc and ve also take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void vb(_bstr_t* p0);

    /// <summary>
    /// Returns a char* from a _bstr_t*. The result points at two-byte UTF-16 units.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* vc(_bstr_t* p0);

    /// <summary>
    /// Takes any pointer through void* and returns nothing. It has the same parameter type as
    /// delete and SysFreeString's pointer form.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void FreeMemory(void* p0);

    /// <summary>
    /// The _bstr_t* leads and a _variant_t* follows, and the result is a _bstr_t*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _bstr_t* ve(_bstr_t* p0, _variant_t* p1);

    /// <summary>
    /// First of four vf overloads that differ only in the second parameter: char*, float, bool,
    /// int. A literal 1 binds the int form, and 1f binds the float form.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _variant_t* vf(_variant_t* p0, char* p1);

    /// <summary>
    /// Returns a float from a _variant_t*, the same type that vf's float overload accepts.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern float vg(_variant_t* p0);

    /// <summary>
    /// float overload of vf; the value crosses by value as a 4-byte single.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _variant_t* vf(_variant_t* p0, float p1);

    /// <summary>
    /// Reads a one-byte bool from a _variant_t*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool vh(_variant_t* p0);

    /// <summary>
    /// bool overload of vf, marshaled as a single byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _variant_t* vf(_variant_t* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Returns an int from a _variant_t*, matching vf's int overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int vi(_variant_t* p0);

    /// <summary>
    /// int overload of vf, 32-bit signed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _variant_t* vf(_variant_t* p0, int p1);

    /// <summary>
    /// Returns a char* over a CppString*. It points at UTF-16 units because C# char is two bytes
    /// wide.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* GetStringData(CppString* p0);

    /// <summary>
    /// One-byte bool result over a CppString*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool IsStringEmpty(CppString* p0);

    /// <summary>
    /// Single-parameter sm overload; with only a CppString* argument, overload resolution picks
    /// this one over the char* form.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* sm(CppString* p0);

    /// <summary>
    /// Takes a ulong size and returns void*, the same shape as um.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateMemory(ulong p0);

    /// <summary>
    /// Takes any pointer as void* and returns nothing, the same parameter type as FreeMemory.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void delete(void* p0);

    /// <summary>
    /// Same parameter types as sm's first overload. The vl overload near the end takes a CppString*
    /// second instead of a char*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* vl(CppString* p0, char* p1);

    /// <summary>
    /// Takes a std.p* and a CppString* and returns std.p*, the type vn, vo, vp, vq, adr and ads
    /// also use.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.p* vm(std.p* p0, CppString* p1);

    /// <summary>
    /// IParameterCtrl* first and std.p* second, with a one-byte bool result.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool vn(DShowLib.IParameterCtrl* p0, std.p* p1);

    /// <summary>
    /// Void call on one std.p*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void vo(std.p* p0);

    /// <summary>
    /// Takes the same two types as vn but in the opposite order. Swapped arguments won't compile,
    /// because std.p* and IParameterCtrl* don't convert into each other.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.p* vp(std.p* p0, DShowLib.IParameterCtrl* p1);

    /// <summary>
    /// CppString* first and std.p* second, returning CppString*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* vq(CppString* p0, std.p* p1);

    /// <summary>
    /// Declared with the C library's wcsncpy shape: destination, source, and a maximum count of
    /// wide characters. Under that standard, the destination isn't null-terminated when the source
    /// has p2 or more characters, and short sources are padded with nulls up to p2.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* wcsncpy(char* p0, char* p1, ulong p2);

    /// <summary>
    /// Void call on a lone IParameterCtrl*, the type uh through uo, uv, vn and vp take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void vr(DShowLib.IParameterCtrl* p0);

    /// <summary>
    /// Declared with COM's CoTaskMemAlloc shape: a byte count in, a block out, null when the
    /// allocation fails. Under COM rules, memory from it must be released with CoTaskMemFree, not
    /// with the C runtime's free.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* CoTaskMemAlloc(ulong p0);

    /// <summary>
    /// Void call on a DShowLib.IFrameFilterBase*, the only function here that takes that type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void vs(DShowLib.IFrameFilterBase* p0);

    /// <summary>
    /// A FrameTypeInfoVector* and a FrameTypeInfo*, no result.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void PushBackFrameTypeInfo(std.FrameTypeInfoVector* p0, DShowLib.FrameTypeInfo* p1);

    /// <summary>
    /// One-byte bool read from a FrameTypeInfo*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool vu(DShowLib.FrameTypeInfo* p0);

    /// <summary>
    /// Returns a uint from a FrameTypeInfo*. vw has the identical signature.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint vv(DShowLib.FrameTypeInfo* p0);

    /// <summary>
    /// Same parameter and return types as vv; only the name tells them apart.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint vw(DShowLib.FrameTypeInfo* p0);

    /// <summary>
    /// Takes a CppString* first and a FrameTypeInfo* second, and returns a CppString*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* vx(CppString* p0, DShowLib.FrameTypeInfo* p1);

    /// <summary>
    /// Single-argument vy overload; the other two add a _GUID* and further sizes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.FrameTypeInfo* vy(DShowLib.FrameTypeInfo* p0);

    /// <summary>
    /// vy with a _GUID*, two uints and one signed int. The int sits between two uints, so a
    /// negative value is representable only in that slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.FrameTypeInfo* vy(DShowLib.FrameTypeInfo* p0, _GUID* p1, uint p2, int p3, uint p4);

    /// <summary>
    /// Takes a ca* and an IUnknown* and returns ca*, the type wa, wb, wc and wd deal in.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ca* vz(ca* p0, IUnknown* p1);

    /// <summary>
    /// Void call on one ca*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void wa(ca* p0);

    /// <summary>
    /// Same shape as ue, but over ca*: an untyped pointer second and a one-byte bool result.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool wb(ca* p0, void* p1);

    /// <summary>
    /// Returns IUnknown**: dereferencing once yields the IUnknown* stored inside the ca, and
    /// writing through it replaces that stored pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern IUnknown** wc(ca* p0);

    /// <summary>
    /// A VideoCaptureDeviceItem* and two ca* arguments, returning ca*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ca* wd(DShowLib.VideoCaptureDeviceItem* p0, ca* p1, ca* p2);

    /// <summary>
    /// Two bz* values in, one out; zn also produces bz*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern bz* we(bz* p0, bz* p1);

    /// <summary>
    /// Void call on a bz*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void wf(bz* p0);

    /// <summary>
    /// Yields the VideoFormatDesc* that wi through wq and DestroyVideoFormatDesc take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.VideoFormatDesc* wg(bz* p0);

    /// <summary>
    /// Takes a single VideoFormatDesc*, the type wg returns, and gives no result.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyVideoFormatDesc(DShowLib.VideoFormatDesc* p0);

    /// <summary>
    /// A VideoFormatDesc*, a VideoFormatItem* and two signed ints in, with a VideoFormatItem* out.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.VideoFormatItem* wi(DShowLib.VideoFormatDesc* p0, DShowLib.VideoFormatItem* p1, int p2, int p3);

    /// <summary>
    /// Takes a tagSIZE* alongside the VideoFormatDesc* and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool wj(DShowLib.VideoFormatDesc* p0, tagSIZE* p1);

    /// <summary>
    /// One-byte bool from a VideoFormatDesc*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool wk(DShowLib.VideoFormatDesc* p0);

    /// <summary>
    /// Returns a 32-bit signed int from a VideoFormatDesc*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int wl(DShowLib.VideoFormatDesc* p0);

    /// <summary>
    /// wm, wn and wo have identical signatures: a VideoFormatDesc* and a tagSIZE* in, a tagSIZE*
    /// out. The types alone can't tell them apart.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern tagSIZE* wm(DShowLib.VideoFormatDesc* p0, tagSIZE* p1);

    /// <summary>
    /// Same parameter and return types as wm and wo.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern tagSIZE* wn(DShowLib.VideoFormatDesc* p0, tagSIZE* p1);

    /// <summary>
    /// Same parameter and return types as wm and wn.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern tagSIZE* wo(DShowLib.VideoFormatDesc* p0, tagSIZE* p1);

    /// <summary>
    /// Takes a _GUID* alongside the VideoFormatDesc* and returns a _GUID*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _GUID* wp(DShowLib.VideoFormatDesc* p0, _GUID* p1);

    /// <summary>
    /// Takes a CppString* alongside the VideoFormatDesc* and returns a CppString*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* wq(DShowLib.VideoFormatDesc* p0, CppString* p1);

    /// <summary>
    /// Returns a 32-bit signed int from a VideoFormatItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int wr(DShowLib.VideoFormatItem* p0);

    /// <summary>
    /// Takes a _GUID* alongside the VideoFormatItem* and returns a _GUID*, the same shape as wp for
    /// the descriptor.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _GUID* ws(DShowLib.VideoFormatItem* p0, _GUID* p1);

    /// <summary>
    /// Third vy overload. It carries a tagSIZE* and one uint after the _GUID*, where the second
    /// overload carries uint, int, uint.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.FrameTypeInfo* vy(DShowLib.FrameTypeInfo* p0, _GUID* p1, tagSIZE* p2, uint p3);

    /// <summary>
    /// Returns a uint from a VideoFormatItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint wt(DShowLib.VideoFormatItem* p0);

    /// <summary>
    /// Returns a tagSIZE* and takes a tagSIZE* after the VideoFormatItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern tagSIZE* wu(DShowLib.VideoFormatItem* p0, tagSIZE* p1);

    /// <summary>
    /// Returns a CppString* and takes a CppString* after the VideoFormatItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* wv(DShowLib.VideoFormatItem* p0, CppString* p1);

    /// <summary>
    /// Void call on one VideoFormatItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ww(DShowLib.VideoFormatItem* p0);

    /// <summary>
    /// Two VideoFormatItem* values in, one out.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.VideoFormatItem* wx(DShowLib.VideoFormatItem* p0, DShowLib.VideoFormatItem* p1);

    /// <summary>
    /// Returns a CppString* from a VideoNormItem*, given a CppString* second.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* wy(DShowLib.VideoNormItem* p0, CppString* p1);

    /// <summary>
    /// Two VideoNormItem* values in, one out.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.VideoNormItem* wz(DShowLib.VideoNormItem* p0, DShowLib.VideoNormItem* p1);

    /// <summary>
    /// Returns a signed int from an AnalogChannelItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int xa(DShowLib.AnalogChannelItem* p0);

    /// <summary>
    /// Returns a CppString* from an AnalogChannelItem*, given a CppString* second.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* xb(DShowLib.AnalogChannelItem* p0, CppString* p1);

    /// <summary>
    /// Two AnalogChannelItem* values in, one out.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.AnalogChannelItem* xc(DShowLib.AnalogChannelItem* p0, DShowLib.AnalogChannelItem* p1);

    /// <summary>
    /// The long* lets the callee write a 64-bit signed value back, and the one-byte bool result
    /// comes separately.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool xd(DShowLib.VideoCaptureDeviceItem* p0, long* p1);

    /// <summary>
    /// Returns a CppString* from a VideoCaptureDeviceItem*, given a CppString* second.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* xe(DShowLib.VideoCaptureDeviceItem* p0, CppString* p1);

    /// <summary>
    /// Two VideoCaptureDeviceItem* values in, one out.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.VideoCaptureDeviceItem* xf(DShowLib.VideoCaptureDeviceItem* p0, DShowLib.VideoCaptureDeviceItem* p1);

    /// <summary>
    /// Returns a CppString* from a DShowLib.Error*, given a CppString* second.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* xg(DShowLib.Error* p0, CppString* p1);

    /// <summary>
    /// Returns a tErrorEnum from a DShowLib.Error*. ado has the identical signature.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tErrorEnum xh(DShowLib.Error* p0);

    /// <summary>
    /// Two x* values in, one out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern x* xi(x* p0, x* p1);

    /// <summary>
    /// xj, xk and awe share this signature, an x* in and a MemBuffer* out, so the name alone
    /// selects the callee.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.MemBuffer* xj(x* p0);

    /// <summary>
    /// Same parameter and return types as xj and awe.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.MemBuffer* xk(x* p0);

    /// <summary>
    /// Same parameter and return types as xj and xk.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.MemBuffer* awe(x* p0);

    /// <summary>
    /// Returns a uint from a MemBuffer*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint xl(DShowLib.MemBuffer* p0);

    /// <summary>
    /// An Error* leads, then an IFrame*, a CppString* and a signed int; an Error* comes back.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.Error* xm(DShowLib.Error* p0, DShowLib.IFrame* p1, CppString* p2, int p3);

    /// <summary>
    /// Like xm, but with a tColorformatEnum and a one-byte bool in place of the int.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.Error* xn(DShowLib.Error* p0, DShowLib.IFrame* p1, CppString* p2, DShowLib.tColorformatEnum p3, [MarshalAs(UnmanagedType.U1)] bool p4);

    /// <summary>
    /// One-byte bool read from a DShowLib.Error*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool xo(DShowLib.Error* p0);

    /// <summary>
    /// Void call on a DShowLib.Error*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void xp(DShowLib.Error* p0);

    /// <summary>
    /// The MemBuffer* leads here, with Error* second, unlike xm and xn where the Error* comes
    /// first. Keep the order straight, since both parameters are pointers.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.Error* xq(DShowLib.MemBuffer* p0, DShowLib.Error* p1, CppString* p2);

    /// <summary>
    /// One-byte bool read from a MemBuffer*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool xr(DShowLib.MemBuffer* p0);

    /// <summary>
    /// Void call on a MemBuffer*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void xs(DShowLib.MemBuffer* p0);

    /// <summary>
    /// Another one-byte bool read from a MemBuffer*, with the same signature as xr.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool xt(DShowLib.MemBuffer* p0);

    /// <summary>
    /// Void call on a MemBuffer*, with the same signature as xs.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void xu(DShowLib.MemBuffer* p0);

    /// <summary>
    /// Void call on a MemBuffer*, with the same signature as xs and xu.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void xv(DShowLib.MemBuffer* p0);

    /// <summary>
    /// Void call on one x*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void xw(x* p0);

    /// <summary>
    /// Returns a uint from a MemBuffer*, with the same signature as xl.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint xx(DShowLib.MemBuffer* p0);

    /// <summary>
    /// Returns a signed int from a MemBuffer*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int xy(DShowLib.MemBuffer* p0);

    /// <summary>
    /// Returns a tagSIZE* with no caller-supplied output slot, unlike wm, wn and wo, which take
    /// one.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern tagSIZE* xz(DShowLib.MemBuffer* p0);

    /// <summary>
    /// Two DShowLib.Error* values in, one out.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.Error* ya(DShowLib.Error* p0, DShowLib.Error* p1);

    /// <summary>
    /// The char is marshaled as U2, a two-byte UTF-16 code unit. An overload further down takes a
    /// char* in that slot, so a single character and a string pointer pick different bodies.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong yb(CppString* p0, [MarshalAs(UnmanagedType.U2)] char p1, ulong p2);

    /// <summary>
    /// Two CppString* values and two ulongs in, a CppString* out. The ulongs are unsigned, so
    /// neither can carry a negative value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* yc(CppString* p0, CppString* p1, ulong p2, ulong p3);

    /// <summary>
    /// Same parameter and return types as the third uc overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern bm* yd(bm* p0, bm* p1);

    /// <summary>
    /// Returns IFrameFilter**: dereference once to get the IFrameFilter* held inside the bm.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IFrameFilter** ye(bm* p0);

    /// <summary>
    /// yf and yg share this signature, a std.cj* and a std.ck* in and a std.ck* out. The same
    /// layout recurs in yl/ym, ys/yt, yy/yz, ze/zf, zk/zl, zq/zr and zw/zx.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ck* yf(std.cj* p0, std.ck* p1);

    /// <summary>
    /// Same parameter and return types as yf.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ck* yg(std.cj* p0, std.ck* p1);

    /// <summary>
    /// Returns a ulong from a std.cj*. Each container-style type in this run has one such ulong
    /// function.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong yh(std.cj* p0);

    /// <summary>
    /// Returns a VideoCaptureDeviceItem* from a std.cl*, the element type that xd, xe, xf, afg, afh
    /// and afi take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.VideoCaptureDeviceItem* yi(std.cl* p0);

    /// <summary>
    /// One std.cl* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cl* yj(std.cl* p0);

    /// <summary>
    /// Compares two std.cl* values and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool yk(std.cl* p0, std.cl* p1);

    /// <summary>
    /// Two-pointer function over std.cm and std.cn, laid out like yf.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cn* yl(std.cm* p0, std.cn* p1);

    /// <summary>
    /// Same parameter and return types as yl.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cn* ym(std.cm* p0, std.cn* p1);

    /// <summary>
    /// Returns a ulong from a std.cm*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong yn(std.cm* p0);

    /// <summary>
    /// One-byte bool from a std.cm*. Of the container-style types in this run, only std.cm has this
    /// extra single-argument bool function.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool yo(std.cm* p0);

    /// <summary>
    /// Returns a double* from a std.co*, pointing at an 8-byte IEEE value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern double* yp(std.co* p0);

    /// <summary>
    /// One std.co* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.co* yq(std.co* p0);

    /// <summary>
    /// Compares two std.co* values and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool yr(std.co* p0, std.co* p1);

    /// <summary>
    /// std.cp and std.cq pair, in the same shape as yf.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cq* ys(std.cp* p0, std.cq* p1);

    /// <summary>
    /// Same parameter and return types as ys.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cq* yt(std.cp* p0, std.cq* p1);

    /// <summary>
    /// Returns a ulong from a std.cp*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong yu(std.cp* p0);

    /// <summary>
    /// Returns an AnalogChannelItem* from a std.cr*, the element type that xa, xb, xc, aew and aex
    /// take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.AnalogChannelItem* yv(std.cr* p0);

    /// <summary>
    /// One std.cr* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cr* yw(std.cr* p0);

    /// <summary>
    /// Compares two std.cr* values and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool yx(std.cr* p0, std.cr* p1);

    /// <summary>
    /// std.cs and std.ct pair, in the same shape as yf.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ct* yy(std.cs* p0, std.ct* p1);

    /// <summary>
    /// Same parameter and return types as yy.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ct* yz(std.cs* p0, std.ct* p1);

    /// <summary>
    /// Returns a ulong from a std.cs*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong za(std.cs* p0);

    /// <summary>
    /// Returns a VideoNormItem* from a std.cu*, the element type that wy, wz, aer and aes take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.VideoNormItem* zb(std.cu* p0);

    /// <summary>
    /// One std.cu* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cu* zc(std.cu* p0);

    /// <summary>
    /// Compares two std.cu* values and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool zd(std.cu* p0, std.cu* p1);

    /// <summary>
    /// std.cv and std.cw pair, in the same shape as yf.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cw* ze(std.cv* p0, std.cw* p1);

    /// <summary>
    /// Same parameter and return types as ze.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cw* zf(std.cv* p0, std.cw* p1);

    /// <summary>
    /// Returns a ulong from a std.cv*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong zg(std.cv* p0);

    /// <summary>
    /// Returns a VideoFormatItem* from a std.cx*, the element type that wr through wx, ael and aeo
    /// take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.VideoFormatItem* zh(std.cx* p0);

    /// <summary>
    /// One std.cx* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cx* zi(std.cx* p0);

    /// <summary>
    /// Compares two std.cx* values and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool zj(std.cx* p0, std.cx* p1);

    /// <summary>
    /// std.cy and std.cz pair, in the same shape as yf.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cz* zk(std.cy* p0, std.cz* p1);

    /// <summary>
    /// Same parameter and return types as zk.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cz* zl(std.cy* p0, std.cz* p1);

    /// <summary>
    /// Returns a ulong from a std.cy*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong zm(std.cy* p0);

    /// <summary>
    /// Returns a bz* from a std.da*, the type that we, wf and wg take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern bz* zn(std.da* p0);

    /// <summary>
    /// One std.da* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.da* zo(std.da* p0);

    /// <summary>
    /// Compares two std.da* values and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool zp(std.da* p0, std.da* p1);

    /// <summary>
    /// std.db and std.dc pair, in the same shape as yf.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.dc* zq(std.db* p0, std.dc* p1);

    /// <summary>
    /// Same parameter and return types as zq.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.dc* zr(std.db* p0, std.dc* p1);

    /// <summary>
    /// Returns a ulong from a std.db*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong zs(std.db* p0);

    /// <summary>
    /// Returns a NativeAviCompressor* from a std.dd*, the type that ty, agg and afw take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeAviCompressor* zt(std.dd* p0);

    /// <summary>
    /// One std.dd* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.dd* zu(std.dd* p0);

    /// <summary>
    /// Compares two std.dd* values and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool zv(std.dd* p0, std.dd* p1);

    /// <summary>
    /// std.de and std.df pair, in the same shape as yf.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.df* zw(std.de* p0, std.df* p1);

    /// <summary>
    /// Same parameter and return types as zw.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.df* zx(std.de* p0, std.df* p1);

    /// <summary>
    /// Returns a ulong from a std.de*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong zy(std.de* p0);

    /// <summary>
    /// Returns a NativeMediaStreamContainer* from a std.dg*, the type that tw, agh, afx and afy
    /// take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeMediaStreamContainer* zz(std.dg* p0);

    /// <summary>
    /// One std.dg* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.dg* aaa(std.dg* p0);

    /// <summary>
    /// Compares two std.dg* values and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aab(std.dg* p0, std.dg* p1);

    /// <summary>
    /// Void call on a NativeItemList*, the type aci, ajk and ajl also take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aac(NativeItemList* p0);

    /// <summary>
    /// Void call on a std.dh*, the type acg returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aad(std.dh* p0);

    /// <summary>
    /// Returns a ulong count from a std.dh*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong aae(std.dh* p0);

    /// <summary>
    /// Its ulong second parameter has the same type as aae's result, so a value from aae passes
    /// straight in without a cast; the result is a FilterInfo*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.FilterInfo* aaf(std.dh* p0, ulong p1);

    /// <summary>
    /// Returns the DShowLib.OverlayBitmap* that afo, ahb through ahy and ahc take, starting from a
    /// NativeOverlayBitmap*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.OverlayBitmap* aag(NativeOverlayBitmap* p0);

    /// <summary>
    /// Void call on a di*, the type afd returns from a Grabber.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aah(di* p0);

    /// <summary>
    /// Returns a std.cj* from a di*, the type yf, yg, yh and abq take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cj* aai(di* p0);

    /// <summary>
    /// Same parameter and return types as aai.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cj* aaj(di* p0);

    /// <summary>
    /// Takes a di* and a std.cj* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aak(di* p0, std.cj* p1);

    /// <summary>
    /// Void call on a dj*, the type afc returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aal(dj* p0);

    /// <summary>
    /// Returns a std.cm* from a dj*, the type yl through yo and abr take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cm* aam(dj* p0);

    /// <summary>
    /// Same parameter and return types as aam.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cm* aan(dj* p0);

    /// <summary>
    /// Takes a dj* and a std.cm* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aao(dj* p0, std.cm* p1);

    /// <summary>
    /// Void call on a dk*, the type aeu returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aap(dk* p0);

    /// <summary>
    /// Returns a std.cp* from a dk*, the type ys, yt, yu and abs take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cp* aaq(dk* p0);

    /// <summary>
    /// Same parameter and return types as aaq.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cp* aar(dk* p0);

    /// <summary>
    /// Takes a dk* and a std.cp* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aas(dk* p0, std.cp* p1);

    /// <summary>
    /// Void call on a dl*, the type aep returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aat(dl* p0);

    /// <summary>
    /// Returns a std.cs* from a dl*, the type yy, yz, za and abt take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cs* aau(dl* p0);

    /// <summary>
    /// Same parameter and return types as aau.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cs* aav(dl* p0);

    /// <summary>
    /// Takes a dl* and a std.cs* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aaw(dl* p0, std.cs* p1);

    /// <summary>
    /// Void call on a dm*, the type aem returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aax(dm* p0);

    /// <summary>
    /// Returns a std.cv* from a dm*, the type ze, zf, zg and abu take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cv* aay(dm* p0);

    /// <summary>
    /// Same parameter and return types as aay.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cv* aaz(dm* p0);

    /// <summary>
    /// Takes a dm* and a std.cv* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aba(dm* p0, std.cv* p1);

    /// <summary>
    /// Void call on a dn*, the type aek returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abb(dn* p0);

    /// <summary>
    /// Returns a std.cy* from a dn*, the type zk, zl, zm and abv take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cy* abc(dn* p0);

    /// <summary>
    /// Same parameter and return types as abc.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.cy* abd(dn* p0);

    /// <summary>
    /// Takes a dn* and a std.cy* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool abe(dn* p0, std.cy* p1);

    /// <summary>
    /// Void call on a dp*, the type adj returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abf(dp* p0);

    /// <summary>
    /// Returns a std.db* from a dp*, the type zq, zr, zs and abw take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.db* abg(dp* p0);

    /// <summary>
    /// Same parameter and return types as abg.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.db* abh(dp* p0);

    /// <summary>
    /// Takes a dp* and a std.db* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool abi(dp* p0, std.db* p1);

    /// <summary>
    /// Void call on a NativeBaseSink*, the type acx, agd, ain, aib and aic also take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abj(NativeBaseSink* p0);

    /// <summary>
    /// Void call on a dq*, the type acr returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abk(dq* p0);

    /// <summary>
    /// Returns a std.de* from a dq*, the type zw, zx, zy and abx take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.de* abl(dq* p0);

    /// <summary>
    /// Same parameter and return types as abl.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.de* abm(dq* p0);

    /// <summary>
    /// Takes a dq* and a std.de* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool abn(dq* p0, std.de* p1);

    /// <summary>
    /// Void call on a dr*, the type acd returns from a Grabber.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abo(dr* p0);

    /// <summary>
    /// Returns the DeBayerTransform* that DestroyDeBayerTransform and abz through ace take,
    /// starting from a dr*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.DeBayerTransform* abp(dr* p0);

    /// <summary>
    /// Void call on a std.cj*, the container type that aai and aaj return.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abq(std.cj* p0);

    /// <summary>
    /// Void call on a std.cm*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abr(std.cm* p0);

    /// <summary>
    /// Void call on a std.cp*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abs(std.cp* p0);

    /// <summary>
    /// Void call on a std.cs*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abt(std.cs* p0);

    /// <summary>
    /// Void call on a std.cv*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abu(std.cv* p0);

    /// <summary>
    /// Void call on a std.cy*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abv(std.cy* p0);

    /// <summary>
    /// Void call on a std.db*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abw(std.db* p0);

    /// <summary>
    /// Void call on a std.de*, the last of the single-argument void functions over the
    /// container-style types.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abx(std.de* p0);

    /// <summary>
    /// Takes a single DeBayerTransform*, the type abp yields, and returns nothing.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyDeBayerTransform(DShowLib.DeBayerTransform* p0);

    /// <summary>
    /// Takes a DeBayerTransform.tDeBayerMode; aca returns the same enum type, so a value read by
    /// one can be passed straight to the other.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void abz(DShowLib.DeBayerTransform* p0, DShowLib.DeBayerTransform.tDeBayerMode p1);

    /// <summary>
    /// Returns the tDeBayerMode enum that abz accepts.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.DeBayerTransform.tDeBayerMode aca(DShowLib.DeBayerTransform* p0);

    /// <summary>
    /// Takes a DeBayerTransform.tStartPattern, the enum that acc returns.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void acb(DShowLib.DeBayerTransform* p0, DShowLib.DeBayerTransform.tStartPattern p1);

    /// <summary>
    /// Returns the tStartPattern enum that acb accepts.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.DeBayerTransform.tStartPattern acc(DShowLib.DeBayerTransform* p0);

    /// <summary>
    /// The Grabber* leads and the dr* second slot has the same type as the result; abo and abp take
    /// that dr*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern dr* acd(DShowLib.Grabber* p0, dr* p1);

    /// <summary>
    /// One-byte bool read from a DeBayerTransform*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ace(DShowLib.DeBayerTransform* p0);

    /// <summary>
    /// Takes a tagSIZE* alongside the Grabber* and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acf(DShowLib.Grabber* p0, tagSIZE* p1);

    /// <summary>
    /// A bm* and two CppString* values in, a bm* out.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern bm* ux(bm* p0, CppString* p1, CppString* p2);

    /// <summary>
    /// Takes a DShowLib.tFilterClass enum by value and returns the std.dh* that aad, aae and aaf
    /// consume.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.dh* acg(std.dh* p0, DShowLib.tFilterClass p1);

    /// <summary>
    /// Void call on a lone CppString*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ach(CppString* p0);

    /// <summary>
    /// Grabber* plus NativeItemList*, returning NativeItemList*; ajl turns that list into an
    /// IVCDPropertyItems*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeItemList* aci(DShowLib.Grabber* p0, NativeItemList* p1);

    /// <summary>
    /// Takes a uint with the Grabber* and returns a one-byte bool; ack returns a uint of the same
    /// width.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acj(DShowLib.Grabber* p0, uint p1);

    /// <summary>
    /// Returns a uint from a Grabber*, the same type acj accepts.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint ack(DShowLib.Grabber* p0);

    /// <summary>
    /// The acl overload with a trailing tPathPosition enum, the same enum afo returns. Omitting the
    /// enum selects the two-parameter form below.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeOverlayBitmap* acl(DShowLib.Grabber* p0, NativeOverlayBitmap* p1, DShowLib.tPathPosition p2);

    /// <summary>
    /// Two-parameter acl overload without the tPathPosition argument.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeOverlayBitmap* acl(DShowLib.Grabber* p0, NativeOverlayBitmap* p1);

    /// <summary>
    /// Two signed ints with the Grabber*, returning a one-byte bool; aco has exactly the same
    /// signature.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acm(DShowLib.Grabber* p0, int p1, int p2);

    /// <summary>
    /// Four int* slots the callee can write, plus a one-byte bool result. Each pointer must target
    /// its own writable int, so passing one variable's address twice lets the second write
    /// overwrite the first.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acn(DShowLib.Grabber* p0, int* p1, int* p2, int* p3, int* p4);

    /// <summary>
    /// Same parameter and return types as acm.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aco(DShowLib.Grabber* p0, int p1, int p2);

    /// <summary>
    /// Passes a one-byte bool and returns one; acw, adf, adx, aeb, aee and aeh share this shape.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acp(DShowLib.Grabber* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// One-byte bool from a Grabber* alone; many functions below share this signature and differ
    /// only by name.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acq(DShowLib.Grabber* p0);

    /// <summary>
    /// Takes and returns a dq*, with no Grabber* parameter, unlike aek, aem, aep, aeu, afc and afd.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern dq* acr(dq* p0);

    /// <summary>
    /// A GrabberListener* and a uint accompany the Grabber*. adb and afk have the identical
    /// signature.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acs(DShowLib.Grabber* p0, DShowLib.GrabberListener* p1, uint p2);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool act(DShowLib.Grabber* p0);

    /// <summary>
    /// The acu overload taking a single IFrameFilter*. Passing a NativeFrameFilterVector* instead
    /// selects the second acu further down.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acu(DShowLib.Grabber* p0, DShowLib.IFrameFilter* p1);

    /// <summary>
    /// The acv overload taking a single IFrameFilter*; it mirrors acu's pair of overloads.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acv(DShowLib.Grabber* p0, DShowLib.IFrameFilter* p1);

    /// <summary>
    /// Passes a one-byte bool with the Grabber* and returns one.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acw(DShowLib.Grabber* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Takes a NativeBaseSink*, the type agd and ain produce, and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acx(DShowLib.Grabber* p0, NativeBaseSink* p1);

    /// <summary>
    /// acu overload taking a NativeFrameFilterVector*, the type acz returns and afr and afs fill.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acu(DShowLib.Grabber* p0, NativeFrameFilterVector* p1);

    /// <summary>
    /// acv overload taking a NativeFrameFilterVector*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool acv(DShowLib.Grabber* p0, NativeFrameFilterVector* p1);

    /// <summary>
    /// Void call on a NativeFrameFilterVector*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void acy(NativeFrameFilterVector* p0);

    /// <summary>
    /// One NativeFrameFilterVector* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeFrameFilterVector* acz(NativeFrameFilterVector* p0);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ada(DShowLib.Grabber* p0);

    /// <summary>
    /// Same signature as acs: a listener pointer and a uint with the Grabber*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool adb(DShowLib.Grabber* p0, DShowLib.GrabberListener* p1, uint p2);

    /// <summary>
    /// One Error* in, one Error* out.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.Error* adc(DShowLib.Error* p0);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ade(DShowLib.Grabber* p0);

    /// <summary>
    /// Passes a one-byte bool and returns one.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool adf(DShowLib.Grabber* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Passes a signed int and returns a one-byte bool; adh returns an int of the same type.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool adg(DShowLib.Grabber* p0, int p1);

    /// <summary>
    /// Returns a signed int from a Grabber*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int adh(DShowLib.Grabber* p0);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool adi(DShowLib.Grabber* p0);

    /// <summary>
    /// Takes and returns a dp*, the type abf through abi take. Like acr, it takes no Grabber*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern dp* adj(dp* p0);

    /// <summary>
    /// Takes a CppString* with the Grabber* and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool adk(DShowLib.Grabber* p0, CppString* p1);

    /// <summary>
    /// CppString* plus a one-byte bool with the Grabber*; adn has exactly the same signature.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool adl(DShowLib.Grabber* p0, CppString* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Returns a CppString* given the Grabber* and a CppString*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* adm(DShowLib.Grabber* p0, CppString* p1);

    /// <summary>
    /// Same parameter and return types as adl.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool adn(DShowLib.Grabber* p0, CppString* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Same signature as xh: an Error* in, a tErrorEnum out.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tErrorEnum ado(DShowLib.Error* p0);

    /// <summary>
    /// Takes an HWND__* window pointer alongside the Grabber*; afj has the same signature.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool adp(DShowLib.Grabber* p0, HWND__* p1);

    /// <summary>
    /// Returns an Error* given the Grabber* and an Error*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.Error* adq(DShowLib.Grabber* p0, DShowLib.Error* p1);

    /// <summary>
    /// sbyte* points at 8-bit characters, unlike the two-byte char* used by sm and vl, so it
    /// accepts a narrow null-terminated string.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.p* adr(std.p* p0, sbyte* p1);

    /// <summary>
    /// An HWND__* and a std.p* with the Grabber*, returning a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ads(DShowLib.Grabber* p0, HWND__* p1, std.p* p2);

    /// <summary>
    /// Returns a signed int from a Grabber*; adu has the same signature.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int adt(DShowLib.Grabber* p0);

    /// <summary>
    /// Same parameter and return types as adt.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int adu(DShowLib.Grabber* p0);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool adv(DShowLib.Grabber* p0);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool adw(DShowLib.Grabber* p0);

    /// <summary>
    /// Passes a one-byte bool and returns one.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool adx(DShowLib.Grabber* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ady(DShowLib.Grabber* p0);

    /// <summary>
    /// The long* lets the callee write a 64-bit signed value; aea has the identical signature.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool adz(DShowLib.Grabber* p0, long* p1);

    /// <summary>
    /// Same parameter and return types as adz.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aea(DShowLib.Grabber* p0, long* p1);

    /// <summary>
    /// Passes a one-byte bool and returns one.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aeb(DShowLib.Grabber* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aec(DShowLib.Grabber* p0);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aed(DShowLib.Grabber* p0);

    /// <summary>
    /// Passes a one-byte bool and returns one.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aee(DShowLib.Grabber* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aef(DShowLib.Grabber* p0);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aeg(DShowLib.Grabber* p0);

    /// <summary>
    /// Passes a one-byte bool and returns one.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aeh(DShowLib.Grabber* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aei(DShowLib.Grabber* p0);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aej(DShowLib.Grabber* p0);

    /// <summary>
    /// Returns the dn* that abb through abe take, given a Grabber* and a dn*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern dn* aek(DShowLib.Grabber* p0, dn* p1);

    /// <summary>
    /// One-byte bool from a VideoFormatItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ael(DShowLib.VideoFormatItem* p0);

    /// <summary>
    /// Returns the dm* that aax through aba take, given a Grabber* and a dm*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern dm* aem(DShowLib.Grabber* p0, dm* p1);

    /// <summary>
    /// Takes a CppString* with the Grabber* and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aen(DShowLib.Grabber* p0, CppString* p1);

    /// <summary>
    /// Returns a VideoFormatItem* given the Grabber* and a VideoFormatItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.VideoFormatItem* aeo(DShowLib.Grabber* p0, DShowLib.VideoFormatItem* p1);

    /// <summary>
    /// Returns the dl* that aat through aaw take, given a Grabber* and a dl*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern dl* aep(DShowLib.Grabber* p0, dl* p1);

    /// <summary>
    /// Takes a CppString* with the Grabber* and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aeq(DShowLib.Grabber* p0, CppString* p1);

    /// <summary>
    /// Void call on a VideoNormItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aer(DShowLib.VideoNormItem* p0);

    /// <summary>
    /// Returns a VideoNormItem* given the Grabber* and a VideoNormItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.VideoNormItem* aes(DShowLib.Grabber* p0, DShowLib.VideoNormItem* p1);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aet(DShowLib.Grabber* p0);

    /// <summary>
    /// Returns the dk* that aap through aas take, given a Grabber* and a dk*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern dk* aeu(DShowLib.Grabber* p0, dk* p1);

    /// <summary>
    /// Takes a CppString* with the Grabber* and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aev(DShowLib.Grabber* p0, CppString* p1);

    /// <summary>
    /// Void call on an AnalogChannelItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aew(DShowLib.AnalogChannelItem* p0);

    /// <summary>
    /// Returns an AnalogChannelItem* given the Grabber* and an AnalogChannelItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.AnalogChannelItem* aex(DShowLib.Grabber* p0, DShowLib.AnalogChannelItem* p1);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aey(DShowLib.Grabber* p0);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aez(DShowLib.Grabber* p0);

    /// <summary>
    /// Takes a double with the Grabber* and returns a one-byte bool; afb returns the same 8-byte
    /// type.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool afa(DShowLib.Grabber* p0, double p1);

    /// <summary>
    /// Returns a double from a Grabber*, the type afa accepts.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern double afb(DShowLib.Grabber* p0);

    /// <summary>
    /// Returns the dj* that aal through aao take, given a Grabber* and a dj*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern dj* afc(DShowLib.Grabber* p0, dj* p1);

    /// <summary>
    /// Returns the di* that aah through aak take, given a Grabber* and a di*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern di* afd(DShowLib.Grabber* p0, di* p1);

    /// <summary>
    /// Takes a CppString* with the Grabber* and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool afe(DShowLib.Grabber* p0, CppString* p1);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aff(DShowLib.Grabber* p0);

    /// <summary>
    /// One-byte bool from a VideoCaptureDeviceItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool afg(DShowLib.VideoCaptureDeviceItem* p0);

    /// <summary>
    /// Void call on a VideoCaptureDeviceItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void afh(DShowLib.VideoCaptureDeviceItem* p0);

    /// <summary>
    /// Returns a VideoCaptureDeviceItem* given the Grabber* and a VideoCaptureDeviceItem*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.VideoCaptureDeviceItem* afi(DShowLib.Grabber* p0, DShowLib.VideoCaptureDeviceItem* p1);

    /// <summary>
    /// Same signature as adp: a Grabber* and an HWND__*, returning a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool afj(DShowLib.Grabber* p0, HWND__* p1);

    /// <summary>
    /// Same signature as acs and adb.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool afk(DShowLib.Grabber* p0, DShowLib.GrabberListener* p1, uint p2);

    /// <summary>
    /// Takes a Grabber* and returns a Grabber*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.Grabber* afl(DShowLib.Grabber* p0);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool afm(DShowLib.Grabber* p0);

    /// <summary>
    /// One-byte bool from a Grabber* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool afn(DShowLib.Grabber* p0);

    /// <summary>
    /// Returns the tPathPosition enum that acl's first overload accepts, from an OverlayBitmap*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.tPathPosition afo(DShowLib.OverlayBitmap* p0);

    /// <summary>
    /// Void call on a NativeOverlayBitmap*, the type acl and aha return.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void afp(NativeOverlayBitmap* p0);

    /// <summary>
    /// Void call on a GrabberListener*, the type acs, adb and afk take.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void afq(DShowLib.GrabberListener* p0);

    /// <summary>
    /// Takes an IFrameFilter** alongside the vector. The double pointer means the callee reads the
    /// filter pointer from a caller-owned slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void afr(NativeFrameFilterVector* p0, DShowLib.IFrameFilter** p1);

    /// <summary>
    /// Takes a ulong with the NativeFrameFilterVector*; the width is unsigned 64-bit, so negative
    /// values can't be passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void afs(NativeFrameFilterVector* p0, ulong p1);

    /// <summary>
    /// A FrameTypeInfoArray* and a FrameTypeInfo*, no result; ais also takes FrameTypeInfoArray*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aft(DShowLib.FrameTypeInfoArray* p0, DShowLib.FrameTypeInfo* p1);

    /// <summary>
    /// CppString* plus a ulong in, a char* to UTF-16 units out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* afu(CppString* p0, ulong p1);

    /// <summary>
    /// Same inputs as afu but with no result.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void afv(CppString* p0, ulong p1);

    /// <summary>
    /// Returns the DShowLib.Codec* that ago through ags take, from a NativeAviCompressor*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.Codec* afw(NativeAviCompressor* p0);

    /// <summary>
    /// Returns the DShowLib.MediaStreamContainer* that agj through agm take, from a
    /// NativeMediaStreamContainer*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.MediaStreamContainer* afx(NativeMediaStreamContainer* p0);

    /// <summary>
    /// Takes both the native wrapper and a MediaStreamContainer* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool afy(NativeMediaStreamContainer* p0, DShowLib.MediaStreamContainer* p1);

    /// <summary>
    /// ConstructMediaStreamSinkPtr with a second MediaStreamSinkPtr*. The overload below takes a
    /// raw MediaStreamSink* instead, and the argument's type picks between them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern MediaStreamSinkPtr* ConstructMediaStreamSinkPtr(MediaStreamSinkPtr* p0, MediaStreamSinkPtr* p1);

    /// <summary>
    /// ConstructMediaStreamSinkPtr overload taking a DShowLib.MediaStreamSink*, the type agc
    /// returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial MediaStreamSinkPtr* ConstructMediaStreamSinkPtr(MediaStreamSinkPtr* p0, DShowLib.MediaStreamSink* p1);

    /// <summary>
    /// Takes a single MediaStreamSinkPtr*, the type both constructors return, and gives no result.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void DestroyMediaStreamSinkPtr(MediaStreamSinkPtr* p0);

    /// <summary>
    /// Two MediaStreamSinkPtr* values in, one out, the same shape as the first constructor
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern MediaStreamSinkPtr* agb(MediaStreamSinkPtr* p0, MediaStreamSinkPtr* p1);

    /// <summary>
    /// Returns the DShowLib.MediaStreamSink* held behind a MediaStreamSinkPtr*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.MediaStreamSink* agc(MediaStreamSinkPtr* p0);

    /// <summary>
    /// Takes a MediaStreamSinkPtr* and returns a NativeBaseSink*, which acx then accepts.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeBaseSink* agd(NativeBaseSink* p0, MediaStreamSinkPtr* p1);

    /// <summary>
    /// Passes a one-byte bool to a MediaStreamSink* with no result.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void age(DShowLib.MediaStreamSink* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Takes the MediaStreamSink.tCreateData* that agi returns and yields a MediaStreamSinkPtr*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern MediaStreamSinkPtr* agf(MediaStreamSinkPtr* p0, DShowLib.MediaStreamSink.tCreateData* p1);

    /// <summary>
    /// Same parameter and return types as ty.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeAviCompressor* agg(NativeAviCompressor* p0, NativeAviCompressor* p1);

    /// <summary>
    /// Same parameter and return types as tw's first overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeMediaStreamContainer* agh(NativeMediaStreamContainer* p0, NativeMediaStreamContainer* p1);

    /// <summary>
    /// tw overload taking a DShowLib.MediaStreamContainer* second, the type afx returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeMediaStreamContainer* tw(NativeMediaStreamContainer* p0, DShowLib.MediaStreamContainer* p1);

    /// <summary>
    /// A tCreateData*, a NativeMediaStreamContainer* and an IFrameFilter* in; the tCreateData*
    /// result is what agf takes second.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.MediaStreamSink.tCreateData* agi(DShowLib.MediaStreamSink.tCreateData* p0, NativeMediaStreamContainer* p1, DShowLib.IFrameFilter* p2);

    /// <summary>
    /// Returns a CppString* given a MediaStreamContainer* and a CppString*; agm has the same
    /// signature.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* agj(DShowLib.MediaStreamContainer* p0, CppString* p1);

    /// <summary>
    /// One-byte bool from a MediaStreamContainer*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool agk(DShowLib.MediaStreamContainer* p0);

    /// <summary>
    /// Returns a _GUID* given a MediaStreamContainer* and a _GUID*; agn takes a _GUID* of this
    /// type.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _GUID* agl(DShowLib.MediaStreamContainer* p0, _GUID* p1);

    /// <summary>
    /// Same parameter and return types as agj.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* agm(DShowLib.MediaStreamContainer* p0, CppString* p1);

    /// <summary>
    /// Takes a _GUID* with the NativeMediaStreamContainer* and returns a
    /// NativeMediaStreamContainer*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeMediaStreamContainer* agn(NativeMediaStreamContainer* p0, _GUID* p1);

    /// <summary>
    /// Takes a CppString* with the Codec* and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ago(DShowLib.Codec* p0, CppString* p1);

    /// <summary>
    /// Returns a CppString* given a Codec* and a CppString*; ags has the same signature.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* agp(DShowLib.Codec* p0, CppString* p1);

    /// <summary>
    /// Takes an HWND__* with the Codec* and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool agq(DShowLib.Codec* p0, HWND__* p1);

    /// <summary>
    /// One-byte bool from a Codec* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool agr(DShowLib.Codec* p0);

    /// <summary>
    /// Same parameter and return types as agp.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* ags(DShowLib.Codec* p0, CppString* p1);

    /// <summary>
    /// Takes a dw* and an IFont* and returns a dw*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern dw* agt(dw* p0, IFont* p1);

    /// <summary>
    /// Void call on a dw*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void agu(dw* p0);

    /// <summary>
    /// Returns IFont**: dereference once for the IFont* held by the dw.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern IFont** agv(dw* p0);

    /// <summary>
    /// Takes a dx* and an IFontDisp* and returns a dx*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern dx* agw(dx* p0, IFontDisp* p1);

    /// <summary>
    /// Void call on a dx*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void agx(dx* p0);

    /// <summary>
    /// Returns an IFontDisp* directly from the dx*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern IFontDisp* agy(dx* p0);

    /// <summary>
    /// Returns IFontDisp**, the address of the slot inside the dx, rather than the pointer itself
    /// as agy does.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern IFontDisp** agz(dx* p0);

    /// <summary>
    /// Two NativeOverlayBitmap* values in, one out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeOverlayBitmap* aha(NativeOverlayBitmap* p0, NativeOverlayBitmap* p1);

    /// <summary>
    /// Takes an IFont* alongside the OverlayBitmap* and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahb(DShowLib.OverlayBitmap* p0, IFont* p1);

    /// <summary>
    /// Declared with OLE's OleCreateFontIndirect shape: a font description, the interface ID
    /// wanted, and a void** that receives the new interface pointer. The int result is an HRESULT,
    /// where 0 means success and negative values are failures.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int OleCreateFontIndirect(tagFONTDESC* p0, _GUID* p1, void** p2);

    /// <summary>
    /// Declared with OLE's SysAllocString shape: it copies a null-terminated UTF-16 string into a
    /// new BSTR, or returns null on failure. Under COM rules, the result must be freed with
    /// SysFreeString.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* SysAllocString(char* p0);

    /// <summary>
    /// Returns an IFont* from an OverlayBitmap*, the same interface type ahb accepts.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern IFont* ahc(DShowLib.OverlayBitmap* p0);

    /// <summary>
    /// Takes an OverlayBitmap.tOVBColorMode and returns a one-byte bool; ahe returns that enum
    /// type.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahd(DShowLib.OverlayBitmap* p0, DShowLib.OverlayBitmap.tOVBColorMode p1);

    /// <summary>
    /// Returns the tOVBColorMode enum that ahd accepts.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.OverlayBitmap.tOVBColorMode ahe(DShowLib.OverlayBitmap* p0);

    /// <summary>
    /// One-byte bool from an OverlayBitmap* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahf(DShowLib.OverlayBitmap* p0);

    /// <summary>
    /// Returns an HDC__* from an OverlayBitmap*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HDC__* ahg(DShowLib.OverlayBitmap* p0);

    /// <summary>
    /// One-byte bool from an OverlayBitmap* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahh(DShowLib.OverlayBitmap* p0);

    /// <summary>
    /// Passes a one-byte bool to an OverlayBitmap* and returns nothing.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ahi(DShowLib.OverlayBitmap* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// One-byte bool from an OverlayBitmap* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahj(DShowLib.OverlayBitmap* p0);

    /// <summary>
    /// Passes a uint to an OverlayBitmap* with no result; ahl returns a uint of the same width.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ahk(DShowLib.OverlayBitmap* p0, uint p1);

    /// <summary>
    /// Returns a uint from an OverlayBitmap*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint ahl(DShowLib.OverlayBitmap* p0);

    /// <summary>
    /// Passes a one-byte bool and returns one.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahm(DShowLib.OverlayBitmap* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// One-byte bool from an OverlayBitmap* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahn(DShowLib.OverlayBitmap* p0);

    /// <summary>
    /// Passes a uint and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aho(DShowLib.OverlayBitmap* p0, uint p1);

    /// <summary>
    /// Passes a one-byte bool and returns one.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahp(DShowLib.OverlayBitmap* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// One-byte bool from an OverlayBitmap* alone.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahq(DShowLib.OverlayBitmap* p0);

    /// <summary>
    /// Passes a uint and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahr(DShowLib.OverlayBitmap* p0, uint p1);

    /// <summary>
    /// Returns a uint from an OverlayBitmap*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint ahs(DShowLib.OverlayBitmap* p0);

    /// <summary>
    /// aht, ahu, ahv and ahx share this signature: a uint and a tagRECT* with the OverlayBitmap*,
    /// returning a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aht(DShowLib.OverlayBitmap* p0, uint p1, tagRECT* p2);

    /// <summary>
    /// Same parameter and return types as aht.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahu(DShowLib.OverlayBitmap* p0, uint p1, tagRECT* p2);

    /// <summary>
    /// Same parameter and return types as aht.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahv(DShowLib.OverlayBitmap* p0, uint p1, tagRECT* p2);

    /// <summary>
    /// A uint, two signed ints and a CppString* with the OverlayBitmap*. The ints are signed, so
    /// negative values are representable.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahw(DShowLib.OverlayBitmap* p0, uint p1, int p2, int p3, CppString* p4);

    /// <summary>
    /// Same parameter and return types as aht.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahx(DShowLib.OverlayBitmap* p0, uint p1, tagRECT* p2);

    /// <summary>
    /// A uint and four signed ints with the OverlayBitmap*, returning a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ahy(DShowLib.OverlayBitmap* p0, uint p1, int p2, int p3, int p4, int p5);

    /// <summary>
    /// Takes no arguments and returns nothing.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static partial void ShutdownOverlay();

    /// <summary>
    /// Takes no arguments and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static partial bool ExitLibrary();

    /// <summary>
    /// Takes a single UTF-16 char* and returns a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool GetDeviceString(char* p0);

    /// <summary>
    /// vl overload taking a CppString* second instead of a char*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* vl(CppString* p0, CppString* p1);

    /// <summary>
    /// Declared with Windows' SetDllDirectoryW shape: a UTF-16 directory path in, and a nonzero
    /// result on success, zero on failure.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetDllDirectoryW(char* p0);

    /// <summary>
    /// Declared with Windows' LoadLibraryW shape: a UTF-16 path in, a module handle out, or null
    /// when loading fails.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HINSTANCE__* LoadLibraryW(char* p0);

    /// <summary>
    /// Returns a DShowLib.GrabberSinkType* from a NativeBaseSink*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.GrabberSinkType* aib(NativeBaseSink* p0);

    /// <summary>
    /// Takes a GrabberSinkType* alongside the NativeBaseSink* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aic(NativeBaseSink* p0, DShowLib.GrabberSinkType* p1);

    /// <summary>
    /// ConstructFrameHandlerSinkPtr with a second FrameHandlerSinkPtr*. The overload below takes a
    /// raw FrameHandlerSink*, and the argument's type chooses between them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern FrameHandlerSinkPtr* ConstructFrameHandlerSinkPtr(FrameHandlerSinkPtr* p0, FrameHandlerSinkPtr* p1);

    /// <summary>
    /// ConstructFrameHandlerSinkPtr overload taking a DShowLib.FrameHandlerSink*, the type aig
    /// returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial FrameHandlerSinkPtr* ConstructFrameHandlerSinkPtr(FrameHandlerSinkPtr* p0, DShowLib.FrameHandlerSink* p1);

    /// <summary>
    /// Takes a single FrameHandlerSinkPtr*, the type both constructors return, and gives no result.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void DestroyFrameHandlerSinkPtr(FrameHandlerSinkPtr* p0);

    /// <summary>
    /// Two FrameHandlerSinkPtr* values in, one out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern FrameHandlerSinkPtr* aif(FrameHandlerSinkPtr* p0, FrameHandlerSinkPtr* p1);

    /// <summary>
    /// Returns the DShowLib.FrameHandlerSink* held behind a FrameHandlerSinkPtr*; aiq through ajd
    /// take that type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.FrameHandlerSink* aig(FrameHandlerSinkPtr* p0);

    /// <summary>
    /// aih and aii share this signature, a FrameHandlerSinkPtr* and a FrameHandlerSink* in and a
    /// one-byte bool out, so only the name selects the callee.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aih(FrameHandlerSinkPtr* p0, DShowLib.FrameHandlerSink* p1);

    /// <summary>
    /// Same parameter and return types as aih.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aii(FrameHandlerSinkPtr* p0, DShowLib.FrameHandlerSink* p1);

    /// <summary>
    /// Two ar* values in, one out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ar* aij(ar* p0, ar* p1);

    /// <summary>
    /// Returns the MemBufferCollection* that aiw and aix take, from an ar*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.MemBufferCollection* aik(ar* p0);

    /// <summary>
    /// Takes an ar* and a MemBufferCollection* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ail(ar* p0, DShowLib.MemBufferCollection* p1);

    /// <summary>
    /// Takes an x* and a MemBuffer* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aim(x* p0, DShowLib.MemBuffer* p1);

    /// <summary>
    /// Takes a FrameHandlerSinkPtr* and returns a NativeBaseSink*, the same shape agd has for
    /// MediaStreamSinkPtr.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeBaseSink* ain(NativeBaseSink* p0, FrameHandlerSinkPtr* p1);

    /// <summary>
    /// aio overload taking a second ar*; the other aio takes a MemBufferCollection*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ar* aio(ar* p0, ar* p1);

    /// <summary>
    /// Takes the FrameHandlerSink.tCreateData* that ait returns and yields a FrameHandlerSinkPtr*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern FrameHandlerSinkPtr* aip(FrameHandlerSinkPtr* p0, DShowLib.FrameHandlerSink.tCreateData* p1);

    /// <summary>
    /// Returns a FrameHandlerSink.tCreateData* from a FrameHandlerSink*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.FrameHandlerSink.tCreateData* aiq(DShowLib.FrameHandlerSink* p0);

    /// <summary>
    /// Compares two tCreateData* values and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool air(DShowLib.FrameHandlerSink.tCreateData* p0, DShowLib.FrameHandlerSink.tCreateData* p1);

    /// <summary>
    /// Void call on a FrameTypeInfoArray*, the type aft also takes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ais(DShowLib.FrameTypeInfoArray* p0);

    /// <summary>
    /// aio overload taking a MemBufferCollection* second.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ar* aio(ar* p0, DShowLib.MemBufferCollection* p1);

    /// <summary>
    /// Takes a uint with the tCreateData* and returns a tCreateData*, so calls can be chained on
    /// the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.FrameHandlerSink.tCreateData* ait(DShowLib.FrameHandlerSink.tCreateData* p0, uint p1);

    /// <summary>
    /// Returns a uint from a FrameHandlerSink*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint aiu(DShowLib.FrameHandlerSink* p0);

    /// <summary>
    /// Takes an x* with the FrameHandlerSink* and returns an x*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern x* aiv(DShowLib.FrameHandlerSink* p0, x* p1);

    /// <summary>
    /// Takes an x* and a uint with the MemBufferCollection* and returns an x*. aix's uint result
    /// has the same type as this uint argument.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern x* aiw(DShowLib.MemBufferCollection* p0, x* p1, uint p2);

    /// <summary>
    /// Returns a uint from a MemBufferCollection*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint aix(DShowLib.MemBufferCollection* p0);

    /// <summary>
    /// Void call on an ar*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aiy(ar* p0);

    /// <summary>
    /// Returns an ar* given a FrameHandlerSink* and an ar*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ar* aiz(DShowLib.FrameHandlerSink* p0, ar* p1);

    /// <summary>
    /// Takes an Error* and a uint with the FrameHandlerSink* and returns an Error*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.Error* aja(DShowLib.FrameHandlerSink* p0, DShowLib.Error* p1, uint p2);

    /// <summary>
    /// Like aja, with a second uint argument.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.Error* ajb(DShowLib.FrameHandlerSink* p0, DShowLib.Error* p1, uint p2, uint p3);

    /// <summary>
    /// Passes a one-byte bool to a FrameHandlerSink* with no result; ajd returns a bool of the same
    /// width.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ajc(DShowLib.FrameHandlerSink* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// One-byte bool from a FrameHandlerSink*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ajd(DShowLib.FrameHandlerSink* p0);

    /// <summary>
    /// Declared with the C runtime's wcsncpy_s shape: destination, destination size in elements,
    /// source, and count. Unlike wcsncpy, a zero result means success, and a nonzero error code is
    /// returned when the destination is too small.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int wcsncpy_s(char* p0, ulong p1, char* p2, ulong p3);

    /// <summary>
    /// Takes a _GUID* with the CppString* and returns a CppString*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* aje(CppString* p0, _GUID* p1);

    /// <summary>
    /// Returns a _GUID by value rather than through a pointer, so the caller receives its own copy
    /// of the struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _GUID ajf(char* p0);

    /// <summary>
    /// yb overload taking a char* string in place of a single U2 char.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong yb(CppString* p0, char* p1, ulong p2);

    /// <summary>
    /// Returns an IVCDPropertyItem* from a NativeElement*; ajw, ajx and ajz take that type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IVCDPropertyItem* ajg(NativeElement* p0);

    /// <summary>
    /// ajh overload taking a second ad*; the other ajh takes an IVCDCategoryMap*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ad* ajh(ad* p0, ad* p1);

    /// <summary>
    /// aji and ajj share this signature, a std.r* and a std.ag* in and a std.ag* out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ag* aji(std.r* p0, std.ag* p1);

    /// <summary>
    /// Same parameter and return types as aji.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ag* ajj(std.r* p0, std.ag* p1);

    /// <summary>
    /// Two NativeItemList* values in, one out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeItemList* ajk(NativeItemList* p0, NativeItemList* p1);

    /// <summary>
    /// Returns an IVCDPropertyItems* from a NativeItemList*; ajn, ajo and ajv take it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IVCDPropertyItems* ajl(NativeItemList* p0);

    /// <summary>
    /// Returns IVCDCategoryMap**, the address of the slot inside the ad, whereas akp returns the
    /// pointer itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IVCDCategoryMap** ajm(ad* p0);

    /// <summary>
    /// ajh overload taking an IVCDCategoryMap*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ad* ajh(ad* p0, DShowLib.IVCDCategoryMap* p1);

    /// <summary>
    /// Void call taking a CppString* alongside the IVCDPropertyItems*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ajn(DShowLib.IVCDPropertyItems* p0, CppString* p1);

    /// <summary>
    /// Returns a CppString* given an IVCDPropertyItems* and a CppString*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* ajo(DShowLib.IVCDPropertyItems* p0, CppString* p1);

    /// <summary>
    /// ajp and ajs share this signature, a std.ab* and a std.an* in and a std.an* out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.an* ajp(std.ab* p0, std.an* p1);

    /// <summary>
    /// One std.an* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.an* ajq(std.an* p0);

    /// <summary>
    /// Compares two std.ao* values, a different type from the std.an* that ajp and ajs return, and
    /// returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ajr(std.ao* p0, std.ao* p1);

    /// <summary>
    /// Same parameter and return types as ajp.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.an* ajs(std.ab* p0, std.an* p1);

    /// <summary>
    /// Returns a NativeElement* from a std.an*, the type ajg accepts.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeElement* ajt(std.an* p0);

    /// <summary>
    /// Void call on a std.ab*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aju(std.ab* p0);

    /// <summary>
    /// Returns the std.ab* that ajp, ajs and aju take, given an IVCDPropertyItems*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ab* ajv(DShowLib.IVCDPropertyItems* p0, std.ab* p1);

    /// <summary>
    /// Takes a _GUID* alongside the IVCDPropertyItem* and returns a _GUID*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _GUID* ajw(DShowLib.IVCDPropertyItem* p0, _GUID* p1);

    /// <summary>
    /// Returns a CppString* given an IVCDPropertyItem* and a CppString*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* ajx(DShowLib.IVCDPropertyItem* p0, CppString* p1);

    /// <summary>
    /// Void call on a std.r*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ajy(std.r* p0);

    /// <summary>
    /// Returns the std.r* that aji, ajj and ajy take, given an IVCDPropertyItem*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.r* ajz(DShowLib.IVCDPropertyItem* p0, std.r* p1);

    /// <summary>
    /// Returns an af* from a std.ag*; akf takes that af*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern af* aka(std.ag* p0);

    /// <summary>
    /// Compares two std.ag* values and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool akb(std.ag* p0, std.ag* p1);

    /// <summary>
    /// One std.ag* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ag* akc(std.ag* p0);

    /// <summary>
    /// Takes a _GUID* alongside the IVCDPropertyElement* and returns a _GUID*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _GUID* akd(DShowLib.IVCDPropertyElement* p0, _GUID* p1);

    /// <summary>
    /// Returns a CppString* given an IVCDPropertyElement* and a CppString*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* ake(DShowLib.IVCDPropertyElement* p0, CppString* p1);

    /// <summary>
    /// Returns an IVCDPropertyElement* from an af*; akd, ake and akm take it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IVCDPropertyElement* akf(af* p0);

    /// <summary>
    /// akg and akj share this signature, a std.u* and a std.al* in and a std.al* out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.al* akg(std.u* p0, std.al* p1);

    /// <summary>
    /// One std.am* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.am* akh(std.am* p0);

    /// <summary>
    /// Compares two std.am* values and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aki(std.am* p0, std.am* p1);

    /// <summary>
    /// Same parameter and return types as akg.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.al* akj(std.u* p0, std.al* p1);

    /// <summary>
    /// Returns a PropertyElementNative* from a std.am*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern PropertyElementNative* akk(std.am* p0);

    /// <summary>
    /// Void call on a std.u*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void akl(std.u* p0);

    /// <summary>
    /// Returns the std.u* that akg, akj and akl take, given an IVCDPropertyElement*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.u* akm(DShowLib.IVCDPropertyElement* p0, std.u* p1);

    /// <summary>
    /// Returns an IBSTRCollection* directly from an ae*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IBSTRCollection* akn(ae* p0);

    /// <summary>
    /// Declared with OLE's SysFreeString shape: it releases a BSTR from SysAllocString. Passing
    /// null is allowed and does nothing.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SysFreeString(char* p0);

    /// <summary>
    /// Returns IBSTRCollection**, the address of the slot inside the ae, whereas akn returns the
    /// pointer itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IBSTRCollection** ako(ae* p0);

    /// <summary>
    /// Returns an IVCDCategoryMap* directly from an ad*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IVCDCategoryMap* akp(ad* p0);

    /// <summary>
    /// Void call on an ae*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void akq(ae* p0);

    /// <summary>
    /// Takes an IBSTRCollection* and returns an ae*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ae* akr(ae* p0, DShowLib.IBSTRCollection* p1);

    /// <summary>
    /// Void call on an ad*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aks(ad* p0);

    /// <summary>
    /// Two CppString* values in, one out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CppString* awf(CppString* p0, CppString* p1);

    /// <summary>
    /// Takes an ae* and an untyped pointer and returns a one-byte bool, the same shape as ue and
    /// wb.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool akt(ae* p0, void* p1);

    /// <summary>
    /// Takes an untyped pointer alongside the PropertyElementNative* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aku(PropertyElementNative* p0, void* p1);

    /// <summary>
    /// Returns the IVCDPropertyInterface* that alv through alz and amc take, from a
    /// PropertyElementNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IVCDPropertyInterface* akv(PropertyElementNative* p0);

    /// <summary>
    /// akw overload taking an IVCDRangeProperty*, the interface that akz returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RangePropertyNative* akw(RangePropertyNative* p0, DShowLib.IVCDRangeProperty* p1);

    /// <summary>
    /// akw overload taking a second RangePropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RangePropertyNative* akw(RangePropertyNative* p0, RangePropertyNative* p1);

    /// <summary>
    /// Takes a single RangePropertyNative* and returns nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void DestroyRangePropertyNative(RangePropertyNative* p0);

    /// <summary>
    /// Takes an untyped pointer alongside the RangePropertyNative* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool aky(RangePropertyNative* p0, void* p1);

    /// <summary>
    /// Returns an IVCDRangeProperty* from a RangePropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IVCDRangeProperty* akz(RangePropertyNative* p0);

    /// <summary>
    /// ala overload taking an IVCDSwitchProperty*, the interface that ald returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern SwitchPropertyNative* ala(SwitchPropertyNative* p0, DShowLib.IVCDSwitchProperty* p1);

    /// <summary>
    /// ala overload taking a second SwitchPropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern SwitchPropertyNative* ala(SwitchPropertyNative* p0, SwitchPropertyNative* p1);

    /// <summary>
    /// Takes a single SwitchPropertyNative* and returns nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void DestroySwitchPropertyNative(SwitchPropertyNative* p0);

    /// <summary>
    /// Takes an untyped pointer alongside the SwitchPropertyNative* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool alc(SwitchPropertyNative* p0, void* p1);

    /// <summary>
    /// Returns an IVCDSwitchProperty* from a SwitchPropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IVCDSwitchProperty* ald(SwitchPropertyNative* p0);

    /// <summary>
    /// ale overload taking an IVCDButtonProperty*, the interface that alh returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ButtonPropertyNative* ale(ButtonPropertyNative* p0, DShowLib.IVCDButtonProperty* p1);

    /// <summary>
    /// ale overload taking a second ButtonPropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ButtonPropertyNative* ale(ButtonPropertyNative* p0, ButtonPropertyNative* p1);

    /// <summary>
    /// Takes a single ButtonPropertyNative* and returns nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void DestroyButtonPropertyNative(ButtonPropertyNative* p0);

    /// <summary>
    /// Takes an untyped pointer alongside the ButtonPropertyNative* and returns a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool alg(ButtonPropertyNative* p0, void* p1);

    /// <summary>
    /// Returns an IVCDButtonProperty* from a ButtonPropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IVCDButtonProperty* alh(ButtonPropertyNative* p0);

    /// <summary>
    /// ali overload taking an IVCDMapStringsProperty*, the interface that all returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern MapStringsPropertyNative* ali(MapStringsPropertyNative* p0, DShowLib.IVCDMapStringsProperty* p1);

    /// <summary>
    /// ali overload taking a second MapStringsPropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern MapStringsPropertyNative* ali(MapStringsPropertyNative* p0, MapStringsPropertyNative* p1);

    /// <summary>
    /// Takes a single MapStringsPropertyNative* and returns nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void DestroyMapStringsPropertyNative(MapStringsPropertyNative* p0);

    /// <summary>
    /// Takes an untyped pointer alongside the MapStringsPropertyNative* and returns a one-byte
    /// bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool alk(MapStringsPropertyNative* p0, void* p1);

    /// <summary>
    /// Returns an IVCDMapStringsProperty* from a MapStringsPropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IVCDMapStringsProperty* all(MapStringsPropertyNative* p0);

    /// <summary>
    /// alm overload taking an IVCDAbsoluteValueProperty*, the interface that alp returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern AbsoluteValuePropertyNative* alm(AbsoluteValuePropertyNative* p0, DShowLib.IVCDAbsoluteValueProperty* p1);

    /// <summary>
    /// alm overload taking a second AbsoluteValuePropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern AbsoluteValuePropertyNative* alm(AbsoluteValuePropertyNative* p0, AbsoluteValuePropertyNative* p1);

    /// <summary>
    /// Takes a single AbsoluteValuePropertyNative* and returns nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial void DestroyAbsoluteValuePropertyNative(AbsoluteValuePropertyNative* p0);

    /// <summary>
    /// Takes an untyped pointer alongside the AbsoluteValuePropertyNative* and returns a one-byte
    /// bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool alo(AbsoluteValuePropertyNative* p0, void* p1);

    /// <summary>
    /// Returns an IVCDAbsoluteValueProperty* from an AbsoluteValuePropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern DShowLib.IVCDAbsoluteValueProperty* alp(AbsoluteValuePropertyNative* p0);

    /// <summary>
    /// Takes a PropertyElementNative* and a RangePropertyNative* and returns a
    /// PropertyElementNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern PropertyElementNative* alq(PropertyElementNative* p0, RangePropertyNative* p1);

    /// <summary>
    /// Like alq, but with a SwitchPropertyNative* second.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern PropertyElementNative* alr(PropertyElementNative* p0, SwitchPropertyNative* p1);

    /// <summary>
    /// Like alq, but with a ButtonPropertyNative* second.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern PropertyElementNative* als(PropertyElementNative* p0, ButtonPropertyNative* p1);

    /// <summary>
    /// Unlike alq, alr, als and alu, this takes and returns RangePropertyNative* rather than
    /// PropertyElementNative*, with a MapStringsPropertyNative* second.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RangePropertyNative* alt(RangePropertyNative* p0, MapStringsPropertyNative* p1);

    /// <summary>
    /// Like alq, but with an AbsoluteValuePropertyNative* second.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern PropertyElementNative* alu(PropertyElementNative* p0, AbsoluteValuePropertyNative* p1);

    /// <summary>
    /// Returns an AbsoluteValuePropertyNative* given the IVCDPropertyInterface* from akv; alw, alx,
    /// aly and alz follow the same pattern for the other property wrappers.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern AbsoluteValuePropertyNative* alv(DShowLib.IVCDPropertyInterface* p0, AbsoluteValuePropertyNative* p1);

    /// <summary>
    /// Same pattern as alv, producing a MapStringsPropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern MapStringsPropertyNative* alw(DShowLib.IVCDPropertyInterface* p0, MapStringsPropertyNative* p1);

    /// <summary>
    /// Same pattern as alv, producing a ButtonPropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ButtonPropertyNative* alx(DShowLib.IVCDPropertyInterface* p0, ButtonPropertyNative* p1);

    /// <summary>
    /// Same pattern as alv, producing a SwitchPropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern SwitchPropertyNative* aly(DShowLib.IVCDPropertyInterface* p0, SwitchPropertyNative* p1);

    /// <summary>
    /// Same pattern as alv, producing a RangePropertyNative*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RangePropertyNative* alz(DShowLib.IVCDPropertyInterface* p0, RangePropertyNative* p1);

    /// <summary>
    /// Void call on a std.z*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ama(std.z* p0);

    /// <summary>
    /// One std.z* in, the same type out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.z* amb(std.z* p0);

    /// <summary>
    /// Takes a _GUID* alongside the IVCDPropertyInterface* and returns a _GUID*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _GUID* amc(DShowLib.IVCDPropertyInterface* p0, _GUID* p1);

    /// <summary>
    /// Takes nothing and returns an untyped pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* _getFiberPtrId();

    /// <summary>
    /// Takes a single int and returns nothing.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    /// <summary>
    /// Declared with the C runtime's __security_init_cookie shape. In that runtime, it sets the
    /// stack-guard cookie, which must happen before any function checked against the cookie
    /// returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Declared with Windows' Sleep shape: the uint is a delay in milliseconds. Passing 0 yields
    /// the rest of the time slice without a fixed delay.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// Declared with the C runtime's _cexit shape: it runs exit-time cleanup such as registered
    /// atexit handlers without ending the process.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    /// <summary>
    /// Takes and returns a std.locale.facet*.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.locale.facet* amd(std.locale.facet* p0);

    /// <summary>
    /// Takes nothing and returns an int.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// Takes an untyped pointer and returns an int.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// Declared with the shape of the C++ runtime's _CxxThrowException: an exception object plus
    /// its throw information. Under that runtime, the call raises the exception and doesn't return
    /// normally.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Takes an untyped pointer and an int and returns nothing.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    /// <summary>
    /// Takes three untyped pointers and an int and returns an int.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// Takes two untyped pointers and returns an int.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// Declared with the C library's memmove shape: destination, source, and byte count, returning
    /// the destination. Under the standard, overlapping ranges are copied correctly.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* memmove(void* p0, void* p1, ulong p2);

    /// <summary>
    /// Takes a narrow sbyte* and returns nothing.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ame(sbyte* p0);

    /// <summary>
    /// Takes an int and returns nothing; LeaveStdLock has the identical signature.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void EnterStdLock(int p0);

    /// <summary>
    /// Same int-in, void-out signature as EnterStdLock.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void LeaveStdLock(int p0);

    /// <summary>
    /// Takes a narrow sbyte* and returns nothing, with the same signature as ame.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void amh(sbyte* p0);

    /// <summary>
    /// ua overload taking a pointer to a narrow character pointer as its second argument.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.exception* ua(std.exception* p0, sbyte** p1);

    /// <summary>
    /// Declared with the C library's memcpy shape: destination, source, and byte count. Under the
    /// standard, the two ranges must not overlap; use memmove when they might.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* memcpy(void* p0, void* p1, ulong p2);

    /// <summary>
    /// Takes an _EXCEPTION_POINTERS* and returns an int.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Declared with the C++ library's terminate shape. By default, that call aborts the process
    /// and doesn't return.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();
}
