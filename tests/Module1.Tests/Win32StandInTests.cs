/*
 * Tests Module1's C runtime and Windows-style helpers: case-insensitive compares and strchr,
 * struct tm time splitting, millisecond clocks, formatted allocation, recursive critical sections,
 * BSTR and VARIANT copies, dynamic library lookup and ios base flags. Ansi makes an unmanaged ANSI
 * copy of a managed string through Marshal.StringToHGlobalAnsi and is also used by StdTests.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class Win32StandInTests
{
	internal static sbyte* Ansi(string text)
	{
		return (sbyte*)Marshal.StringToHGlobalAnsi(text);
	}

	/// <summary>
	/// Cdecl signature for calling the strlen pointer returned by GetProcedure.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate UIntPtr StrLen(string text);

	[Fact]
	public void CStringsCompareAndSearch()
	{
		Assert.Equal(0, Module1.CompareNoCase(Ansi("Hello"), Ansi("hELLO")));
		Assert.True(Module1.CompareNoCase(Ansi("apple"), Ansi("Banana")) < 0);
		// Only the first 3 characters are compared, so the different fourth character is ignored
		// until the limit is 4.
		Assert.Equal(0, Module1.CompareNoCaseN(Ansi("abcd"), Ansi("ABCx"), 3));
		Assert.NotEqual(0, Module1.CompareNoCaseN(Ansi("abcd"), Ansi("ABCx"), 4));
		sbyte* text = Ansi("hello");
		// strchr returns a pointer into the same buffer, at the first match: text + 2 for 'l'.
		Assert.True(Module1.strchr(text, 'l') == text + 2);
		Assert.True(Module1.strchr(text, 'z') == null);
	}

	[Fact]
	public void LocalTimeSplitsTheClock()
	{
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		// Result follows struct tm: [1] minute, [2] hour, [3] day, [4] month from 0, [5] years
		// since 1900.
		int* fields = (int*)Module1.LocalTime(&now);
		DateTime local = DateTimeOffset.FromUnixTimeSeconds(now).LocalDateTime;
		Assert.Equal(local.Year - 1900, fields[5]);
		Assert.Equal(local.Month - 1, fields[4]);
		Assert.Equal(local.Day, fields[3]);
		Assert.Equal(local.Hour, fields[2]);
		Assert.Equal(local.Minute, fields[1]);
	}

	[Fact]
	public void ClockMovesOnAcrossSleep()
	{
		uint before = Module1.GetTime();
		Module1.SleepFor(30);
		uint after = Module1.GetTickTime();
		// Unsigned subtraction still gives the right gap if the counter wraps around.
		Assert.True(after - before >= 30, $"{before} then {after}");
	}

	[Fact]
	public void FormatAllocCopiesPlainTextAndRefusesOverOneMebibyte()
	{
		sbyte* text;
		// An empty va_list: the text has no conversions to read from it.
		long* arguments = stackalloc long[4];
		// Returns the length, 11, and allocates text, which is released with FreeMemory. The last
		// argument is the starting buffer size.
		Assert.Equal(11, Module1.FormatAlloc(&text, Ansi("hello world"), (sbyte*)arguments, 64));
		Assert.Equal("hello world", new string(text));
		Module1.FreeMemory(text);
		Assert.Equal(0, Module1.FormatAlloc(&text, Ansi("hello"), (sbyte*)arguments, 1048577));
		// A width past INT_MAX makes vsnprintf return -1 on every try, until the retry passes 1 MiB.
		Assert.Equal(0, Module1.FormatAlloc(&text, Ansi("%99999999999%"), (sbyte*)arguments, 1000000));
		// On failure the output pointer is set to null.
		Assert.True(text == null);
	}

	[Fact]
	public void CriticalSectionInitializesEntersAgainAndTerminates()
	{
		ATL.CComCriticalSection section;
		Assert.Equal(0, Module1.InitCriticalSection(&section));
		Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)&section);
		// A second entry from the same thread must not block. Each Enter is matched by a Leave
		// before the section is terminated.
		Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)&section);
		Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)&section);
		Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)&section);
		Assert.Equal(0, Module1.TermCriticalSection(&section));
	}

	[Fact]
	public void BstrCopiesKeepTheirBytes()
	{
		sbyte* bytes = stackalloc sbyte[3];
		bytes[0] = (sbyte)'a';
		bytes[2] = (sbyte)'b';
		// An odd byte length of 3 is kept as a byte count, not a character count.
		char* bstr = Module1.SysAllocStringByteLen(bytes, 3);
		ATL.CComBSTR holder;
		*(char**)&holder = bstr;
		Assert.False(Module1.BstrIsEmpty(&holder));
		char* copy = Module1.CopyBstr(&holder);
		Assert.True(copy != bstr);
		Assert.Equal(3u, Module1.SysStringByteLen(copy));
		Assert.Equal((sbyte)'b', ((sbyte*)copy)[2]);
		*(char**)&holder = null;
		Assert.True(Module1.BstrIsEmpty(&holder));
		// A null BSTR counts as empty and copies to null.
		Assert.True(Module1.CopyBstr(&holder) == null);
	}

	[Fact]
	public void VariantCopyGivesABstrItsOwnString()
	{
		sbyte* bytes = Ansi("text");
		ATL.CComVariant source = default(ATL.CComVariant), destination = default(ATL.CComVariant);
		*(ushort*)&source = 8;
		((char**)&source)[1] = Module1.SysAllocStringByteLen(bytes, 4);
		Assert.Equal(0, Module1.CopyVariant(&destination, (tagVARIANT*)&source));
		Assert.Equal(8, *(ushort*)&destination);
		char* copied = ((char**)&destination)[1];
		// The copy owns a separate BSTR with the same bytes.
		Assert.True(copied != ((char**)&source)[1]);
		Assert.Equal("text", new string((sbyte*)copied, 0, (int)Module1.SysStringByteLen(copied)));
	}

	[Fact]
	public void LibraryGivesItsProcedures()
	{
		void* library;
		fixed (char* name = "libc.so.6")
		{
			library = Module1.LoadLibraryW(name);
		}
		Assert.True(library != null);
		void* strlen = Module1.GetProcedure(library, Ansi("strlen"));
		Assert.Equal(5u, Marshal.GetDelegateForFunctionPointer<StrLen>((IntPtr)strlen)("hello").ToUInt32());
		Assert.True(Module1.GetProcedure(library, Ansi("no_such_procedure")) == null);
		// 127 is the Win32 code for a procedure not found.
		Assert.Equal(127u, Module1.GetLastError());
		Module1.FreeModule(library);
	}

	[Fact]
	public void SetHexReplacesTheBaseAndKeepsOtherFlags()
	{
		std.ios_base stream = default(std.ios_base);
		int* flags = (int*)((byte*)&stream + 24);
		// dec (0x200) and boolalpha (0x4000)
		*flags = 0x4200;
		Module1.SetHex(&stream);
		// The base bits are replaced, dec 0x200 giving way to hex 0x800, while boolalpha stays:
		// 0x4200 becomes 0x4800.
		Assert.Equal(0x4800, *flags);
	}
}
