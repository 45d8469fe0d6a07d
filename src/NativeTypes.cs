/*
 * Declares each native type that Module1 and the example reach as an empty value type. Each type's
 * StructLayout Size is the native object's x64 size, so pointers to it can be formed and stepped,
 * and sizeof gives the native size; StartProcess, for one, fills the startup-info length from
 * sizeof(_STARTUPINFOW). No type declares fields. Code reaches a member by casting to a byte
 * pointer and adding an offset, and the comments here record those offsets. A Size that disagrees
 * with the native layout shifts every offset read through that type and every element step over
 * arrays of it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The native types the module's functions name, as a C++/CLI build shows them: opaque value types of
// their native size (MSVC x64). Their members are reached through pointer casts in Module1.

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _s__ThrowInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct __std_exception_data
{
}

[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct _Cvtvec
{
}

/// <summary>
/// Windows declares each handle type as a struct holding one int, hence four bytes; code holds only
/// pointers to it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HINSTANCE__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HBITMAP__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HPALETTE__
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct _SECURITY_ATTRIBUTES
{
}

/// <summary>
/// StartProcess zeroes one of these on the stack and writes sizeof, 104, into its first uint, the
/// length field CreateProcessW checks. No other field is set.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 104)]
[NativeCppClass]
internal struct _STARTUPINFOW
{
}

/// <summary>
/// CreateProcessW writes this block straight into CGaldariaBasedProcess at 64. The process handle
/// comes first, and StartProcess waits on it and then reads the exit code through it. The thread
/// handle and the two ids follow.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct _PROCESS_INFORMATION
{
}

/// <summary>
/// EnterCritical casts a void pointer to this and LeaveCritical casts a ulong, so a caller passes
/// the same 40-byte object's address in both forms to pair them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct _RTL_CRITICAL_SECTION
{
}

/// <summary>
/// Nine ints of calendar time at four bytes each, hence 36.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct tm
{
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct _SYSTEM_INFO
{
}

/// <summary>
/// No member is named, so any value passes through as a plain int.
/// </summary>
internal enum _GET_FILEEX_INFO_LEVELS
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IGaldariaException
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct _OVERLAPPED
{
}

/// <summary>
/// find_data begins with one of these, so these 592 bytes are why CloseFindData finds the search
/// handle at 592 and the path at 600.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 592)]
[NativeCppClass]
internal struct _WIN32_FIND_DATAW
{
}

[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct _stat64
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct _Mbstatet
{
}

[StructLayout(LayoutKind.Sequential, Size = 112)]
[NativeCppClass]
internal struct _SHELLEXECUTEINFOW
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct tagVARIANT
{
}

/// <summary>
/// A COM interface object starts with its vtable pointer, hence eight bytes here and for the two
/// stream interfaces below.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IUnknown
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ISequentialStream
{
}

/// <summary>
/// BitmapFromMemory gets one from CreateStreamOnHGlobal with free-on-release set and hands it to
/// BitmapFromStream. It then drops its own reference with Marshal.Release, and the global block
/// goes when the stream's last reference does. If the stream cannot be made, the block is freed by
/// hand instead.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IStream
{
}

/// <summary>
/// Two pointers: the exception record, then the context record.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
}

/// <summary>
/// IsEqualGUID compares these 16 bytes as two 8-byte words and returns 1 only when both match. A
/// tag_Codec keeps its CLSID in these bytes at its start.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _GUID
{
}

/// <summary>
/// One unsigned 64-bit value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct _ULARGE_INTEGER
{
}

// One encoder's record: its CLSID at 0, then the wstrings codec name (16), format description (48),
// filename extension (80) and MIME type (112), then its flags and version (144, 148).
[StructLayout(LayoutKind.Sequential, Size = 152)]
[NativeCppClass]
internal struct tag_Codec
{
}

// gcroots of a presentation and of a string: one 8-byte GCHandle each.
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct PresentationRoot
{
}

/// <summary>
/// InitializeModule casts the LanguageSupport to this and sets its string before each start-up
/// step, vtable, native, process and appdomain in that order. If the native step finds managed code
/// unsafe, ThrowModuleLoadException receives that step's message through GetHandleString.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct StringRoot
{
}

/// <summary>
/// This state lives in the process-wide block, which GetProcessState zeroes, so a fresh process
/// starts at uninitialized. InitializeModule builds the ATL COM module only from that value,
/// passing through initializing to initialized. Because the state is shared by all domains, that
/// construction happens once per process.
/// </summary>
internal enum __scrt_native_startup_state
{
	uninitialized,
	initializing,
	initialized
}

namespace msclr
{
	/// <summary>
	/// presentationSlot is one of these, set to null during per-process start-up. CleanupLoader
	/// resets it with null and then frees it as a PresentationRoot, the same eight-byte GCHandle.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct auto_gcroot
	{
	}
}

namespace i
{
	/// <summary>
	/// One byte, the smallest size a C++ empty class takes; the same tag type repeats in the
	/// namespaces below.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

namespace j
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

namespace l
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

namespace q
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

namespace aa
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

namespace ab
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct __clr_placement_new_t
	{
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct _Container_base0
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct _Container_base12
	{
	}

	/// <summary>
	/// node_deque starts with a pointer to one of these, so EmplaceBackNode, GrowNodeMap and
	/// TidyNodeMap skip word 0 and work from word 1.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct _Container_proxy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct _Equal_allocators
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct _Fake_allocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct _Fake_proxy_ptr_impl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct _Iterator_base0
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct _Iterator_base12
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 104)]
	[NativeCppClass]
	internal struct _Locinfo
	{
	}

	// string: a 16-byte buffer or heap pointer, the size at 16, the capacity at 24.
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct ck
	{
	}

	// wstring, in the same layout; the buffer holds 7 wide chars.
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct cl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct cq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct cr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct cu
	{
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		[NativeCppClass]
		internal struct _Bxty
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct cv
	{
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		[NativeCppClass]
		internal struct _Bxty
		{
		}
	}

	/// <summary>
	/// CopyWideString passes the wstring's own address, cast to this one-byte type, as the
	/// allocator argument of AllocateWideChars.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct cw
	{
	}

	/// <summary>
	/// PushBackChar passes the string's own address, cast to this type, to AllocateChars when the
	/// string grows.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct cz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct exception_ptr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct fn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct gi
	{
	}

	// vector of strings: first, last, end.
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct string_vector
	{
	}

	/// <summary>
	/// TidyWideStringVector reads this as first, last and end pointers over wstrings. It tidies
	/// each element from first up to last, then ReleaseVector frees end minus first bytes and nulls
	/// all three.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct gt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct gv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct gx
	{
	}

	// deque of DataNodes: proxy, map, map size, offset, size.
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct node_deque
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct hs
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct hw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 96)]
	[NativeCppClass]
	internal struct hy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct ii
	{
	}

	// The format flags are the int at 24.
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	internal struct ios_base
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct iq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct iu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct iv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct iy
	{
	}

	/// <summary>
	/// EmplaceBackNode passes the deque's own address, cast to this type, to AllocateNodes for each
	/// one-node block.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct iz
	{
	}

	/// <summary>
	/// DequeFront reads this with node_deque's layout: the map at word 1, its size at word 2, the
	/// offset at word 3. Masking by the size minus one works because GrowNodeMap keeps the size a
	/// power of two: 8, then 16, 32 and so on. Example: with size 8 and offset 10, the front node
	/// is in slot 10 &amp; 7 = 2.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct jc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct jd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct je
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct jg
	{
	}

	/// <summary>
	/// GrowNodeMap passes the deque's own address, cast to this type, to AllocateNodePointers for
	/// the doubled map.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct jh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct jk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct jl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct jp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct kg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct pi
	{
	}

	// vector of codec records: first, last, end.
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct codec_vector
	{
	}

	/// <summary>
	/// EmplaceBackCodec passes the codec vector's own address, cast to this type, to AllocateCodecs
	/// when the vector is full.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct qj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct qk
	{
	}
}

namespace ATL
{
	// The size at 0 and the object-map critical section at 32.
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	internal struct CAtlComModule
	{
	}

	/// <summary>
	/// Four bytes, the HRESULT an ATL exception carries.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct CAtlException
	{
	}

	/// <summary>
	/// releaseManagedClassFactories is one of these. It is built during the per-process step after
	/// _initatexit_m and before RegisterModuleCleanup.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct CAtlReleaseManagedClassFactories
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CComBSTR
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct CComCriticalSection
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct CComVariant
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CHandle
	{
	}

	// Trace categories: a release build keeps nothing in them.
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct qc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct qm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct qo
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct qq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct qs
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct qu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct qw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct qy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct ra
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct rd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct rf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct rh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct rj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct rl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct rn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct rp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct rr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct rt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct rv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct rx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct rz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct sb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct sd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct sf
	{
	}
}

namespace Gdiplus
{
	/// <summary>
	/// Only Ok is named. LoadFromBitmap reads the status at offset 16 of a Bitmap and treats any
	/// other value as a failed load, deleting that bitmap and keeping the one already held.
	/// </summary>
	internal enum Status
	{
		Ok
	}

	// An Image: the vtable slot, the native image at 8, the last status at 16.
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct Bitmap
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct BitmapData
	{
	}

	/// <summary>
	/// One packed ARGB value.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct Color
	{
	}

	/// <summary>
	/// Flags, a count and the first entry. A palette with more entries runs past these 12 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	[NativeCppClass]
	internal struct ColorPalette
	{
	}

	/// <summary>
	/// A count padded to eight bytes, then one 32-byte parameter. More parameters run past the end.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct EncoderParameters
	{
	}

	/// <summary>
	/// GDI+'s flat API hands these out only by pointer. ConstructBitmap stores that pointer at
	/// offset 8 of a Bitmap, and DeleteBitmap later passes it to GdipDisposeImage as a GpImage.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct GpBitmap
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct GpGraphics
	{
	}

	/// <summary>
	/// The example reaches one through two hops: the bitmap pointer at offset 8 of a CBFImage, then
	/// the native image at offset 8 of that Bitmap. GdipGetImageWidth and GdipGetImageHeight then
	/// read its size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct GpImage
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct GpPath
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	[NativeCppClass]
	internal struct GpStringFormat
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct Graphics
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct GraphicsPath
	{
	}

	// CLSID, format ID, five string pointers, flags, version, signature count and size, two
	// signature pointers.
	[StructLayout(LayoutKind.Sequential, Size = 104)]
	[NativeCppClass]
	internal struct ImageCodecInfo
	{
	}

	/// <summary>
	/// Four ints: X, Y, width and height.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct Rect
	{
	}
}

namespace GaldariaBased
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CCriticalAutoLock
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	internal struct CDataBuffer2
	{
		/// <summary>
		/// Each DataNode gets a 24-byte block of its own. EmplaceBackNode copies the node in by
		/// value, so the caller's node is not kept, and TidyNodeMap frees every non-null block with
		/// this same size before freeing the map.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[NativeCppClass]
		internal struct DataNode
		{
		}
	}

	// The command line (a wstring) at 0, the working folder (a wstring, empty when not set) at 32,
	// the process and thread handles at 64 and 72, their ids at 80 and 84, the exit code at 88.
	[StructLayout(LayoutKind.Sequential, Size = 96)]
	[NativeCppClass]
	internal struct CGaldariaBasedProcess
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CXEvent
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct IGaldariaStream
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct MallocAllocator
	{
	}

	// A WIN32_FIND_DATAW (592 bytes, attributes first), the search handle at 592, the searched path
	// (a wstring) at 600.
	[StructLayout(LayoutKind.Sequential, Size = 632)]
	[NativeCppClass]
	internal struct find_data
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FindHandle
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FindDataHolder
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct BufferHolder
	{
	}
}

namespace Billfish
{
	// The vtable slot, then the bitmap the image holds at 8.
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct CBFImage
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CGaldariaBridge
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct CPptxLoader
	{
	}
}
