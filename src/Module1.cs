/*
 * Binds many native entry points (Win32, the C and C++ runtimes, COM, GDI+, libwebp and a project
 * library) and supplies the small helpers that native-style code calls on raw pointers. Those
 * helpers cover container allocation, string and iterator plumbing, ownership of find data and
 * buffers, GDI+ colors and bitmaps, and GCHandle roots that keep an Aspose.Slides Presentation
 * reachable from unmanaged memory. The typed allocators first reject any element count above
 * ulong.MaxValue divided by the element size. They then send 4096 bytes or more to
 * AllocateAlignedBlock and smaller non-zero sizes to new, and return null for zero. Ownership
 * wrappers keep one pointer in their first 8 bytes, release it only when it is non-zero and then
 * zero it. The last part loads and unloads the module: Initialize counts the domain and records a
 * stage message in a GCHandle string, DomainUnload and Cleanup lower that count, and a
 * reference-counted monitor guards the exit-callback lists.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Aspose.Slides;

internal partial class Module1
{
	/// <summary>
	/// Run-once guard for unload work. DomainUnload swaps in 1 with Interlocked.Exchange and goes
	/// on only if it read 0, so a second unload event finds 1 and does nothing. ResetUninitialized
	/// puts it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitialized;

	/// <summary>
	/// Progress of vtable setup. ResetVtables returns it to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress initializedVtables;

	/// <summary>
	/// Progress of native initialization. ResetNative returns it to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress initializedNative;

	/// <summary>
	/// Must be non-zero before DomainUnload does anything. ResetInitialized sets it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int initialized;

	/// <summary>
	/// Cleared to false by ResetIsDefaultDomain.
	/// </summary>
	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	/// <summary>
	/// Progress of per-process initialization. ResetPerProcess returns it to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress initializedPerProcess;

	/// <summary>
	/// Progress of per-app-domain initialization. ResetPerAppDomain returns it to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress initializedPerAppDomain;

	/// <summary>
	/// End of the app-domain exit list. _initatexit_app_domain sets it equal to the begin pointer,
	/// and equal begin and end mark the list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* __onexitend_app_domain;

	/// <summary>
	/// Raw value of the GCHandle whose target is the lock object. GetLockHandle turns a non-null
	/// value back into a GCHandle. SetLockHandle nulls it before AllocLockHandle stores a new one.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* lockHandle;

	/// <summary>
	/// Count of AddLockRef calls that RemoveLockRef has not yet matched. The lock handle is
	/// released when it falls to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockCount;

	/// <summary>
	/// Capacity of the app-domain exit list in entries. It is set to 32 because the 256-byte block
	/// holds 32 eight-byte function pointers.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit list. It is stored in the form returned by EncodePointer, so it
	/// has to pass through DecodePointer before it can be used as an address.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* __onexitbegin_app_domain;

	/// <summary>
	/// Reverses EncodePointer. The exit-list pointers stored by _initatexit_m and
	/// _initatexit_app_domain are in encoded form and need this call before they can be
	/// dereferenced.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Returns an encoded form of a pointer instead of the raw address. Both _initatexit_m and
	/// _initatexit_app_domain store their list blocks this way.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	[DllImport("msvcrt.dll", EntryPoint = "?_invalid_parameter_noinfo_noreturn@@YAXXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	[DllImport("VCRUNTIME140.dll", EntryPoint = "_CxxThrowException", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("MSVCP140.dll", EntryPoint = "__ExceptionPtrDestroy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __ExceptionPtrDestroy(void* p0);

	/// <summary>
	/// Sized operator delete. The helpers below pass the exact block size: 632 for find data, 152
	/// for a codec and 16 for a container proxy or for a graphics object in DeleteGraphics.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "??3@YAXPEAX_K@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void delete(void* p0, ulong p1);

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__std_exception_copy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport("MSVCP140.dll", EntryPoint = "?_raise@@YAXPEBD@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RaiseError(sbyte* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "__ExceptionPtrCopy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	/// <summary>
	/// Operator new for a byte count. AllocateBytes sends every size here. AllocateBlock and the
	/// typed allocators send only non-zero requests under 4096 bytes.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "??2@YAPEAX_K@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* @new(ulong p0);

	/// <summary>
	/// memmove copies correctly when source and destination overlap, so MoveChars and MoveWideChars
	/// may be given overlapping ranges inside one buffer.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "memmove", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* p0, void* p1, ulong p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ReleaseBlock(void* p0, ulong p1);

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__std_exception_destroy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

	/// <summary>
	/// Writes at most the given count of characters. FormatAlloc treats a result of -1 as a buffer
	/// that was too small.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "vsnprintf", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern int vsnprintf(sbyte* p0, ulong p1, sbyte* p2, sbyte* p3);

	[DllImport("MSVCP140.dll", EntryPoint = "?_Getcvt@_Locinfo@std@@QEBA?AV_Cvtvec@2@XZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern _Cvtvec* GetCvt(std._Locinfo* p0, _Cvtvec* p1);

	[DllImport("MSVCP140.dll", EntryPoint = "?_W_Getdateorder@_Locinfo@std@@QEBA_WXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern ushort* GetDateOrder(std._Locinfo* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "?_W_Getlconv@_Locinfo@std@@QEBAPEA_WXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern ushort* GetLconv(std._Locinfo* p0);

	[DllImport("MSVCP140.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int SetIosFlags(std.ios_base* p0, int p1, int p2);

	[DllImport("MSVCP140.dll", EntryPoint = "??1uncaught_exception@std@@QEAA@XZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyUncaughtException(std.hs* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "??0uncaught_exception@std@@QEAA@AEBV01@@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.hw* CopyUncaughtException(std.hw* p0, int p1);

	[DllImport("MSVCP140.dll", EntryPoint = "?_BulkCaptureBackTrace@std@@YAXAEBVuncaught_exception@1@@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void BulkCaptureBackTrace(std.hy* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "??_Gruntime_error@std@@UEAAPEAXI@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DeleteRuntimeError(std.ii* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "??0uncaught_exception@std@@QEAA@XZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.hs* ConstructUncaughtException(std.hs* p0, std.ii* p1, int p2);

	[DllImport("MSVCP140.dll", EntryPoint = "?_CaptureBackTraceSingleFrame@std@@YAPEAXPEAX@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.hy* CaptureBackTraceSingleFrame(std.hy* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "?what@runtime_error@std@@UEBAPEBDXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* RuntimeErrorWhat(std.ii* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "??0exception@std@@QEAA@QEBD@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ExceptionInit(std.ii* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("MSVCP140.dll", EntryPoint = "?what@exception@std@@UEBAPEBDXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* ExceptionWhat(std.ii* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "??0exception@std@@QEAA@QEBDH@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ConstructExceptionWithFlag(std.ii* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("MSVCP140.dll", EntryPoint = "??0exception@std@@QEAA@AEBQEBD@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ConstructExceptionFromMessage(std.ii* p0, int p1);

	[DllImport("MSVCP140.dll", EntryPoint = "?_Doraise@_Cruntime_error@std@@MEAAXXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* CRuntimeErrorRaise(std.ii* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "?_Doraise@_Runtime_error@std@@MEAAXXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* RuntimeErrorRaise(std.ii* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "?_Doraise@_System_error@std@@MEAAXXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* SystemErrorRaise(std.ii* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "?_Doraise@_Future_error@std@@MEAAXXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* FutureErrorRaise(std.ii* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "?_Tidy@_Runtime_error@std@@MEAAXXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ExceptionInit(std.ii* p0, sbyte* p1, sbyte* p2);

	[DllImport("MSVCP140.dll", EntryPoint = "??0_Runtime_error@std@@QEAA@AEBV01@@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.ii* CopyRuntimeError(std.ii* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "?what@_Runtime_error@std@@MEBAPEBDXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* RuntimeErrorMessage(std.ii* p0);

	[DllImport("MSVCP140.dll", EntryPoint = "?widen@?$basic_ios@DU?$char_traits@D@std@@@std@@QEBAD..DZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte Widen(std.hy* p0, sbyte p1);

	[DllImport("KERNEL32.dll", EntryPoint = "GetExitCodeProcess", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int GetExitCodeProcess(void* p0, uint* p1);

	[DllImport("msvcrt.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* malloc(ulong p0);

	[DllImport("KERNEL32.dll", EntryPoint = "MoveFileW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int MoveFileW(char* p0, char* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "GetTempFileNameW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint GetTempFileNameW(char* p0, char* p1, uint p2, char* p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "WideCharToMultiByte", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "FreeLibrary", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int FreeLibrary(HINSTANCE__* p0);

	/// <summary>
	/// Takes an ANSI export name and returns null when the module has no such export. GetProcedure
	/// forwards to it.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "GetProcAddress", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* GetProcAddress(HINSTANCE__* p0, sbyte* p1);

	[DllImport("KERNEL32.dll", EntryPoint = "CreateProcessW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int CreateProcessW(char* p0, char* p1, _SECURITY_ATTRIBUTES* p2, _SECURITY_ATTRIBUTES* p3, int p4, uint p5, void* p6, char* p7, _STARTUPINFOW* p8, _PROCESS_INFORMATION* p9);

	[DllImport("KERNEL32.dll", EntryPoint = "DeleteCriticalSection", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcrt.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void free(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxQueryExceptionSize", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static int __CxxQueryExceptionSize();

	[DllImport("msvcrt.dll", EntryPoint = "_localtime64", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern tm* _localtime64(long* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateRaw(ulong p0);

	[DllImport("KERNEL32.dll", EntryPoint = "ResetEvent", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int ResetEvent(void* p0);

	/// <summary>
	/// A module loaded here is released with FreeLibrary, which FreeModule wraps.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "LoadLibraryW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern HINSTANCE__* LoadLibraryW(char* p0);

	[DllImport("KERNEL32.dll", EntryPoint = "GetSystemInfo", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void GetSystemInfo(_SYSTEM_INFO* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxDetectRethrow", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxUnregisterExceptionObject", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("KERNEL32.dll", EntryPoint = "CloseHandle", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int CloseHandle(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", EntryPoint = "DeleteFileW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int DeleteFileW(char* p0);

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxExceptionFilter", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("KERNEL32.dll", EntryPoint = "SetEvent", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int SetEvent(void* p0);

	[DllImport("KERNEL32.dll", EntryPoint = "GetFileAttributesExW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int GetFileAttributesExW(char* p0, _GET_FILEEX_INFO_LEVELS p1, void* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("msvcrt.dll", EntryPoint = "strncpy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern sbyte* strncpy(sbyte* p0, sbyte* p1, ulong p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "GetLastError", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static uint GetLastError();

	[DllImport("KERNEL32.dll", EntryPoint = "Sleep", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void Sleep(uint p0);

	[DllImport("KERNEL32.dll", EntryPoint = "GetExitCodeThread", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int GetExitCodeThread(void* p0, uint* p1);

	[DllImport("KERNEL32.dll", EntryPoint = "MultiByteToWideChar", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

	[DllImport("KERNEL32.dll", EntryPoint = "CreateEventW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* CreateEventW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3);

	[DllImport("KERNEL32.dll", EntryPoint = "GetCommandLineA", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* GetCommandLineA();

	[DllImport("KERNEL32.dll", EntryPoint = "ResumeThread", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint ResumeThread(void* p0);

	[DllImport("KERNEL32.dll", EntryPoint = "SuspendThread", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint SuspendThread(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", EntryPoint = "ReleaseMutex", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int ReleaseMutex(void* p0);

	[DllImport("msvcrt.dll", EntryPoint = "realloc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* realloc(void* p0, ulong p1);

	[DllImport("KERNEL32.dll", EntryPoint = "CreateFileW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* CreateFileW(char* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

	[DllImport("KERNEL32.dll", EntryPoint = "WaitForSingleObject", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint WaitForSingleObject(void* p0, uint p1);

	[DllImport("KERNEL32.dll", EntryPoint = "FindClose", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int FindClose(void* p0);

	[DllImport("KERNEL32.dll", EntryPoint = "CreateMutexW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* CreateMutexW(_SECURITY_ATTRIBUTES* p0, int p1, char* p2);

	[DllImport("KERNEL32.dll", EntryPoint = "GetTempPathW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint GetTempPathW(uint p0, char* p1);

	[DllImport("KERNEL32.dll", EntryPoint = "PeekNamedPipe", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int PeekNamedPipe(void* p0, void* p1, uint p2, uint* p3, uint* p4, uint* p5);

	[DllImport("MSVCP140.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.jk* AdvanceStream(std.jk* p0, long p1);

	[DllImport("MSVCP140.dll", EntryPoint = "_Getmbcurmax", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetMbCurMax(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcrt.dll", EntryPoint = "get_terminate", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal extern static void GetTerminate();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "SetEndOfFile", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int SetEndOfFile(void* p0);

	[DllImport("KERNEL32.dll", EntryPoint = "GetEnvironmentVariableW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint GetEnvironmentVariableW(char* p0, char* p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcrt.dll", EntryPoint = "strnicmp", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int strnicmp(sbyte* p0, sbyte* p1, ulong p2);

	[DllImport("KERNEL32.dll", EntryPoint = "SetFilePointer", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint SetFilePointer(void* p0, int p1, int* p2, uint p3);

	/// <summary>
	/// A critical section must be initialized before the first Enter, and deleted only when no
	/// thread holds it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "InitializeCriticalSection", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "CreatePipe", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int CreatePipe(void** p0, void** p1, _SECURITY_ATTRIBUTES* p2, uint p3);

	[DllImport("KERNEL32.dll", EntryPoint = "LeaveCriticalSection", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("GaldariaBased.dll", EntryPoint = "?GetGaldariaException@@YAPEAVIGaldariaException@@XZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern IGaldariaException* GetGaldariaException();

	[DllImport("KERNEL32.dll", EntryPoint = "SetEnvironmentVariableW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int SetEnvironmentVariableW(char* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "GetModuleFileNameW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

	[DllImport("KERNEL32.dll", EntryPoint = "RemoveDirectoryW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int RemoveDirectoryW(char* p0);

	[DllImport("msvcrt.dll", EntryPoint = "toupper", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static int toupper(int p0);

	[DllImport("KERNEL32.dll", EntryPoint = "TerminateProcess", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int TerminateProcess(void* p0, uint p1);

	[DllImport("msvcrt.dll", EntryPoint = "_endthreadex", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static void _endthreadex(uint p0);

	[DllImport("ole32.dll", EntryPoint = "CoCreateGuid", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int CoCreateGuid(_GUID* p0);

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxRegisterExceptionObject", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "WriteFile", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

	[DllImport("GaldariaBased.dll", EntryPoint = "?ReleaseGaldariaException@@YAXXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static void ReleaseGaldariaException();

	[DllImport("KERNEL32.dll", EntryPoint = "FindNextFileW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int FindNextFileW(void* p0, _WIN32_FIND_DATAW* p1);

	[DllImport("KERNEL32.dll", EntryPoint = "GetFullPathNameW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint GetFullPathNameW(char* p0, uint p1, char* p2, char** p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "EnterCriticalSection", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport("msvcrt.dll", EntryPoint = "_wstat64", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int _wstat64(char* p0, _stat64* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcrt.dll", EntryPoint = "stricmp", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int stricmp(sbyte* p0, sbyte* p1);

	[DllImport("msvcrt.dll", EntryPoint = "calloc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* calloc(ulong p0, ulong p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCP140.dll", EntryPoint = "_Mbrtowc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int _Mbrtowc(char* p0, sbyte* p1, ulong p2, _Mbstatet* p3, _Cvtvec* p4);

	[DllImport("ole32.dll", EntryPoint = "CoInitialize", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int CoInitialize(void* p0);

	/// <summary>
	/// A search handle from FindFirstFileW is closed with FindClose, not CloseHandle.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "FindFirstFileW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* FindFirstFileW(char* p0, _WIN32_FIND_DATAW* p1);

	/// <summary>
	/// Milliseconds since system start, held in 32 bits, so the value wraps after about 49.7 days.
	/// Both GetTime and GetTickTime return it.
	/// </summary>
	[DllImport("WINMM.dll", EntryPoint = "timeGetTime", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static uint timeGetTime();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ReleaseBlock(void* p0);

	[DllImport("KERNEL32.dll", EntryPoint = "GetModuleFileNameA", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

	[DllImport("KERNEL32.dll", EntryPoint = "ReadFile", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

	[DllImport("WINMM.dll", EntryPoint = "timeKillEvent", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static uint timeKillEvent(uint p0);

	[DllImport("KERNEL32.dll", EntryPoint = "GetStartupInfoW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void GetStartupInfoW(_STARTUPINFOW* p0);

	[DllImport("KERNEL32.dll", EntryPoint = "CreateDirectoryW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int CreateDirectoryW(char* p0, _SECURITY_ATTRIBUTES* p1);

	/// <summary>
	/// Returns 0 on failure. InitCriticalSection turns that failure into an HRESULT built from
	/// GetLastError.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "InitializeCriticalSectionEx", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

	[DllImport("atl", EntryPoint = "ConstructAtlComModule", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern ATL.CAtlComModule* ConstructAtlComModule(ATL.CAtlComModule* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void DestroyAtlComModule(ATL.CAtlComModule* p0);

	[DllImport("atl", EntryPoint = "TermAtlComModule", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void TermAtlComModule(ATL.CAtlComModule* p0);

	[DllImport("msvcrt.dll", EntryPoint = "?strrchr@@YAPEADPEAD_J@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* strrchr(sbyte* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "GetTickCount", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static uint GetTickCount();

	[DllImport("msvcrt.dll", EntryPoint = "?strchr@@YAPEADPEAD_J@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* StrChrNative(sbyte* p0, int p1);

	[DllImport("USER32.dll", EntryPoint = "UnregisterClassW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int UnregisterClassW(char* p0, HINSTANCE__* p1);

	[DllImport("SHELL32.dll", EntryPoint = "ShellExecuteExW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int ShellExecuteExW(_SHELLEXECUTEINFOW* p0);

	/// <summary>
	/// Encodes BGRA pixels (pointer, width, height, stride) losslessly into a buffer that libwebp
	/// allocates and returns through the last argument. The return value is the encoded size, 0 on
	/// failure. The buffer is released with WebPFree.
	/// </summary>
	[DllImport("libwebp.dll", EntryPoint = "WebPEncodeLosslessBGRA", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern ulong WebPEncodeLosslessBGRA(byte* p0, int p1, int p2, int p3, byte** p4);

	/// <summary>
	/// Raises a structured exception with a code, flags and an optional argument array.
	/// ThrowException passes no arguments.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "RaiseException", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RaiseException(uint p0, uint p1, uint p2, ulong* p3);

	[DllImport("KERNEL32.dll", EntryPoint = "GlobalFree", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* GlobalFree(void* p0);

	/// <summary>
	/// Byte length of a BSTR. CopyBstr uses it to size the copy made with SysAllocStringByteLen.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("OLEAUT32.dll", EntryPoint = "SysStringByteLen", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint SysStringByteLen(char* p0);

	[DllImport("KERNEL32.dll", EntryPoint = "GlobalAlloc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* GlobalAlloc(uint p0, ulong p1);

	/// <summary>
	/// Same shape as the lossless encoder, plus a float quality factor. Its output buffer is also
	/// released with WebPFree.
	/// </summary>
	[DllImport("libwebp.dll", EntryPoint = "WebPEncodeBGRA", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern ulong WebPEncodeBGRA(byte* p0, int p1, int p2, int p3, float p4, byte** p5);

	[DllImport("OLEAUT32.dll", EntryPoint = "SysAllocStringByteLen", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern char* SysAllocStringByteLen(sbyte* p0, uint p1);

	[DllImport("OLEAUT32.dll", EntryPoint = "VariantCopy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

	/// <summary>
	/// Wraps an HGLOBAL in an IStream. The int argument says whether releasing the stream also
	/// frees the memory block.
	/// </summary>
	[DllImport("ole32.dll", EntryPoint = "CreateStreamOnHGlobal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CreateStreamOnHGlobal(void* p0, int p1, IStream** p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdiplus.dll", EntryPoint = "GdipGetImageHeight", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern Gdiplus.Status GdipGetImageHeight(Gdiplus.GpImage* p0, uint* p1);

	[DllImport("gdiplus.dll", EntryPoint = "GdipGetImageEncoders", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern Gdiplus.Status GdipGetImageEncoders(uint p0, uint p1, Gdiplus.ImageCodecInfo* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("gdiplus.dll", EntryPoint = "GdipCloneImage", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern Gdiplus.Status GdipCloneImage(Gdiplus.GpImage* p0, Gdiplus.GpImage** p1);

	/// <summary>
	/// Every successful GdipBitmapLockBits needs a matching unlock with the same BitmapData before
	/// the bitmap is drawn, saved or disposed.
	/// </summary>
	[DllImport("gdiplus.dll", EntryPoint = "GdipBitmapUnlockBits", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern Gdiplus.Status GdipBitmapUnlockBits(Gdiplus.GpBitmap* p0, Gdiplus.BitmapData* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdiplus.dll", EntryPoint = "GdipCreateBitmapFromStream", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern Gdiplus.Status GdipCreateBitmapFromStream(IStream* p0, Gdiplus.GpBitmap** p1);

	/// <summary>
	/// Memory from GdipAlloc must go back through GdipFree. GdipNew, GdipDelete, BitmapFromStream
	/// and DeleteGraphics keep to that pairing.
	/// </summary>
	[DllImport("gdiplus.dll", EntryPoint = "?GdipAlloc@@YAPEAX_K@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* GdipAlloc(ulong p0);

	[DllImport("gdiplus.dll", EntryPoint = "GdipDrawImageRectI", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Gdiplus.Status GdipDrawImageRectI(Gdiplus.GpGraphics* p0, Gdiplus.GpImage* p1, int p2, int p3, int p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("gdiplus.dll", EntryPoint = "GdipCreateBitmapFromStreamICM", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Gdiplus.Status GdipCreateBitmapFromStreamICM(IStream* p0, Gdiplus.GpBitmap** p1);

	[DllImport("gdiplus.dll", EntryPoint = "GdipSetImagePalette", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern Gdiplus.Status GdipSetImagePalette(Gdiplus.GpImage* p0, Gdiplus.ColorPalette* p1);

	[DllImport("gdiplus.dll", EntryPoint = "GdipDisposeImage", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Gdiplus.Status GdipDisposeImage(Gdiplus.GpImage* p0);

	/// <summary>
	/// The HBITMAP made here is a GDI object, released with DeleteObject.
	/// </summary>
	[DllImport("gdiplus.dll", EntryPoint = "GdipCreateHBITMAPFromBitmap", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern Gdiplus.Status GdipCreateHBITMAPFromBitmap(Gdiplus.GpBitmap* p0, HBITMAP__** p1, uint p2);

	[DllImport("gdiplus.dll", EntryPoint = "?GdipFree@@YAXPEAX@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void GdipFree(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdiplus.dll", EntryPoint = "GdipBitmapLockBits", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern Gdiplus.Status GdipBitmapLockBits(Gdiplus.GpBitmap* p0, Gdiplus.Rect* p1, uint p2, int p3, Gdiplus.BitmapData* p4);

	[DllImport("gdiplus.dll", EntryPoint = "GdipCloneStringFormat", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Gdiplus.Status GdipCloneStringFormat(Gdiplus.GpStringFormat* p0, Gdiplus.GpStringFormat** p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("gdiplus.dll", EntryPoint = "GdipGetImageGraphicsContext", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern Gdiplus.Status GdipGetImageGraphicsContext(Gdiplus.GpImage* p0, Gdiplus.GpGraphics** p1);

	/// <summary>
	/// Reports the number of encoders and the byte size of the buffer that GdipGetImageEncoders
	/// needs. Call it first.
	/// </summary>
	[DllImport("gdiplus.dll", EntryPoint = "GdipGetImageEncodersSize", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern Gdiplus.Status GdipGetImageEncodersSize(uint* p0, uint* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("gdiplus.dll", EntryPoint = "GdipDeleteGraphics", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern Gdiplus.Status GdipDeleteGraphics(Gdiplus.GpGraphics* p0);

	[DllImport("gdiplus.dll", EntryPoint = "GdipClonePath", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern Gdiplus.Status GdipClonePath(Gdiplus.GpPath* p0, Gdiplus.GpPath** p1);

	[DllImport("gdiplus.dll", EntryPoint = "GdipGetImageWidth", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Gdiplus.Status GdipGetImageWidth(Gdiplus.GpImage* p0, uint* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("gdiplus.dll", EntryPoint = "GdipSaveImageToStream", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern Gdiplus.Status GdipSaveImageToStream(Gdiplus.GpImage* p0, IStream* p1, _GUID* p2, Gdiplus.EncoderParameters* p3);

	[DllImport("gdiplus.dll", EntryPoint = "GdipCreateBitmapFromScan0", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern Gdiplus.Status GdipCreateBitmapFromScan0(int p0, int p1, int p2, int p3, byte* p4, Gdiplus.GpBitmap** p5);

	[DllImport("gdiplus.dll", EntryPoint = "GdipSaveImageToFile", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Gdiplus.Status GdipSaveImageToFile(Gdiplus.GpImage* p0, char* p1, _GUID* p2, Gdiplus.EncoderParameters* p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("msvcrt.dll", EntryPoint = "strdup", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* strdup(sbyte* p0);

	[DllImport("libwebp.dll", EntryPoint = "WebPFree", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void WebPFree(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("SHLWAPI.dll", EntryPoint = "SHCreateStreamOnFileEx", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int SHCreateStreamOnFileEx(char* p0, uint p1, uint p2, int p3, IStream* p4, IStream** p5);

	/// <summary>
	/// A view mapped here stays valid until UnmapViewOfFile. The mapping handle from
	/// CreateFileMappingW is closed separately with CloseHandle.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "MapViewOfFile", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* MapViewOfFile(void* p0, uint p1, uint p2, uint p3, ulong p4);

	[DllImport("KERNEL32.dll", EntryPoint = "CreateFileMappingW", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* CreateFileMappingW(void* p0, _SECURITY_ATTRIBUTES* p1, uint p2, uint p3, uint p4, char* p5);

	[DllImport("KERNEL32.dll", EntryPoint = "GetFileSize", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint GetFileSize(void* p0, uint* p1);

	[DllImport("KERNEL32.dll", EntryPoint = "UnmapViewOfFile", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int UnmapViewOfFile(void* p0);

	[DllImport("gdiplus.dll", EntryPoint = "GdipCreateBitmapFromHBITMAP", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern Gdiplus.Status GdipCreateBitmapFromHBITMAP(HBITMAP__* p0, HPALETTE__* p1, Gdiplus.GpBitmap** p2);

	[DllImport("GDI32.dll", EntryPoint = "DeleteObject", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int DeleteObject(void* p0);

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__FrameUnwindFilter", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__current_exception_context", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** __current_exception_context();

	[DllImport("msvcrt.dll", EntryPoint = "terminate", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static void terminate();

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__current_exception", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** __current_exception();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	[DllImport("msvcrt.dll", EntryPoint = "_cexit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void _cexit();

	[DllImport("msvcrt.dll", EntryPoint = "abort", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal extern static void abort();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Placement form of new. It allocates nothing and returns the caller's address unchanged. The
	/// size and tag only pick this overload.
	/// </summary>
	internal unsafe static void* @new(ulong size, void* _Where, i.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Two-argument placement new. It ignores _Size and returns _Where, so the caller must already
	/// own a block large enough for the object.
	/// </summary>
	internal unsafe static void* @new(ulong _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Upper size limit used by this code: long.MaxValue, not ulong.MaxValue.
	/// </summary>
	internal static long MaxSignedSize()
	{
		return long.MaxValue;
	}

	/// <summary>
	/// Passes the slot to the C++ runtime's exception_ptr destroy routine, which releases the
	/// slot's hold on the stored exception.
	/// </summary>
	internal unsafe static void DestroyExceptionPtr(std.exception_ptr* self)
	{
		__ExceptionPtrDestroy(self);
	}

	/// <summary>
	/// Copy-assigns through the runtime, so the shared exception object stays correctly referenced
	/// by both slots. Returns self so calls can be chained.
	/// </summary>
	[SpecialName]
	internal unsafe static std.exception_ptr* AssignExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy(self, _Rhs);
		return self;
	}

	/// <summary>
	/// Calls new for every size. Unlike AllocateBlock, it has no 4096-byte split and no zero check.
	/// </summary>
	internal unsafe static void* AllocateBytes(ulong _Bytes)
	{
		return @new(_Bytes);
	}

	internal static ulong ToLength(ulong _Len)
	{
		return _Len;
	}

	internal unsafe static void InitContainerBase0(std._Container_base0* self)
	{
	}

	internal unsafe static void AllocContainerProxy(std._Container_base0* self, std._Fake_allocator* allocator)
	{
	}

	/// <summary>
	/// Copies only the first 8 bytes of _Right into self and returns self.
	/// </summary>
	internal unsafe static std._Iterator_base12* AssignIteratorBase12(std._Iterator_base12* self, std._Iterator_base12* _Right)
	{
		*(long*)self = *(long*)_Right;
		return self;
	}

	internal unsafe static void DestroyStringStorage(std.cr* self)
	{
	}

	internal unsafe static void DestroyStringValue(std.cv* self)
	{
	}

	/// <summary>
	/// The allocator sits at offset 0 of the string, so the same address is returned under the
	/// allocator type.
	/// </summary>
	internal unsafe static std.cz* GetAllocatorFromString(std.ck* self)
	{
		return (std.cz*)self;
	}

	internal unsafe static void DestroyBuffer(std.cv._Bxty* self)
	{
	}

	/// <summary>
	/// Returns a pointer to the larger value, and _Left when they are equal. Example: *_Left = 7
	/// and *_Right = 7 give _Left. *_Left = 2 and *_Right = 9 give _Right.
	/// </summary>
	internal unsafe static ulong* MaxOf(ulong* _Left, ulong* _Right)
	{
		return (*_Left >= *_Right) ? _Left : _Right;
	}

	internal unsafe static std.cz* GetAllocatorFromStorage(std.cr* self)
	{
		return (std.cz*)self;
	}

	internal unsafe static void AssignChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Copies _Count bytes, which for one-byte chars is _Count characters. Returns the destination.
	/// </summary>
	internal unsafe static sbyte* MoveChars(sbyte* _First1, sbyte* _First2, ulong _Count)
	{
		memmove(_First1, _First2, _Count);
		return _First1;
	}

	internal unsafe static void DestroyCharPtr(sbyte** _Obj)
	{
	}

	internal unsafe static sbyte* UnfancyCharPtr(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static ulong StringMaxSize(std.ck* self)
	{
		return long.MaxValue;
	}

	/// <summary>
	/// Chars are one byte each, so the count is already the byte size and cannot overflow. Example:
	/// 5000 chars go to AllocateAlignedBlock, 10 go to new, and 0 returns null without allocating.
	/// </summary>
	internal unsafe static sbyte* AllocateChars(std.cz* self, ulong _Count)
	{
		void* block;
		if (_Count >= 4096)
		{
			block = AllocateAlignedBlock(_Count);
		}
		else if (_Count != 0)
		{
			block = @new(_Count);
		}
		else
		{
			block = null;
		}
		return (sbyte*)block;
	}

	internal unsafe static std.cz* GetAllocatorSelf(std.cz* self)
	{
		return self;
	}

	internal unsafe static std.cz* GetAllocatorFromStringConst(std.ck* self)
	{
		return (std.cz*)self;
	}

	/// <summary>
	/// Zeroes the first 8 bytes of the buffer union and returns it.
	/// </summary>
	internal unsafe static std.cv._Bxty* ConstructBuffer(std.cv._Bxty* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// Allocator limit is ulong.MaxValue, looser than StringMaxSize, which returns long.MaxValue.
	/// </summary>
	internal unsafe static ulong AllocatorMaxSize(std.cz* allocator)
	{
		return ulong.MaxValue;
	}

	internal unsafe static std.cz* GetAllocatorFromStorageConst(std.cr* self)
	{
		return (std.cz*)self;
	}

	/// <summary>
	/// Copies the stored pointer value from source into _Obj.
	/// </summary>
	internal unsafe static void ConstructCharPtr(sbyte** _Obj, sbyte** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static sbyte** ForwardCharPtr(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static void* VoidifyCharPtr(sbyte** _It)
	{
		return _It;
	}

	/// <summary>
	/// Returns a pointer to the smaller value, and _Left when they are equal. Example: 3 and 9 give
	/// _Left, 9 and 3 give _Right, 4 and 4 give _Left.
	/// </summary>
	internal unsafe static ulong* MinOf(ulong* _Left, ulong* _Right)
	{
		return (*_Right >= *_Left) ? _Left : _Right;
	}

	/// <summary>
	/// Blocks of 4096 bytes or more go through AllocateAlignedBlock, others through new. Every
	/// Allocate* helper in this class uses the same threshold, so frees must match it.
	/// </summary>
	internal unsafe static void* AllocateBlock(ulong _Bytes)
	{
		if (_Bytes >= 4096)
		{
			return AllocateAlignedBlock(_Bytes);
		}
		if (_Bytes != 0)
		{
			return @new(_Bytes);
		}
		// A zero-byte request returns null, so callers must accept null as a valid empty block.
		return null;
	}

	internal static ulong ToCount(ulong _Count)
	{
		return _Count;
	}

	internal unsafe static sbyte** MoveCharPtr(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void* @new(ulong size, void* _Where, j.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void SwapContainerProxy(std._Container_base0* self, std._Container_base0* other)
	{
	}

	internal unsafe static void AdoptIterator(std._Iterator_base0* self, void* container)
	{
	}

	internal unsafe static void InitContainerBase12(std._Container_base12* self)
	{
	}

	internal unsafe static std._Fake_proxy_ptr_impl* ConstructFakeProxy(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
	{
		return self;
	}

	internal unsafe static void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* self)
	{
	}

	/// <summary>
	/// Returns the pointer that _localtime64 returns. The tm structure belongs to the CRT, not to
	/// the caller, and a later call may overwrite it.
	/// </summary>
	internal unsafe static tm* LocalTime(long* _Time)
	{
		return _localtime64(_Time);
	}

	/// <summary>
	/// 2048 is one bit inside the 3584 mask (bits 0x200, 0x400 and 0x800), so the call sets that
	/// bit and leaves the other two bits of the mask clear. Returns the stream for chaining.
	/// </summary>
	internal unsafe static std.ios_base* SetHex(std.ios_base* _Iosbase)
	{
		SetIosFlags(_Iosbase, 2048, 3584);
		return _Iosbase;
	}

	/// <summary>
	/// Returns self unchanged and copies no fields from other.
	/// </summary>
	[SpecialName]
	internal unsafe static GaldariaBased.CXEvent* AssignEvent(GaldariaBased.CXEvent* self, GaldariaBased.CXEvent* other)
	{
		return self;
	}

	/// <summary>
	/// Releases a malloc block. free accepts null.
	/// </summary>
	internal unsafe static void FreeMemory(void* p)
	{
		free(p);
	}

	/// <summary>
	/// Zeroes the pointer slot without freeing what it pointed to.
	/// </summary>
	internal unsafe static void ClearPointer(void** p)
	{
		*(long*)p = 0L;
	}

	/// <summary>
	/// Stores pCritical in the first 8 bytes even when it is null. Only a non-null pointer is
	/// entered. DestroyAutoLock checks the same stored value, so a null lock makes the pair a
	/// no-op.
	/// </summary>
	internal unsafe static GaldariaBased.CCriticalAutoLock* ConstructAutoLock(GaldariaBased.CCriticalAutoLock* self, void* pCritical)
	{
		*(long*)self = (long)pCritical;
		if (pCritical != null)
		{
			EnterCritical(pCritical);
		}
		return self;
	}

	/// <summary>
	/// Must run once for each ConstructAutoLock. The stored pointer stays set after leaving, so a
	/// second call would leave the section again.
	/// </summary>
	internal unsafe static void DestroyAutoLock(GaldariaBased.CCriticalAutoLock* self)
	{
		ulong critical = (ulong)(*(long*)self);
		if (critical != 0)
		{
			LeaveCritical(critical);
		}
	}

	/// <summary>
	/// Case-insensitive comparison: negative when str1 sorts first, 0 when equal, positive
	/// otherwise.
	/// </summary>
	internal unsafe static int CompareNoCase(sbyte* str1, sbyte* str2)
	{
		return stricmp(str1, str2);
	}

	/// <summary>
	/// Compares at most len characters without regard to case. len widens from uint to the ulong
	/// the CRT takes.
	/// </summary>
	internal unsafe static int CompareNoCaseN(sbyte* str1, sbyte* str2, uint len)
	{
		return strnicmp(str1, str2, len);
	}

	/// <summary>
	/// Milliseconds from timeGetTime. Subtract two readings as uint so the result stays right
	/// across the 32-bit wrap.
	/// </summary>
	internal static uint GetTime()
	{
		return timeGetTime();
	}

	/// <summary>
	/// Frees the held find data through FreeFindData and zeroes the slot, so a second reset reads 0
	/// and does nothing.
	/// </summary>
	internal unsafe static void ResetFindHandle(GaldariaBased.FindHandle* self)
	{
		ulong findData = (ulong)(*(long*)self);
		if (findData != 0L)
		{
			FreeFindData((GaldariaBased.find_data*)findData);
			*(long*)self = 0L;
		}
	}

	/// <summary>
	/// Tests bit 0x10 of the first 32-bit field. Example: 0x30 gives true, 0x20 gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDirectory(GaldariaBased.find_data* pFindData)
	{
		return ((uint)(*(int*)pFindData) >> 4 & 1u) != 0;
	}

	/// <summary>
	/// Runs CloseFindData, then frees with the 632-byte size. Null input is ignored.
	/// </summary>
	internal unsafe static void DeleteFindData(GaldariaBased.find_data* pFindData)
	{
		if (pFindData != null)
		{
			CloseFindData(pFindData);
			delete(pFindData, 632UL);
		}
	}

	/// <summary>
	/// Bit 1 of flags decides whether memory is freed after CloseFindData. Without it, only the
	/// cleanup runs.
	/// </summary>
	internal unsafe static void* DestroyFindData(GaldariaBased.find_data* self, uint flags)
	{
		CloseFindData(self);
		if ((flags & 1) != 0)
		{
			delete(self, 632UL);
		}
		// Returns self even when it has just been freed. The caller may compare the pointer but
		// must not dereference it.
		return self;
	}

	/// <summary>
	/// The buffer came from malloc, so it is released with free, not delete. Zeroing the slot makes
	/// a repeated call harmless.
	/// </summary>
	internal unsafe static void FreeMallocBuffer(GaldariaBased.MallocAllocator* self)
	{
		ulong buffer = (ulong)(*(long*)self);
		if (buffer != 0L)
		{
			free((void*)buffer);
			*(long*)self = 0L;
		}
	}

	/// <summary>
	/// A becomes the low byte and B the high byte. Example: A = 0x34 and B = 0x12 give 0x1234.
	/// </summary>
	internal static ushort MakeWord(byte A, byte B)
	{
		return (ushort)((uint)B << 8 | A);
	}

	/// <summary>
	/// A becomes the low word and B the high word. Example: A = 0x5678 and B = 0x1234 give
	/// 0x12345678.
	/// </summary>
	internal static uint MakeLong(ushort A, ushort B)
	{
		return (uint)((int)B << 16 | A);
	}

	/// <summary>
	/// Upper 16 bits. Example: 0x12345678 gives 0x1234.
	/// </summary>
	internal static ushort HiWord(uint L)
	{
		return (ushort)(L >> 16);
	}

	/// <summary>
	/// Upper 8 bits of a word. Example: 0xABCD gives 0xAB.
	/// </summary>
	internal static byte HiByte(ushort W)
	{
		return (byte)(W >>> 8);
	}

	/// <summary>
	/// Lower 16 bits by truncation. Example: 0x12345678 gives 0x5678.
	/// </summary>
	internal static ushort LoWord(uint L)
	{
		return (ushort)L;
	}

	/// <summary>
	/// Lower 8 bits by truncation. Example: 0xABCD gives 0xCD.
	/// </summary>
	internal static byte LoByte(ushort W)
	{
		return (byte)W;
	}

	/// <summary>
	/// Multiplies by π/180. Example: 180 gives π, and 90 gives about 1.5708.
	/// </summary>
	internal static double DegreesToRadians(double Degrees)
	{
		return Degrees * 0.017453292519943295;
	}

	/// <summary>
	/// Casts the module handle and forwards. A missing export comes back as null.
	/// </summary>
	internal unsafe static void* GetProcedure(void* hModule, sbyte* proc)
	{
		return (void*)GetProcAddress((HINSTANCE__*)hModule, proc);
	}

	/// <summary>
	/// Releases one load of the module. The handle must have come from LoadLibraryW.
	/// </summary>
	internal unsafe static void FreeModule(void* hModule)
	{
		FreeLibrary((HINSTANCE__*)hModule);
	}

	/// <summary>
	/// Launch and LaunchAndWait differ only in the third argument they pass to StartProcess: false
	/// here, true in LaunchAndWait.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool Launch(GaldariaBased.CGaldariaBasedProcess* self, [MarshalAs(UnmanagedType.U1)] bool bSuspend)
	{
		return StartProcess(self, bSuspend, false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LaunchAndWait(GaldariaBased.CGaldariaBasedProcess* self, [MarshalAs(UnmanagedType.U1)] bool bSuspend)
	{
		return StartProcess(self, bSuspend, true);
	}

	/// <summary>
	/// Formats into a malloc block that the caller reaches through *strp and releases with free.
	/// Returns the count vsnprintf reports. A call whose size is over 1048576 (1 MiB) returns 0 at
	/// once and leaves *strp as it was.
	/// </summary>
	internal unsafe static int FormatAlloc(sbyte** strp, sbyte* fmt, sbyte* ap, int size)
	{
		if (size > 1048576)
		{
			return 0;
		}
		// Allocates size + 1 bytes but lets vsnprintf use only size of them. Example: size 100
		// allocates 101 bytes.
		void* buffer = malloc(unchecked((ulong)(size + 1)));
		*(long*)strp = (long)buffer;
		// *strp already holds the block, so on success the caller finds the formatted text there.
		int written = vsnprintf((sbyte*)buffer, unchecked((ulong)size), fmt, ap);
		// A result of -1 means the output did not fit. The block is freed, *strp cleared so a
		// give-up hands back no freed block, and the call recurses with 1.5 times the size, e.g.
		// 100, then 150, then 225. The 1 MiB check above is what ends the growth.
		if (written == -1)
		{
			free((void*)(*(long*)strp));
			*(long*)strp = 0L;
			return FormatAlloc(strp, fmt, ap, size / 2 + size);
		}
		return written;
	}

	/// <summary>
	/// Returns 0 to 15 for '0' to '9' and 'a' to 'f', and 255 for everything else, uppercase
	/// letters included.
	/// </summary>
	internal static byte HexDigitValue(sbyte c)
	{
		byte result = 255;
		// The byte cast lets one unsigned comparison test a range. (byte)(c + 208) equals c - 48
		// wrapped into 0..255, so it is at most 9 only for '0' to '9'. Example: '7' (55) gives 7.
		if ((byte)(c + 208) <= 9u)
		{
			result = (byte)(c - 48);
		}
		else if ((byte)(c + 159) <= 5u)
		{
			result = (byte)(c - 87);
		}
		return result;
	}

	/// <summary>
	/// Blocks the calling thread for the given milliseconds.
	/// </summary>
	internal static void SleepFor(uint nMilliseconds)
	{
		Sleep(nMilliseconds);
	}

	/// <summary>
	/// Same clock as GetTime.
	/// </summary>
	internal static uint GetTickTime()
	{
		return timeGetTime();
	}

	/// <summary>
	/// All element and storage release happens in TidyWideStringVector.
	/// </summary>
	internal unsafe static void DestroyWideStringVector(std.gt* self)
	{
		TidyWideStringVector(self);
	}

	/// <summary>
	/// Hands out the held pointer and nulls the holder, so a later reset or destruction of the
	/// holder no longer frees it. The caller then owns the 632-byte block and releases it with
	/// FreeFindData.
	/// </summary>
	internal unsafe static GaldariaBased.find_data* ReleaseFindData(GaldariaBased.FindDataHolder* self)
	{
		GaldariaBased.find_data* result = (GaldariaBased.find_data*)(*(long*)self);
		*((GaldariaBased.find_data**)(self)) = null;
		return result;
	}

	/// <summary>
	/// Same free-and-zero pattern as ResetFindHandle, so destroying an empty or released holder is
	/// harmless.
	/// </summary>
	internal unsafe static void DestroyFindDataPtr(GaldariaBased.FindDataHolder* self)
	{
		ulong findData = (ulong)(*(long*)self);
		if (findData != 0L)
		{
			FreeFindData((GaldariaBased.find_data*)findData);
			*(long*)self = 0L;
		}
	}

	/// <summary>
	/// Elements are 32 bytes, and the vector's first field holds the data pointer. Example: _Pos 3
	/// gives the base plus 96. There is no bounds check.
	/// </summary>
	internal unsafe static std.ck* StringAt(std.string_vector* self, ulong _Pos)
	{
		return (std.ck*)((long)(_Pos * 32UL) + *(long*)self);
	}

	internal unsafe static void DestroyStringVector(std.string_vector* self)
	{
		TidyStringVector(self);
	}

	/// <summary>
	/// Returns the held pointer. Ownership does not change.
	/// </summary>
	internal unsafe static void* GetBuffer(GaldariaBased.BufferHolder* self)
	{
		return (void*)(*(long*)self);
	}

	/// <summary>
	/// Releases with free and zeroes the slot, so the holder can be reset again or destroyed
	/// safely.
	/// </summary>
	internal unsafe static void FreeBuffer(GaldariaBased.BufferHolder* self)
	{
		ulong buffer = (ulong)(*(long*)self);
		if (buffer != 0L)
		{
			free((void*)buffer);
			*(long*)self = 0L;
		}
	}

	/// <summary>
	/// Moves ownership out and leaves the holder empty. The caller must release the block with
	/// free, which is how FreeBuffer would have released it.
	/// </summary>
	internal unsafe static void* DetachBuffer(GaldariaBased.BufferHolder* self)
	{
		void* result = (void*)(*(long*)self);
		*((void**)(self)) = null;
		return result;
	}

	/// <summary>
	/// Same read as GetBuffer.
	/// </summary>
	internal unsafe static void* GetBufferPtr(GaldariaBased.BufferHolder* self)
	{
		return (void*)(*(long*)self);
	}

	/// <summary>
	/// Same free-and-zero behavior as FreeBuffer.
	/// </summary>
	internal unsafe static void FreeBufferPtr(GaldariaBased.BufferHolder* self)
	{
		ulong buffer = (ulong)(*(long*)self);
		if (buffer != 0L)
		{
			free((void*)buffer);
			*(long*)self = 0L;
		}
	}

	/// <summary>
	/// An empty holder starts at 0, which the free helpers treat as nothing to release.
	/// </summary>
	internal unsafe static GaldariaBased.BufferHolder* InitBufferHolder(GaldariaBased.BufferHolder* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// Goes through EmplaceBackNode. PushNode goes through DequePushBack instead.
	/// </summary>
	internal unsafe static void PushBackNode(std.node_deque* self, GaldariaBased.CDataBuffer2.DataNode* _Val)
	{
		EmplaceBackNode(self, _Val);
	}

	internal unsafe static void PushNode(std.node_deque* self, GaldariaBased.CDataBuffer2.DataNode* _Val)
	{
		DequePushBack(self, _Val);
	}

	internal unsafe static void DestroyNodeProxy(std.node_deque* self)
	{
		// TidyNodeMap runs before the proxy is taken. The proxy slot is nulled before the 16-byte
		// delete, so the list never points at freed memory.
		TidyNodeMap(self);
		std._Container_proxy* proxy = (std._Container_proxy*)(*(long*)self);
		*((std._Container_proxy**)(self)) = null;
		delete(proxy, 16uL);
	}

	internal unsafe static std.cl* AssignWideString(std.cl* self, std.cl* _Right)
	{
		// Self-assignment is skipped, because TidyWideString would otherwise clear the source before
		// TakeWideStringContents copies it.
		if (self != _Right)
		{
			TidyWideString(self);
			TakeWideStringContents(self, _Right);
		}
		return self;
	}

	/// <summary>
	/// Appends one character and returns self for chaining.
	/// </summary>
	internal unsafe static std.ck* AppendChar(std.ck* self, sbyte _Ch)
	{
		PushBackChar(self, _Ch);
		return self;
	}

	internal unsafe static std.ck* AssignString(std.ck* self, std.ck* _Right)
	{
		// Self-assignment is skipped for the same reason as the wide version: TidyString would wipe the
		// source first.
		if (self != _Right)
		{
			TidyString(self);
			TakeStringContents(self, _Right);
		}
		return self;
	}

	internal unsafe static void DestroyWideStringStorage(std.cq* self)
	{
	}

	/// <summary>
	/// The iterator is only the character pointer. Nothing about the container is stored.
	/// </summary>
	internal unsafe static std.gx* ConstructStringIterator(std.gx* self, sbyte* ptr, std._Container_base0* container)
	{
		*(long*)self = (long)ptr;
		return self;
	}

	internal unsafe static void DestroyWideStringValue(std.cu* self)
	{
	}

	/// <summary>
	/// Reinterprets self as the deque type that DequeFront takes and returns its front node.
	/// </summary>
	internal unsafe static GaldariaBased.CDataBuffer2.DataNode* FrontNode(std.iq* self)
	{
		return DequeFront((std.jc*)self);
	}

	/// <summary>
	/// Sets the slot to null without freeing. Whoever held the pointer is still responsible for it.
	/// </summary>
	internal unsafe static void ClearFindDataPtr(GaldariaBased.find_data** p)
	{
		*((void**)p) = null;
	}

	internal unsafe static sbyte* PassChars(sbyte* _Val)
	{
		return _Val;
	}

	internal unsafe static std.iu* GetWideStringVectorAllocator(std.gt* self)
	{
		return (std.iu*)self;
	}

	internal unsafe static void DestroyWideStringRange(std.gt* self, std.cl* first, std.cl* last)
	{
	}

	/// <summary>
	/// One byte per char, so _Off is both a character count and a byte offset.
	/// </summary>
	internal unsafe static std.gx* IteratorSubtract(std.gx* self, long _Off)
	{
		*(long*)self -= _Off;
		return self;
	}

	/// <summary>
	/// Moves the stored pointer forward _Off bytes, which is _Off chars.
	/// </summary>
	internal unsafe static std.gx* IteratorAdd(std.gx* self, long _Off)
	{
		*(long*)self += _Off;
		return self;
	}

	/// <summary>
	/// Stores only the character pointer, like ConstructStringIterator.
	/// </summary>
	internal unsafe static std.fn* ConstructConstIterator(std.fn* self, sbyte* _Parg, std._Container_base0* _Pstring)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal unsafe static void ResetFindDataPtr(GaldariaBased.FindDataHolder* self)
	{
		ulong findData = (ulong)(*(long*)self);
		if (findData != 0L)
		{
			FreeFindData((GaldariaBased.find_data*)findData);
			*(long*)self = 0L;
		}
	}

	/// <summary>
	/// Starts the holder at 0, the value that the reset helpers skip.
	/// </summary>
	internal unsafe static GaldariaBased.FindDataHolder* InitFindDataHolder(GaldariaBased.FindDataHolder* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static std.iv* GetStringVectorAllocator(std.string_vector* self)
	{
		return (std.iv*)self;
	}

	internal unsafe static void DestroyStringRange(std.string_vector* self, std.ck* first, std.ck* last)
	{
	}

	internal unsafe static std.iy* GetListAllocator(std.node_deque* self)
	{
		return (std.iy*)self;
	}

	internal unsafe static std.iz* GetNodeAllocator(std.node_deque* self)
	{
		return (std.iz*)self;
	}

	internal unsafe static void DestroyList(std.node_deque* self)
	{
	}

	internal unsafe static GaldariaBased.CDataBuffer2.DataNode* AllocateNodes(std.iz* self, ulong _Count)
	{
		// 768614336404564650 is ulong.MaxValue / 24, the largest count whose 24-byte node size
		// still fits in 64 bits. Larger counts go to ThrowBadArrayNewLength before the multiply.
		if (_Count > 768614336404564650L)
		{
			ThrowBadArrayNewLength();
		}
		// Example: 100 nodes need 2400 bytes, below 4096, so new serves them. 200 nodes need 4800
		// bytes and take the aligned path.
		ulong bytes = _Count * 24;
		void* block;
		// Requests of 4096 bytes or more go through AllocateAlignedBlock, smaller non-zero ones
		// through new. A zero-byte request returns null and never allocates.
		if (bytes >= 4096)
		{
			block = AllocateAlignedBlock(bytes);
		}
		else if (bytes != 0L)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (GaldariaBased.CDataBuffer2.DataNode*)block;
	}

	internal unsafe static std.cw* GetWideAllocator(std.cl* self)
	{
		return (std.cw*)self;
	}

	/// <summary>
	/// TidyWideString runs before the take, so self must not be _Right. The equal-allocators tag
	/// only selects this overload.
	/// </summary>
	internal unsafe static void MoveAssignWideString(std.cl* self, std.cl* _Right, std._Equal_allocators equal)
	{
		TidyWideString(self);
		TakeWideStringContents(self, _Right);
	}

	internal unsafe static void DestroyWideBuffer(std.cu._Bxty* self)
	{
	}

	internal unsafe static std.cz* SelectOtherAllocator(std.ck* self, std.cz* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Same order as the wide version: self is tidied first, so self and _Right must differ.
	/// </summary>
	internal unsafe static void MoveAssignString(std.ck* self, std.ck* _Right, std._Equal_allocators equal)
	{
		TidyString(self);
		TakeStringContents(self, _Right);
	}

	internal unsafe static std.cz* CopyAllocator(std.cz* self, std.cz* _Al)
	{
		return self;
	}

	/// <summary>
	/// The end-of-file marker, -1. NotEof and ToIntType are built around it.
	/// </summary>
	internal static int EofValue()
	{
		return -1;
	}

	/// <summary>
	/// Maps the end-of-file value to 0 and passes every other value through. Example: -1 gives 0
	/// and 65 gives 65.
	/// </summary>
	internal unsafe static int NotEof(int* _Meta)
	{
		int meta = *_Meta;
		int result;
		if (meta == -1)
		{
			result = 0;
		}
		else
		{
			result = meta;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualInt(int* _Left, int* _Right)
	{
		return *_Left == *_Right;
	}

	/// <summary>
	/// Zero-extends through byte, so the char 0xFF becomes 255 and can never equal the -1
	/// end-of-file value.
	/// </summary>
	internal unsafe static int ToIntType(sbyte* _Ch)
	{
		return (byte)(*_Ch);
	}

	/// <summary>
	/// Keeps the low 8 bits. Example: 255 becomes -1 as an sbyte.
	/// </summary>
	internal unsafe static sbyte ToCharType(int* _Meta)
	{
		return (sbyte)(*_Meta);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualChar(sbyte* _Left, sbyte* _Right)
	{
		return *_Left == *_Right;
	}

	internal unsafe static void AssignWideChar(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	/// <summary>
	/// Converts chars to bytes for memmove. Example: 10 chars copy 20 bytes. Overlapping ranges are
	/// allowed.
	/// </summary>
	internal unsafe static char* MoveWideChars(char* _First1, char* _First2, ulong _Count)
	{
		memmove(_First1, _First2, _Count * 2);
		return _First1;
	}

	/// <summary>
	/// Null is ignored. Otherwise CloseFindData runs before the 632-byte block is freed.
	/// </summary>
	internal unsafe static void FreeFindData(GaldariaBased.find_data* p)
	{
		if (p != null)
		{
			CloseFindData(p);
			delete(p, 632UL);
		}
	}

	/// <summary>
	/// Builds the result from bit tests on _Mode. Bit 1 clear gives a base of 4, else 0. Bit 2
	/// clear adds 2, bit 8 adds 8, and bit 4 adds 16. Examples: mode 0 gives 6, mode 1 gives 2,
	/// mode 3 gives 0, and mode 5 gives 18.
	/// </summary>
	internal static int ConvertMode(int _Mode)
	{
		int result = 0;
		int baseMode;
		if ((_Mode & 1) != 0)
		{
			baseMode = result;
		}
		else
		{
			baseMode = 4;
		}
		result = baseMode;
		if ((_Mode & 2) == 0)
		{
			result |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			result |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			result |= 16;
		}
		return result;
	}

	internal unsafe static std.iu* GetWideVectorAllocator(std.jd* self)
	{
		return (std.iu*)self;
	}

	/// <summary>
	/// Subtracts _Off bytes, which is _Off chars, from the stored pointer.
	/// </summary>
	internal unsafe static std.fn* ConstIteratorSubtract(std.fn* self, long _Off)
	{
		*(long*)self -= _Off;
		return self;
	}

	/// <summary>
	/// Adds _Off bytes, which is _Off chars, to the stored pointer.
	/// </summary>
	internal unsafe static std.fn* ConstIteratorAdd(std.fn* self, long _Off)
	{
		*(long*)self += _Off;
		return self;
	}

	internal unsafe static std.iv* GetStringVectorAlloc(std.je* self)
	{
		return (std.iv*)self;
	}

	internal unsafe static std.iz* GetNodeAlloc(std.jg* self)
	{
		return (std.iz*)self;
	}

	internal unsafe static std.iy* GetListAllocatorConst(std.node_deque* self)
	{
		return (std.iy*)self;
	}

	/// <summary>
	/// Same cap as AllocateNodes and NodeBytes, floor of ulong.MaxValue / 24.
	/// </summary>
	internal unsafe static ulong ListMaxSize(std.node_deque* self)
	{
		return 768614336404564650L;
	}

	/// <summary>
	/// The cap is ulong.MaxValue / 8 (2^61 - 1), because each node pointer takes 8 bytes. Example:
	/// 511 pointers need 4088 bytes and go to new. 512 need exactly 4096 and take
	/// AllocateAlignedBlock.
	/// </summary>
	internal unsafe static GaldariaBased.CDataBuffer2.DataNode** AllocateNodePointers(std.jh* self, ulong _Count)
	{
		if (_Count > 2305843009213693951L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = _Count * 8;
		void* block;
		if (bytes >= 4096)
		{
			block = AllocateAlignedBlock(bytes);
		}
		else if (bytes != 0L)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (GaldariaBased.CDataBuffer2.DataNode**)block;
	}

	internal unsafe static std.cw* GetWideStorageAllocator(std.cq* self)
	{
		return (std.cw*)self;
	}

	internal unsafe static std.cw* GetWideAllocatorConst(std.cl* self)
	{
		return (std.cw*)self;
	}

	internal unsafe static void PropagateWideAllocator(std.cl* self, std.cl* _Right)
	{
	}

	internal unsafe static std.cw* AssignWideAllocator(std.cw* self, std.cw* _Al)
	{
		return self;
	}

	internal unsafe static void PropagateAllocator(std.ck* self, std.ck* _Right)
	{
	}

	internal unsafe static std.iz* GetNodeAllocatorConst(std.node_deque* self)
	{
		return (std.iz*)self;
	}

	/// <summary>
	/// Same 24-byte cap that ListMaxSize returns.
	/// </summary>
	internal unsafe static ulong NodeAllocatorMaxSize(std.iz* allocator)
	{
		return 768614336404564650L;
	}

	internal unsafe static std.cw* GetWideStorageAllocatorConst(std.cq* self)
	{
		return (std.cw*)self;
	}

	/// <summary>
	/// One less than long.MaxValue.
	/// </summary>
	internal unsafe static ulong WideStringMaxSize(std.cl* self)
	{
		return 9223372036854775806UL;
	}

	internal unsafe static char* AllocateWideChars(std.cw* self, ulong _Count)
	{
		// Anything above long.MaxValue is sent to ThrowBadArrayNewLength, so the doubling for 2-byte
		// chars cannot overflow a ulong.
		if (_Count > long.MaxValue)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = _Count * 2;
		void* block;
		if (bytes >= 4096)
		{
			block = AllocateAlignedBlock(bytes);
		}
		else if (bytes != 0L)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (char*)block;
	}

	internal unsafe static std.iz* GetNodeAllocConst(std.jg* self)
	{
		return (std.iz*)self;
	}

	/// <summary>
	/// Matches the count cap in AllocateWideChars and WideCharBytes, which is ulong.MaxValue / 2.
	/// </summary>
	internal unsafe static ulong WideAllocatorMaxSize(std.cw* allocator)
	{
		return long.MaxValue;
	}

	/// <summary>
	/// Content comparison is done by WideStringContentEquals.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideStringEquals(std.cl* _Left, char* _Right)
	{
		return WideStringContentEquals(_Left, _Right);
	}

	/// <summary>
	/// Content comparison is done by StringContentEquals. The next overload does the same with a
	/// string on both sides.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringEquals(std.ck* _Left, sbyte* _Right)
	{
		return StringContentEquals(_Left, _Right);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringEquals(std.ck* _Left, std.ck* _Right)
	{
		return StringContentEquals(_Left, _Right);
	}

	/// <summary>
	/// Stores the char in the first byte and returns self.
	/// </summary>
	internal unsafe static std.jl* ConstructCharHolder(std.jl* self, sbyte _Ch)
	{
		*(sbyte*)self = _Ch;
		return self;
	}

	/// <summary>
	/// Compares the stored addresses as unsigned values and returns the slot holding the higher
	/// one, _Left on a tie.
	/// </summary>
	internal unsafe static sbyte** MaxPtr(sbyte** _Left, sbyte** _Right)
	{
		return ((ulong)(*(long*)_Left) >= (ulong)(*(long*)_Right)) ? _Left : _Right;
	}

	internal unsafe static std.gv* ForwardGv(std.gv* _Val)
	{
		return _Val;
	}

	internal unsafe static std.cl* ForwardWideString(std.cl* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.cl* UnfancyWideString(std.cl* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.iu* ForwardWideVectorAlloc(std.iu* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the new value before storing it and returns the old pointer. If _Val and _New_val are
	/// the same slot, the slot keeps its value.
	/// </summary>
	internal unsafe static std.cl* ExchangeWideString(std.cl** _Val, void** _New_val)
	{
		std.cl* result = (std.cl*)(*(long*)_Val);
		*((std.cl**)(_Val)) = (std.cl*)(*(long*)_New_val);
		return result;
	}

	internal unsafe static std.ck* ForwardString(std.ck* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ck* MoveString(std.ck* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ck* UnfancyString(std.ck* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.ck* ForwardStringRef(std.ck* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.string_vector* ForwardStringVector(std.string_vector* _Val)
	{
		return _Val;
	}

	internal unsafe static std.iv* ForwardStringVectorAlloc(std.iv* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same read-then-store exchange as the wide version.
	/// </summary>
	internal unsafe static std.ck* ExchangeString(std.ck** _Val, void** _New_val)
	{
		std.ck* result = (std.ck*)(*(long*)_Val);
		*((std.ck**)(_Val)) = (std.ck*)(*(long*)_New_val);
		return result;
	}

	internal unsafe static GaldariaBased.CDataBuffer2.DataNode* UnfancyNode(GaldariaBased.CDataBuffer2.DataNode* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void DestroyNode(std.iz* allocator, GaldariaBased.CDataBuffer2.DataNode* _Ptr)
	{
	}

	internal unsafe static GaldariaBased.CDataBuffer2.DataNode* ForwardNode(GaldariaBased.CDataBuffer2.DataNode* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.jp* ConstructProxyAllocator(std.jp* self, std.iz* allocator)
	{
		return self;
	}

	/// <summary>
	/// Returns the previous proxy pointer and stores the new one. The old proxy is not freed here.
	/// </summary>
	internal unsafe static std._Container_proxy* ExchangeProxy(std._Container_proxy** _Val, void** _New_val)
	{
		std._Container_proxy* result = (std._Container_proxy*)(*(long*)_Val);
		*((std._Container_proxy**)(_Val)) = (std._Container_proxy*)(*(long*)_New_val);
		return result;
	}

	/// <summary>
	/// A proxy block is 16 bytes, the same element size AllocateProxies uses, so sized delete gets
	/// the matching size.
	/// </summary>
	internal unsafe static void DeallocateProxy(std.jp* _Al, std._Container_proxy* _Ptr)
	{
		delete(_Ptr, 16uL);
	}

	internal unsafe static std.cl* MoveWideString(std.cl* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.cl* AddressOfWideString(std.cl* _Val)
	{
		return _Val;
	}

	internal unsafe static std.cw* ForwardWideAllocator(std.cw* _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte* AddressOfChars(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.cv* ForwardStringValue(std.cv* _Val)
	{
		return _Val;
	}

	internal unsafe static sbyte* UnfancyChars(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.ck* AddressOfString(std.ck* _Val)
	{
		return _Val;
	}

	internal unsafe static std.ck* PassString(std.ck* _Val)
	{
		return _Val;
	}

	internal unsafe static std.cz* ForwardAllocator(std.cz* _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte* ForwardChars(sbyte* _Val)
	{
		return _Val;
	}

	internal unsafe static void SwapStringVectorAlloc(std.iv* _Left, std.iv* _Right)
	{
	}

	internal unsafe static std.jh* ConstructPointerAllocator(std.jh* self, std.iz* allocator)
	{
		return self;
	}

	internal unsafe static void DestroyNodePtr(GaldariaBased.CDataBuffer2.DataNode** _Obj)
	{
	}

	/// <summary>
	/// The copy is carried out by MoveNodePointers. The end it returns is passed back to the
	/// caller.
	/// </summary>
	internal unsafe static GaldariaBased.CDataBuffer2.DataNode** CopyNodePointers(GaldariaBased.CDataBuffer2.DataNode** _First, GaldariaBased.CDataBuffer2.DataNode** _Last, GaldariaBased.CDataBuffer2.DataNode** _Dest)
	{
		return MoveNodePointers(_First, _Last, _Dest);
	}

	/// <summary>
	/// Reads the raw node-pointer address held by the iterator.
	/// </summary>
	internal unsafe static GaldariaBased.CDataBuffer2.DataNode** GetNodeIteratorPtr(GaldariaBased.CDataBuffer2.DataNode*** _It)
	{
		return (GaldariaBased.CDataBuffer2.DataNode**)(*(long*)_It);
	}

	/// <summary>
	/// Byte distance shifted right by 3, which counts 8-byte node pointers. Example: slots 40 bytes
	/// apart give 5.
	/// </summary>
	internal unsafe static long NodeDistance(GaldariaBased.CDataBuffer2.DataNode*** _First, GaldariaBased.CDataBuffer2.DataNode*** _Last)
	{
		return (*(long*)_Last - *(long*)_First) >> 3;
	}

	internal unsafe static GaldariaBased.CDataBuffer2.DataNode** GetNodeIteratorOffset(GaldariaBased.CDataBuffer2.DataNode*** _It, long _Off)
	{
		return (GaldariaBased.CDataBuffer2.DataNode**)(*(long*)_It);
	}

	internal unsafe static void VerifyNodeRange(GaldariaBased.CDataBuffer2.DataNode** _First, GaldariaBased.CDataBuffer2.DataNode** _Last)
	{
	}

	internal unsafe static std.iy* ForwardListAllocator(std.iy* _Val)
	{
		return _Val;
	}

	internal unsafe static ulong NodeBytes(ulong _Count)
	{
		// Same cap and same ThrowBadArrayNewLength path as AllocateNodes. Callers sizing node blocks
		// must keep this check and the 24-byte stride in step.
		if (_Count > 768614336404564650L)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 24;
	}

	internal unsafe static void DestroyWideCharPtr(char** _Obj)
	{
	}

	internal unsafe static void ConstructWideCharPtr(char** _Obj, char** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static void SwapWideAllocator(std.cw* _Left, std.cw* _Right)
	{
	}

	internal unsafe static char* UnfancyWideChars(char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void CheckAllocatorSwap(std.cz* _Left, std.cz* _Right)
	{
	}

	internal unsafe static void ConstructCharPtrCopy(sbyte** _Obj, sbyte** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static void SwapAllocator(std.cz* _Left, std.cz* _Right)
	{
	}

	/// <summary>
	/// Cap of ulong.MaxValue / 8 keeps the multiply by 8 from wrapping. Example: 1000 gives 8000.
	/// </summary>
	internal static ulong PointerBytes(ulong _Count)
	{
		if (_Count > 2305843009213693951L)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 8;
	}

	internal unsafe static std.cu* ForwardWideStringValue(std.cu* _Val)
	{
		return _Val;
	}

	internal unsafe static void AssignWideCharPtr(char** _Obj, char** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static std.cu* MoveWideStringValue(std.cu* _Val)
	{
		return _Val;
	}

	internal unsafe static std.cv* MoveStringValue(std.cv* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The long.MaxValue cap keeps the doubling inside a ulong. Example: 3000 chars give 6000
	/// bytes.
	/// </summary>
	internal static ulong WideCharBytes(ulong _Count)
	{
		if (_Count > long.MaxValue)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 2;
	}

	/// <summary>
	/// The cap is ulong.MaxValue / 16 (2^60 - 1), for 16-byte proxies. Example: 255 proxies need
	/// 4080 bytes and go to new. 256 need 4096 and take the aligned path.
	/// </summary>
	internal unsafe static std._Container_proxy* AllocateProxies(std.jp* self, ulong _Count)
	{
		if (_Count > 1152921504606846975L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = _Count * 16;
		void* block;
		if (bytes >= 4096)
		{
			block = AllocateAlignedBlock(bytes);
		}
		else if (bytes != 0L)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std._Container_proxy*)block;
	}

	internal unsafe static std.jl* InitCharHolder(std.jl* self, sbyte _Ch)
	{
		*(sbyte*)self = _Ch;
		return self;
	}

	/// <summary>
	/// Moves through MoveWideStrings, with the vector standing in as its allocator.
	/// UninitializedCopyWide makes the same call but returns the end of the destination.
	/// </summary>
	internal unsafe static void UninitializedMoveWide(std.gt* self, std.cl* _First, std.cl* _Last, std.cl* _Dest)
	{
		MoveWideStrings(_First, _Last, _Dest, (std.iu*)self);
	}

	internal unsafe static std.cl* UninitializedCopyWide(std.gt* self, std.cl* _First, std.cl* _Last, std.cl* _Dest)
	{
		return MoveWideStrings(_First, _Last, _Dest, (std.iu*)self);
	}

	/// <summary>
	/// ulong.MaxValue / 32 (2^59 - 1), matching the 32-byte elements of AllocateWideStrings.
	/// </summary>
	internal unsafe static ulong WideVectorMaxSize(std.gt* self)
	{
		return 576460752303423487L;
	}

	/// <summary>
	/// Elements are 32 bytes. Example: 127 strings need 4064 bytes and go to new. 128 need 4096 and
	/// take the aligned path.
	/// </summary>
	internal unsafe static std.cl* AllocateWideStrings(std.iu* self, ulong _Count)
	{
		if (_Count > 576460752303423487L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = _Count * 32;
		void* block;
		if (bytes >= 4096)
		{
			block = AllocateAlignedBlock(bytes);
		}
		else if (bytes != 0L)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std.cl*)block;
	}

	internal unsafe static std.iu* GetWideVectorAllocSelf(std.iu* self)
	{
		return self;
	}

	/// <summary>
	/// Moves through MoveStrings, with the vector standing in as its allocator.
	/// UninitializedCopyStrings returns the destination end as well.
	/// </summary>
	internal unsafe static void UninitializedMoveStrings(std.string_vector* self, std.ck* _First, std.ck* _Last, std.ck* _Dest)
	{
		MoveStrings(_First, _Last, _Dest, (std.iv*)self);
	}

	internal unsafe static std.ck* UninitializedCopyStrings(std.string_vector* self, std.ck* _First, std.ck* _Last, std.ck* _Dest)
	{
		return MoveStrings(_First, _Last, _Dest, (std.iv*)self);
	}

	internal unsafe static ulong StringVectorMaxSize(std.string_vector* self)
	{
		return 576460752303423487L;
	}

	/// <summary>
	/// Same 32-byte layout, cap and 4096-byte split as AllocateWideStrings.
	/// </summary>
	internal unsafe static std.ck* AllocateStrings(std.iv* self, ulong _Count)
	{
		if (_Count > 576460752303423487L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = _Count * 32;
		void* block;
		if (bytes >= 4096)
		{
			block = AllocateAlignedBlock(bytes);
		}
		else if (bytes != 0L)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (std.ck*)block;
	}

	internal unsafe static std.iv* GetStringVectorAllocSelf(std.iv* self)
	{
		return self;
	}

	internal unsafe static std.iz* GetNodeAllocSelf(std.iz* self)
	{
		return self;
	}

	internal unsafe static std.cw* SelectWideAllocator(std.cw* self)
	{
		return self;
	}

	/// <summary>
	/// Zeroes the first 8 bytes, so the container starts with no proxy attached.
	/// </summary>
	internal unsafe static std._Container_base12* ConstructContainerBase12(std._Container_base12* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static std.iu* GetWideStringVectorAllocatorConst(std.gt* self)
	{
		return (std.iu*)self;
	}

	internal unsafe static void UninitializedMoveWideTagged(std.gt* self, std.cl* _First, std.cl* _Last, std.cl* _Dest, std.gi tag)
	{
		MoveWideStrings(_First, _Last, _Dest, (std.iu*)self);
	}

	internal unsafe static ulong WideVectorAllocMaxSize(std.iu* allocator)
	{
		return 576460752303423487L;
	}

	internal unsafe static std.iv* GetStringVectorAllocatorConst(std.string_vector* self)
	{
		return (std.iv*)self;
	}

	internal unsafe static void UninitializedMoveStringsTagged(std.string_vector* self, std.ck* _First, std.ck* _Last, std.ck* _Dest, std.gi tag)
	{
		MoveStrings(_First, _Last, _Dest, (std.iv*)self);
	}

	internal unsafe static ulong StringVectorAllocMaxSize(std.iv* allocator)
	{
		return 576460752303423487L;
	}

	/// <summary>
	/// Zeroes the first 8 bytes of the wide buffer union, like ConstructBuffer.
	/// </summary>
	internal unsafe static std.cu._Bxty* InitWideBuffer(std.cu._Bxty* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static std.iu* GetWideVectorAllocatorConst(std.jd* self)
	{
		return (std.iu*)self;
	}

	internal unsafe static std.iv* GetStringVectorAllocConst(std.je* self)
	{
		return (std.iv*)self;
	}

	internal unsafe static void* VoidifyWideString(std.cl* _It)
	{
		return _It;
	}

	internal unsafe static std.iu* PassWideVectorAlloc(std.iu* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.cl** ForwardWideStringPtr(std.cl** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void* VoidifyString(std.ck* _It)
	{
		return _It;
	}

	internal unsafe static std.iv* PassStringVectorAlloc(std.iv* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ck** ForwardStringPtr(std.ck** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void* VoidifyNode(GaldariaBased.CDataBuffer2.DataNode* _It)
	{
		return _It;
	}

	/// <summary>
	/// Same 16-byte sized delete as DeallocateProxy.
	/// </summary>
	internal unsafe static void ReleaseProxy(std.jp* _Al, std._Container_proxy* _Ptr)
	{
		delete(_Ptr, 16uL);
	}

	internal unsafe static std._Container_proxy* UnfancyProxy(std._Container_proxy* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.cw* MoveWideAllocator(std.cw* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.cz* MoveAllocator(std.cz* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void VerifyNodePtrRange(GaldariaBased.CDataBuffer2.DataNode*** _First, GaldariaBased.CDataBuffer2.DataNode*** _Last)
	{
	}

	/// <summary>
	/// Copies the raw node-pointer address from _UIt into _It.
	/// </summary>
	internal unsafe static void SeekNodeIterator(GaldariaBased.CDataBuffer2.DataNode*** _It, GaldariaBased.CDataBuffer2.DataNode*** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal unsafe static GaldariaBased.CDataBuffer2.DataNode** UnwrapNodeIterator(GaldariaBased.CDataBuffer2.DataNode*** _Val)
	{
		return (GaldariaBased.CDataBuffer2.DataNode**)(*(long*)_Val);
	}

	internal unsafe static char** ForwardWideCharPtr(char** _Val)
	{
		return _Val;
	}

	internal unsafe static void* VoidifyWideCharPtr(char** _It)
	{
		return _It;
	}

	internal unsafe static char** MoveWideCharPtr(char** _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** PassCharPtr(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.cz* PassAllocator(std.cz* _Arg)
	{
		return _Arg;
	}

	internal unsafe static char** PassWideCharPtr(char** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Cap of ulong.MaxValue / 16 matches AllocateProxies. Example: 4 proxies give 64 bytes.
	/// </summary>
	internal static ulong ProxyBytes(ulong _Count)
	{
		if (_Count > 1152921504606846975L)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 16;
	}

	internal unsafe static std.cl* UnwrapWideString(std.cl** _It)
	{
		return (std.cl*)(*(long*)_It);
	}

	/// <summary>
	/// Cap of ulong.MaxValue / 32 matches the string allocators. Example: 10 strings give 320
	/// bytes.
	/// </summary>
	internal static ulong StringBytes(ulong _Count)
	{
		if (_Count > 576460752303423487L)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 32;
	}

	internal unsafe static std.ck* UnwrapString(std.ck** _It)
	{
		return (std.ck*)(*(long*)_It);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideTraitsEqual(char* _Left, ulong _Left_size, char* _Right, ulong _Right_size)
	{
		int result;
		// Different lengths are unequal without comparing any chars. Equal lengths compare exactly
		// that many chars with CompareWideChars.
		if (_Left_size == _Right_size)
		{
			result = ((CompareWideChars(_Left, _Right, _Left_size) == 0) ? 1 : 0);
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Always true, so any two instances are treated as interchangeable when storage moves between
	/// containers. WideAllocatorsEqual does the same.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideAllocatorsEqual(std.cw* _Lhs, std.cw* _Rhs)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AllocatorsEqual(std.cz* _Lhs, std.cz* _Rhs)
	{
		return true;
	}

	internal unsafe static void DestroyFacetHolder(std.kg* self)
	{
	}

	internal unsafe static std._Container_proxy* ForwardProxy(std._Container_proxy* _Val)
	{
		return _Val;
	}

	internal unsafe static void* VoidifyProxy(std._Container_proxy* _It)
	{
		return _It;
	}

	internal unsafe static std._Container_base12** ForwardContainerBasePtr(std._Container_base12** _Arg)
	{
		return _Arg;
	}

	internal unsafe static GaldariaBased.CDataBuffer2.DataNode*** ForwardNodeIterator(GaldariaBased.CDataBuffer2.DataNode*** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.cw* PassWideAllocator(std.cw* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.cz* RefAllocator(std.cz* _Arg)
	{
		return _Arg;
	}

	internal unsafe static GaldariaBased.CDataBuffer2.DataNode** ForwardNodePtr(GaldariaBased.CDataBuffer2.DataNode** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructNodePtr(GaldariaBased.CDataBuffer2.DataNode** _Obj, GaldariaBased.CDataBuffer2.DataNode** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static std.cl* PassWideString(std.cl* _Arg)
	{
		return _Arg;
	}

	internal unsafe static GaldariaBased.CDataBuffer2.DataNode** AddressOfNodePtr(GaldariaBased.CDataBuffer2.DataNode** _Val)
	{
		return _Val;
	}

	internal unsafe static void* VoidifyNodePtr(GaldariaBased.CDataBuffer2.DataNode** _It)
	{
		return _It;
	}

	internal unsafe static void* @new(ulong size, void* _Where, ab.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Forwards to the CRT strchr. It returns a pointer to the first match or null.
	/// </summary>
	internal unsafe static sbyte* strchr(sbyte* _String, int _Ch)
	{
		return StrChrNative(_String, _Ch);
	}

	/// <summary>
	/// Converts IsEqualGUID's nonzero or zero result to a bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEqualGuid(_GUID* guidOne, _GUID* guidOther)
	{
		return IsEqualGUID(guidOne, guidOther) != 0;
	}

	/// <summary>
	/// Values that are 0 or have the top bit set pass through, so 0 stays 0 and an existing HRESULT
	/// such as 0x80004005 is unchanged. Others keep their low 16 bits under 0x8007. Example: 5
	/// becomes 0x80070005.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x)
	{
		return (int)((int)x <= 0 ? x : ((x & 0xFFFF) | 0x80070000u));
	}

	/// <summary>
	/// Raises the exception with no argument array.
	/// </summary>
	internal unsafe static void ThrowException(uint dwExceptionCode, uint dwExceptionFlags)
	{
		RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
	}

	/// <summary>
	/// Stores hr in the first 4 bytes and returns self.
	/// </summary>
	internal unsafe static ATL.CAtlException* ConstructAtlException(ATL.CAtlException* self, int hr)
	{
		*(int*)self = hr;
		return self;
	}

	internal unsafe static void ConstructCriticalSection(ATL.CComCriticalSection* self)
	{
	}

	/// <summary>
	/// Passes a spin count and flags of 0. Returns 0 on success. On failure the last error becomes
	/// an HRESULT by the same rule as HRESULT_FROM_WIN32, so error 8 gives 0x80070008.
	/// </summary>
	internal unsafe static int InitCriticalSection(ATL.CComCriticalSection* self)
	{
		int hr = 0;
		if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)self, 0u, 0u) == 0)
		{
			uint lastError = GetLastError();
			hr = (int)((int)lastError <= 0 ? lastError : ((lastError & 0xFFFF) | 0x80070000u));
		}
		return hr;
	}

	/// <summary>
	/// Deletes the section and reports 0 in every case.
	/// </summary>
	internal unsafe static int TermCriticalSection(ATL.CComCriticalSection* self)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
		return 0;
	}

	/// <summary>
	/// A null BSTR copies to null. Otherwise the copy is allocated at the source's byte length, so
	/// embedded nulls and odd byte counts survive. The caller owns the new BSTR.
	/// </summary>
	internal unsafe static char* CopyBstr(ATL.CComBSTR* self)
	{
		ulong bstr = (ulong)(*(long*)self);
		if (bstr == 0L)
		{
			return null;
		}
		return (bstr != 0L) ? SysAllocStringByteLen((sbyte*)(*(long*)self), SysStringByteLen((char*)bstr)) : SysAllocStringByteLen(null, 0u);
	}

	/// <summary>
	/// True only for a null pointer. A non-null BSTR of length zero counts as not empty.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool BstrIsEmpty(ATL.CComBSTR* self)
	{
		return *((long*)self) == 0L;
	}

	/// <summary>
	/// VariantCopy clears the destination before copying into it and returns an HRESULT.
	/// </summary>
	internal unsafe static int CopyVariant(ATL.CComVariant* self, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)self, pSrc);
	}

	[SpecialName]
	internal unsafe static ATL.CHandle* MoveAssignHandle(ATL.CHandle* self, ATL.CHandle* h)
	{
		// The source handle is read and the source is cleared before attaching. A handle self
		// already owns is closed first; on a move onto itself that clear leaves none, so it keeps it.
		void* handle = (void*)(*(long*)h);
		*((void**)h) = null;
		if (*(long*)self != 0L)
		{
			CloseHandle((void*)(*(long*)self));
		}
		AttachHandle(self, handle);
		return self;
	}

	/// <summary>
	/// Overwrites the slot without closing what it held, so the caller must first close or detach
	/// the old handle, as MoveAssignHandle does.
	/// </summary>
	internal unsafe static void AttachHandle(ATL.CHandle* self, void* h)
	{
		*(long*)self = (long)h;
	}

	/// <summary>
	/// Hands the handle to the caller and nulls the slot, so this wrapper no longer closes it.
	/// </summary>
	internal unsafe static void* DetachHandle(ATL.CHandle* self)
	{
		void* result = (void*)(*(long*)self);
		*((void**)(self)) = null;
		return result;
	}

	internal unsafe static ATL.CAtlReleaseManagedClassFactories* ConstructReleaseFactories(ATL.CAtlReleaseManagedClassFactories* self)
	{
		return self;
	}

	/// <summary>
	/// Passes CleanupModule's address to _atexit_m.
	/// </summary>
	internal unsafe static void RegisterModuleCleanup()
	{
		_atexit_m((delegate*<void>)(&CleanupModule));
	}

	internal unsafe static IUnknown* ForwardUnknown(IUnknown* self)
	{
		return self;
	}

	/// <summary>
	/// Frees GDI+ memory. The block must have come from GdipAlloc or GdipNew.
	/// </summary>
	internal unsafe static void GdipDelete(void* in_pVoid)
	{
		GdipFree(in_pVoid);
	}

	/// <summary>
	/// Allocates from GDI+ memory. Release the block with GdipDelete or GdipDeleteArray.
	/// </summary>
	internal unsafe static void* GdipNew(ulong in_size)
	{
		return GdipAlloc(in_size);
	}

	internal unsafe static void GdipDeleteArray(void* in_pVoid)
	{
		GdipFree(in_pVoid);
	}

	/// <summary>
	/// r | -256 sets the top 24 bits, and the two shifts leave 0xFF as alpha. Example: r = 0x12, g
	/// = 0x34, b = 0x56 give 0xFF123456.
	/// </summary>
	internal unsafe static Gdiplus.Color* ConstructColor(Gdiplus.Color* self, byte r, byte g, byte b)
	{
		*(int*)self = ((r | -256) << 8 | g) << 8 | b;
		return self;
	}

	/// <summary>
	/// Stores the 32-bit value as given, alpha included.
	/// </summary>
	internal unsafe static Gdiplus.Color* ConstructColor(Gdiplus.Color* self, uint argb)
	{
		*(int*)self = (int)argb;
		return self;
	}

	/// <summary>
	/// Bits 8 to 15. Example: 0xFF123456 gives 0x34. GetG returns the same byte.
	/// </summary>
	internal unsafe static byte GetGreen(Gdiplus.Color* self)
	{
		return (byte)((uint)(*(int*)self) >>> 8);
	}

	internal unsafe static byte GetG(Gdiplus.Color* self)
	{
		return (byte)((uint)(*(int*)self) >>> 8);
	}

	/// <summary>
	/// Low 8 bits. Example: 0xFF123456 gives 0x56. GetB returns the same byte.
	/// </summary>
	internal unsafe static byte GetBlue(Gdiplus.Color* self)
	{
		return (byte)(*(int*)self);
	}

	internal unsafe static byte GetB(Gdiplus.Color* self)
	{
		return (byte)(*(int*)self);
	}

	internal unsafe static uint GetValue(Gdiplus.Color* self)
	{
		return (uint)(*(int*)self);
	}

	/// <summary>
	/// Packs the bytes as 0xAARRGGBB. Example: (0x80, 0x12, 0x34, 0x56) gives 0x80123456.
	/// </summary>
	internal static uint MakeArgb(byte a, byte r, byte g, byte b)
	{
		return (((uint)a << 8 | r) << 8 | g) << 8 | b;
	}

	/// <summary>
	/// Stores the native path pointer in the first 8 bytes.
	/// </summary>
	internal unsafe static void SetNativePath(Gdiplus.GraphicsPath* self, Gdiplus.GpPath* nativePath)
	{
		*(long*)self = (long)nativePath;
	}

	/// <summary>
	/// Deletes the native graphics whose pointer is held in the first 8 bytes. The wrapper's own
	/// memory is left alone.
	/// </summary>
	internal unsafe static void DestroyGraphics(Gdiplus.Graphics* self)
	{
		GdipDeleteGraphics((Gdiplus.GpGraphics*)(*(long*)self));
	}

	/// <summary>
	/// Stores the native graphics pointer in the first 8 bytes.
	/// </summary>
	internal unsafe static void SetNativeGraphics(Gdiplus.Graphics* self, Gdiplus.GpGraphics* graphics)
	{
		*(long*)self = (long)graphics;
	}

	/// <summary>
	/// Allocates 24 bytes from GDI+ memory and builds the bitmap in place with ConstructBitmap.
	/// </summary>
	internal unsafe static Gdiplus.Bitmap* BitmapFromStream(IStream* stream, int useEmbeddedColorManagement)
	{
		Gdiplus.Bitmap* bitmap = (Gdiplus.Bitmap*)GdipAlloc(24uL);
		bool constructed = false;
		Gdiplus.Bitmap* result;
		try
		{
			// When GdipAlloc returns null, ConstructBitmap is never called, the result is null,
			// and constructed is still set, so nothing is freed.
			if (bitmap != null)
			{
				result = ConstructBitmap(bitmap, stream, useEmbeddedColorManagement);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			// If ConstructBitmap throws, the flag is never set, and the raw block goes back through
			// GdipDelete.
			if (!constructed)
			{
				___CxxCallUnwindDelDtor(&GdipDelete, bitmap);
			}
		}
		return result;
	}

	/// <summary>
	/// First step of encoder lookup. The size it reports is the byte count of the buffer that
	/// GetEncoders fills with numEncoders entries.
	/// </summary>
	internal unsafe static Gdiplus.Status GetEncodersSize(uint* numEncoders, uint* size)
	{
		return GdipGetImageEncodersSize(numEncoders, size);
	}

	/// <summary>
	/// Fills encoders. Pass the numEncoders and size values from GetEncodersSize unchanged.
	/// </summary>
	internal unsafe static Gdiplus.Status GetEncoders(uint numEncoders, uint size, Gdiplus.ImageCodecInfo* encoders)
	{
		return GdipGetImageEncoders(numEncoders, size, encoders);
	}

	/// <summary>
	/// With GetFrameCount, SelectFrame and GetFrameDelay, describes one still frame: not
	/// multi-frame, a count of 1, any selection returning true, and a delay of 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsMultiFrame(Billfish.CBFImage* self)
	{
		return false;
	}

	internal unsafe static int GetFrameCount(Billfish.CBFImage* self)
	{
		return 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SelectFrame(Billfish.CBFImage* self, int iIndex, double scaleX, double scaleY)
	{
		return true;
	}

	internal unsafe static int GetFrameDelay(Billfish.CBFImage* self)
	{
		return 0;
	}

	internal unsafe static int BridgeCopyTo(Billfish.CGaldariaBridge* self, IStream* pstm, _ULARGE_INTEGER cb, _ULARGE_INTEGER* pcbRead, _ULARGE_INTEGER* pcbWritten)
	{
		return 50;
	}

	internal unsafe static int BridgeCommit(Billfish.CGaldariaBridge* self, uint grfCommitFlags)
	{
		return 50;
	}

	internal unsafe static int BridgeRevert(Billfish.CGaldariaBridge* self)
	{
		return 50;
	}

	internal unsafe static int BridgeLockRegion(Billfish.CGaldariaBridge* self, _ULARGE_INTEGER libOffset, _ULARGE_INTEGER cb, uint dwLockType)
	{
		return 50;
	}

	internal unsafe static int BridgeUnlockRegion(Billfish.CGaldariaBridge* self, _ULARGE_INTEGER libOffset, _ULARGE_INTEGER cb, uint dwLockType)
	{
		return 50;
	}

	internal unsafe static int BridgeClone(Billfish.CGaldariaBridge* self, IStream** ppstm)
	{
		return 50;
	}

	internal unsafe static IStream* ConstructStreamInterface(IStream* self)
	{
		return self;
	}

	internal unsafe static ISequentialStream* ConstructSequentialStream(ISequentialStream* self)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.pi* AssignPi(std.pi* self, std.pi* other)
	{
		return self;
	}

	/// <summary>
	/// Always deletes the native graphics first. Bit 1 of flags then frees the wrapper: through
	/// GdipFree when bit 4 is clear, through a 16-byte delete when it is set. Example: flags 1 uses
	/// GdipFree and flags 5 uses delete.
	/// </summary>
	internal unsafe static void* DeleteGraphics(Gdiplus.Graphics* self, uint flags)
	{
		GdipDeleteGraphics((Gdiplus.GpGraphics*)(*(long*)self));
		if ((flags & 1) != 0)
		{
			if ((flags & 4u) == 0)
			{
				GdipFree(self);
			}
			else
			{
				delete(self, 16uL);
			}
		}
		return self;
	}

	/// <summary>
	/// Expands RGB565 into a 32-bit value with red in the low byte, green in the next and blue in
	/// the third, alpha 0. Each field is shifted to the top of its byte. Example: 0xF800 gives 0xF8
	/// and 0x001F gives 0xF80000.
	/// </summary>
	internal unsafe static int Rgb565ToColor(Billfish.CBFImage* self, ushort clr)
	{
		return ((byte)(((uint)clr >> 5) << 2) & 0xFC) << 8 | ((byte)(((uint)clr << 3) & 0xF8) << 16 | ((byte)(((uint)clr >> 11) << 3) & 0xF8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ProcessImage(Billfish.CBFImage* self, Gdiplus.Bitmap* lpImage)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool DrawWatermark(Billfish.CBFImage* self, Gdiplus.Bitmap* lpImage, sbyte* lpszWaterText, int iColor, sbyte* lpszFontName, int iFontSize)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SaveToFile(Billfish.CBFImage* self, sbyte* lpszFullPath, sbyte* lpszType)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SaveToFile(Billfish.CBFImage* self, sbyte* lpszFullPath, sbyte* szType, int iSize)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LoadFromMemory(Billfish.CBFImage* self, void* lpData, uint iLength)
	{
		// Builds the bitmap with BitmapFromMemory, then hands it to LoadFromBitmap. The result is
		// LoadFromBitmap's.
		Gdiplus.Bitmap* bitmap = BitmapFromMemory(self, lpData, iLength);
		return LoadFromBitmap(self, bitmap);
	}

	/// <summary>
	/// Elements are 152 bytes. Example: _Pos 2 gives the base plus 304. There is no bounds check.
	/// </summary>
	internal unsafe static tag_Codec* CodecAt(std.codec_vector* self, ulong _Pos)
	{
		return (tag_Codec*)((long)(_Pos * 152UL) + *(long*)self);
	}

	/// <summary>
	/// Adds the codec through EmplaceBackCodec.
	/// </summary>
	internal unsafe static void PushCodec(std.codec_vector* self, tag_Codec* _Val)
	{
		EmplaceBackCodec(self, _Val);
	}

	/// <summary>
	/// Element and storage release is done by TidyCodecVector.
	/// </summary>
	internal unsafe static void DestroyCodecVector(std.codec_vector* self)
	{
		TidyCodecVector(self);
	}

	internal unsafe static std.qj* GetCodecAllocator(std.codec_vector* self)
	{
		return (std.qj*)self;
	}

	internal unsafe static void DestroyCodecRange(std.codec_vector* self, tag_Codec* first, tag_Codec* last)
	{
	}

	internal unsafe static std.qj* GetCodecVectorAllocator(std.qk* self)
	{
		return (std.qj*)self;
	}

	/// <summary>
	/// These overloads differ only in the category type. Each returns self and stores nothing, not
	/// even the name.
	/// </summary>
	internal unsafe static ATL.qm* ConstructTraceCategory(ATL.qm* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.qo* ConstructTraceCategory(ATL.qo* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.qq* ConstructTraceCategory(ATL.qq* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.qs* ConstructTraceCategory(ATL.qs* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.qu* ConstructTraceCategory(ATL.qu* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.qw* ConstructTraceCategory(ATL.qw* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.qy* ConstructTraceCategory(ATL.qy* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.ra* ConstructTraceCategory(ATL.ra* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.rd* ConstructTraceCategory(ATL.rd* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.rf* ConstructTraceCategory(ATL.rf* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.rh* ConstructTraceCategory(ATL.rh* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.rj* ConstructTraceCategory(ATL.rj* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.rl* ConstructTraceCategory(ATL.rl* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.rn* ConstructTraceCategory(ATL.rn* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.rp* ConstructTraceCategory(ATL.rp* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.rr* ConstructTraceCategory(ATL.rr* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.rt* ConstructTraceCategory(ATL.rt* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.rv* ConstructTraceCategory(ATL.rv* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.rx* ConstructTraceCategory(ATL.rx* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.rz* ConstructTraceCategory(ATL.rz* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.sb* ConstructTraceCategory(ATL.sb* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.sd* ConstructTraceCategory(ATL.sd* self, char* pszCategoryName)
	{
		return self;
	}

	internal unsafe static ATL.sf* ConstructTraceCategory(ATL.sf* self, char* pszCategoryName)
	{
		return self;
	}

	/// <summary>
	/// Forwards to DestroyTraceCategory.
	/// </summary>
	internal unsafe static void ReleaseTraceCategory(ATL.qc* self)
	{
		DestroyTraceCategory(self);
	}

	/// <summary>
	/// Reads the raw char pointer held by the iterator.
	/// </summary>
	internal unsafe static sbyte* UnwrapCharIterator(std.gx* _It)
	{
		return (sbyte*)(*(long*)_It);
	}

	/// <summary>
	/// One byte per char, so the byte difference is the char count. Example: addresses 0x1000 and
	/// 0x1010 give 16.
	/// </summary>
	internal unsafe static long CharDistance(sbyte** _First, sbyte** _Last)
	{
		return *(long*)_Last - *(long*)_First;
	}

	internal unsafe static sbyte* UnwrapCharIteratorOffset(std.gx* _It, long _Off)
	{
		return (sbyte*)(*(long*)_It);
	}

	internal unsafe static tag_Codec* ForwardCodec(tag_Codec* _Arg)
	{
		return _Arg;
	}

	internal unsafe static tag_Codec* UnfancyCodec(tag_Codec* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Copy-constructs the codec at _Ptr. ConstructCodecMove uses MoveConstructCodec instead.
	/// </summary>
	internal unsafe static void ConstructCodec(std.qj* allocator, tag_Codec* _Ptr, tag_Codec* source)
	{
		CopyConstructCodec(_Ptr, source);
	}

	internal unsafe static sbyte* GetCharIteratorPointer(std.gx* self)
	{
		return (sbyte*)(*(long*)self);
	}

	internal unsafe static void VerifyOffset(std.fn* self, long _Off)
	{
	}

	/// <summary>
	/// Both this and UninitializedCopyCodecs go through CopyCodecs. The copy variant returns the
	/// end of the destination.
	/// </summary>
	internal unsafe static void UninitializedMoveCodecs(std.codec_vector* self, tag_Codec* _First, tag_Codec* _Last, tag_Codec* _Dest)
	{
		CopyCodecs(_First, _Last, _Dest, (std.qj*)self);
	}

	internal unsafe static tag_Codec* UninitializedCopyCodecs(std.codec_vector* self, tag_Codec* _First, tag_Codec* _Last, tag_Codec* _Dest)
	{
		return CopyCodecs(_First, _Last, _Dest, (std.qj*)self);
	}

	/// <summary>
	/// Floor of ulong.MaxValue / 152, so count times 152 cannot wrap.
	/// </summary>
	internal unsafe static ulong CodecVectorMaxSize(std.codec_vector* self)
	{
		return 121360158379668102L;
	}

	/// <summary>
	/// Elements are 152 bytes. Example: 26 codecs need 3952 bytes and go to new. 27 need 4104 and
	/// take the aligned path.
	/// </summary>
	internal unsafe static tag_Codec* AllocateCodecs(std.qj* self, ulong _Count)
	{
		if (_Count > 121360158379668102L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = _Count * 152;
		void* block;
		if (bytes >= 4096)
		{
			block = AllocateAlignedBlock(bytes);
		}
		else if (bytes != 0L)
		{
			block = @new(bytes);
		}
		else
		{
			block = null;
		}
		return (tag_Codec*)block;
	}

	internal unsafe static std.qj* GetCodecAllocSelf(std.qj* self)
	{
		return self;
	}

	internal unsafe static std.qj* GetCodecAllocatorConst(std.codec_vector* self)
	{
		return (std.qj*)self;
	}

	internal unsafe static void UninitializedMoveCodecsTagged(std.codec_vector* self, tag_Codec* _First, tag_Codec* _Last, tag_Codec* _Dest, std.gi tag)
	{
		CopyCodecs(_First, _Last, _Dest, (std.qj*)self);
	}

	internal unsafe static ulong CodecAllocMaxSize(std.qj* allocator)
	{
		return 121360158379668102L;
	}

	internal unsafe static std.qj* GetCodecVectorAllocatorConst(std.qk* self)
	{
		return (std.qj*)self;
	}

	internal unsafe static void VerifyCharRange(std.gx* _First, std.gx* _Last)
	{
	}

	internal unsafe static void SeekCharIterator(std.gx* _It, sbyte** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal unsafe static void* VoidifyCodec(tag_Codec* _It)
	{
		return _It;
	}

	/// <summary>
	/// Runs the codec destructor without freeing its memory. DeleteCodec adds the free.
	/// </summary>
	internal unsafe static void DestroyCodec(std.qj* allocator, tag_Codec* _Ptr)
	{
		DestructCodec(_Ptr);
	}

	internal unsafe static tag_Codec* UnwrapCodecPtr(tag_Codec** _It)
	{
		return (tag_Codec*)(*(long*)_It);
	}

	/// <summary>
	/// Same cap as AllocateCodecs. Example: 3 codecs give 456 bytes.
	/// </summary>
	internal static ulong CodecBytes(ulong _Count)
	{
		if (_Count > 121360158379668102L)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 152;
	}

	/// <summary>
	/// Always destructs. Bit 1 of flags also frees the 152 bytes, so flags 0 only destructs.
	/// </summary>
	internal unsafe static void* DeleteCodec(tag_Codec* self, uint flags)
	{
		DestructCodec(self);
		if ((flags & 1) != 0)
		{
			delete(self, 152uL);
		}
		return self;
	}

	internal unsafe static void SetConstIterator(std.fn* self, sbyte* _It)
	{
		*(long*)self = (long)_It;
	}

	internal unsafe static tag_Codec* MoveCodec(tag_Codec* _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte* PointerToChars(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static tag_Codec* PassCodec(tag_Codec* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructCodecMove(std.qj* allocator, tag_Codec* _Ptr, tag_Codec* source)
	{
		MoveConstructCodec(_Ptr, source);
	}

	internal unsafe static void* @new(ulong size, void* _Where, aa.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* @new(ulong size, void* _Where, q.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Passes CleanupCodecs' address to _atexit_m.
	/// </summary>
	internal unsafe static void RegisterCodecCleanup()
	{
		_atexit_m((delegate*<void>)(&CleanupCodecs));
	}

	internal unsafe static void* @new(ulong size, void* _Where, l.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Passes CleanupLoader's address to _atexit_m.
	/// </summary>
	internal unsafe static void RegisterLoaderCleanup()
	{
		_atexit_m((delegate*<void>)(&CleanupLoader));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WriteImage(Billfish.CPptxLoader* self, GaldariaBased.IGaldariaStream* lpStream, sbyte* lpszImageType)
	{
		return false;
	}

	/// <summary>
	/// The wrapper and PresentationRoot both start with the 8-byte handle value, so the pointer is
	/// reinterpreted and read through GetTarget.
	/// </summary>
	internal unsafe static Presentation GetPresentation(msclr.auto_gcroot* self)
	{
		return GetTarget((PresentationRoot*)self);
	}

	/// <summary>
	/// Any previous presentation is disposed in ReplacePresentation before the new one is stored.
	/// Returns self.
	/// </summary>
	internal unsafe static msclr.auto_gcroot* AssignPresentation(msclr.auto_gcroot* self, Presentation _right)
	{
		ReplacePresentation(self, _right);
		return self;
	}

	/// <summary>
	/// GCHandle.Alloc makes a normal handle that keeps the Presentation alive until FreeRoot runs.
	/// Its IntPtr is kept in the first 8 bytes.
	/// </summary>
	internal unsafe static msclr.auto_gcroot* ConstructPresentationRoot(msclr.auto_gcroot* self, Presentation _ptr)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(_ptr);
		*(long*)self = handle.ToInt64();
		return self;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the stored value and returns its target, or null when no target
	/// is set. FreeRoot must not have run before this.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Presentation GetTarget(PresentationRoot* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(long*)self);
		return (Presentation)handle.Target;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. It must run once per allocated handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeRoot(PresentationRoot* self)
	{
		((GCHandle)(IntPtr)(*(long*)self)).Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Same as ConstructPresentationRoot, typed as a PresentationRoot.
	/// </summary>
	internal unsafe static PresentationRoot* ConstructRoot(PresentationRoot* self, Presentation t)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(t);
		*(long*)self = handle.ToInt64();
		return self;
	}

	/// <summary>
	/// True when the handle currently has a non-null target.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasPresentation(msclr.auto_gcroot* self)
	{
		return GetTarget((PresentationRoot*)self) != null;
	}

	/// <summary>
	/// Same as AssignPresentation.
	/// </summary>
	internal unsafe static msclr.auto_gcroot* ResetPresentation(msclr.auto_gcroot* self, Presentation _right)
	{
		ReplacePresentation(self, _right);
		return self;
	}

	/// <summary>
	/// Assigning the object already held does nothing, so it is not disposed. Otherwise the old
	/// presentation, if any, is disposed before the handle is pointed at the new one. Passing null
	/// disposes the old one and leaves the root empty.
	/// </summary>
	internal unsafe static void ReplacePresentation(msclr.auto_gcroot* self, Presentation _new_ptr)
	{
		PresentationRoot* root = (PresentationRoot*)self;
		if (GetTarget(root) != _new_ptr)
		{
			if (GetTarget(root) != null)
			{
				GetTarget(root)?.Dispose();
			}
			SetTarget(root, _new_ptr);
		}
	}

	/// <summary>
	/// Retargets the existing handle without disposing the previous target. ReplacePresentation
	/// does the disposing.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static PresentationRoot* SetTarget(PresentationRoot* self, Presentation t)
	{
		GCHandle handle = (GCHandle)(IntPtr)(*(long*)self);
		handle.Target = t;
		return self;
	}

	/// <summary>
	/// Widens the int count to ulong and forwards to the ulong overload.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	/// <summary>
	/// Wraps both the exception that stopped loading and the one raised during cleanup.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Throws ModuleLoadException with the given message.
	/// </summary>
	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to the module uninitializer's list.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Reason values 0 and 1 give false. Every other value gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		switch (__scrt_native_dllmain_reason)
		{
		case 0:
		case 1:
			return false;
		}
		return true;
	}

	[SecuritySafeCritical]
	internal unsafe static int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when per-process initializers exist but have not run, or when native initializers
	/// exist, have not run, and native startup is still uninitialized. Example: a finished
	/// per-process pass with native startup already begun gives false.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return (HasPerProcessInitializers() && !perProcessInitialized) || (HasNativeInitializers() && !nativeInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetDefaultDomainFlag()
	{
		return defaultDomainFlag;
	}

	internal static void ResetInitialized()
	{
		initialized = 0;
	}

	internal static void ResetUninitialized()
	{
		uninitialized = 0;
	}

	internal static void ResetIsDefaultDomain()
	{
		isDefaultDomain = false;
	}

	internal static void ResetPerProcess()
	{
		initializedPerProcess = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void ResetVtables()
	{
		initializedVtables = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void ResetPerAppDomain()
	{
		initializedPerAppDomain = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void ResetNative()
	{
		initializedNative = CrtImplementationDetails.Progress.NotStarted;
	}

	/// <summary>
	/// Records the stage message before EnterDefaultDomain, so a failure there reports this step.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* support)
	{
		SetHandleString((StringRoot*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		EnterDefaultDomain();
	}

	/// <summary>
	/// Records the stage message, then registers DomainUnload.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* support)
	{
		SetHandleString((StringRoot*)support, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(DomainUnload);
	}

	/// <summary>
	/// Runs the app-domain exit callbacks.
	/// </summary>
	[SecurityCritical]
	internal static void UninitializeAppDomain()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal unsafe static int UninitializeDefaultDomain(void* cookie)
	{
		// The exit callbacks run before the state flags are cleared. _cexit and the reset to
		// uninitialized happen only when nativeInitializedFromConstructor is set.
		_exit_callback();
		perProcessInitialized = false;
		if (nativeInitializedFromConstructor)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			nativeInitializedFromConstructor = false;
		}
		nativeInitialized = false;
		// Always reports 0.
		return 0;
	}

	/// <summary>
	/// Works only after initialization, and only once: the first caller swaps uninitialized from 0
	/// to 1.
	/// </summary>
	[SecurityCritical]
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object sender, EventArgs e)
	{
		if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
		{
			// The counter is decremented before the app-domain exit callbacks run.
			// UninitializeInDefaultDomain runs only when this was the last domain.
			bool lastDomain = Interlocked.Decrement(ref domainCount) == 0;
			UninitializeAppDomain();
			if (lastDomain)
			{
				UninitializeInDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes Initialize's domain count after a load failure. Any exception raised here becomes a
	/// nested module-load exception that carries innerException as well.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void Cleanup(CrtImplementationDetails.LanguageSupport* support, Exception innerException)
	{
		try
		{
			bool lastDomain = Interlocked.Decrement(ref domainCount) == 0;
			UninitializeAppDomain();
			if (lastDomain)
			{
				UninitializeInDefaultDomain();
			}
		}
		catch (Exception ex)
		{
			ThrowNestedModuleLoadException(innerException, ex);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates an empty GCHandle that the stage messages are later stored in.
	/// </summary>
	[SecurityCritical]
	internal unsafe static CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* support)
	{
		AllocHandle((StringRoot*)support);
		return support;
	}

	/// <summary>
	/// Frees the message handle. It must come after the last GetHandleString.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* support)
	{
		FreeHandle((StringRoot*)support);
	}

	/// <summary>
	/// Sets a general failure message, counts the domain, then runs InitializeModule. Any failure
	/// undoes the count only if it was made, then rethrows as ModuleLoadException.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void Initialize(CrtImplementationDetails.LanguageSupport* support)
	{
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleString((StringRoot*)support, "The C++ module failed to load.\n");
			// The increment and the flag sit in the finally of a constrained region, so no thread
			// abort can land between them and counted always matches whether domainCount was
			// raised.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref domainCount);
				counted = true;
			}
			InitializeModule(support);
		}
		catch (Exception ex)
		{
			if (counted)
			{
				Cleanup(support, ex);
			}
			// GetHandleString returns the stage message set last, so the error names the step that
			// failed.
			ThrowModuleLoadException(GetHandleString((StringRoot*)support), ex);
		}
		catch
		{
			if (counted)
			{
				Cleanup(support, null);
			}
			ThrowModuleLoadException(GetHandleString((StringRoot*)support), null);
		}
	}

	/// <summary>
	/// Reads the string target of the handle. It is null until SetHandleString has run.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetHandleString(StringRoot* handle)
	{
		return (string)((GCHandle)(IntPtr)(*(long*)handle)).Target;
	}

	/// <summary>
	/// Retargets the handle that AllocHandle made and returns the same root.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static StringRoot* SetHandleString(StringRoot* handle, string t)
	{
		GCHandle gcHandle = (GCHandle)(IntPtr)(*(long*)handle);
		gcHandle.Target = t;
		return handle;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, so it must run once.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeHandle(StringRoot* handle)
	{
		((GCHandle)(IntPtr)(*(long*)handle)).Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Allocates a handle with no target. SetHandleString fills it later.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static StringRoot* AllocHandle(StringRoot* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = value.ToInt64();
		return handle;
	}

	/// <summary>
	/// Returns the boxed GCHandle, or null when no lock handle is stored.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType GetLockHandle()
	{
		if (lockHandle != null)
		{
			nint value = new IntPtr(lockHandle);
			return (ValueType)GCHandle.FromIntPtr(value);
		}
		return null;
	}

	/// <summary>
	/// Drops the stored pointer and lets AllocLockHandle store a handle for value.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void SetLockHandle(object value)
	{
		lockHandle = null;
		AllocLockHandle(value);
	}

	/// <summary>
	/// True when GetLockObject returns an object.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return GetLockObject() != null;
	}

	/// <summary>
	/// The first call creates the lock object and resets the count to 0 before incrementing.
	/// Example: the first call leaves 1 and a second leaves 2.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AddLockRef()
	{
		if (!IsLockInitialized())
		{
			SetLockHandle(new object());
			lockCount = 0;
		}
		lockCount++;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void RemoveLockRef()
	{
		// At zero references FreeLockHandle runs. Calls must pair with AddLockRef or the count goes negative.
		lockCount--;
		if (lockCount == 0)
		{
			FreeLockHandle();
		}
	}

	/// <summary>
	/// GetLockObject must return an object here. LockIfInitialized checks that first.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(GetLockObject());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(GetLockObject());
	}

	/// <summary>
	/// Enters the monitor only if the lock exists and reports whether it did, so the caller knows
	/// whether to pair it with UnlockIfInitialized.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool LockIfInitialized()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Exits the monitor only if the lock exists and reports whether it did.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool UnlockIfInitialized()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Every call adds a reference, even when the lock already exists, so each call needs a
	/// matching ReleaseLock.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockRef();
		return IsLockInitialized();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseLock()
	{
		RemoveLockRef();
	}

	/// <summary>
	/// Creates a 256-byte list of 32 entries, stored encoded, with begin equal to end meaning
	/// empty. Returns 1 when the lock could be set up, else 0.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (InitializeLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same 256-byte, 32-entry setup for the app-domain list. It returns 1 whether or not
	/// InitializeLock succeeded.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (InitializeLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	/// <summary>
	/// Handle of the module that defines ThisModule.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata method token, resolves it in this module and returns
	/// the entry address of the method.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
	{
		return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer().ToPointer();
	}
}
