/*
 * Exercises the module's Win32-style helpers inside a Linux process: a critical-section auto lock
 * shared by two threads, directory search records, and launching processes with and without
 * suspension. Native records are laid out by hand as raw bytes, with wstrings placed at fixed
 * offsets through NativeStrings.Wide and results read back at fixed offsets, so each test depends
 * on those layouts. Open descriptors are counted through /proc/self/fd to see whether a search
 * handle gets closed.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Xunit;

public unsafe class BaseTests
{
	/// <summary>
	/// Each entry of /proc/self/fd is one open descriptor of this process, so the count rises by
	/// one while a search handle is open.
	/// </summary>
	private static int OpenFiles()
	{
		return Directory.GetFileSystemEntries("/proc/self/fd").Length;
	}

	// The command line at 0 and the working folder at 32, both wstrings.
	private static GaldariaBased.CGaldariaBasedProcess Process(string commandLine, string folder)
	{
		// The record starts zeroed, so every field other than the two strings, such as the handles
		// and the exit code, begins as 0 or null.
		GaldariaBased.CGaldariaBasedProcess process = default(GaldariaBased.CGaldariaBasedProcess);
		*(std.cl*)&process = NativeStrings.Wide(commandLine);
		*(std.cl*)((byte*)&process + 32) = NativeStrings.Wide(folder);
		return process;
	}

	[Fact]
	public void AutoLockKeepsASecondThreadOutUntilDestroyed()
	{
		ATL.CComCriticalSection section;
		Module1.InitCriticalSection(&section);
		GaldariaBased.CCriticalAutoLock held;
		Module1.ConstructAutoLock(&held, &section);
		var sectionAddress = (System.IntPtr)(&section);
		bool entered = false;
		var second = new Thread(() =>
		{
			GaldariaBased.CCriticalAutoLock other;
			Module1.ConstructAutoLock(&other, (void*)sectionAddress);
			entered = true;
			Module1.DestroyAutoLock(&other);
		});
		second.Start();
		// Join(200) returning false shows that the second thread is still blocked in
		// ConstructAutoLock while the first lock is held.
		Assert.False(second.Join(200));
		Assert.False(entered);
		Module1.DestroyAutoLock(&held);
		// Destroying the held lock releases the section, so the blocked thread must then enter and
		// finish within 5 seconds.
		Assert.True(second.Join(5000));
		Assert.True(entered);
		Module1.TermCriticalSection(&section);

		GaldariaBased.CCriticalAutoLock none;
		// A null section is accepted: the lock's first 8 bytes stay 0, and destroying it must not
		// fail.
		Module1.ConstructAutoLock(&none, null);
		Assert.Equal(0L, *(long*)&none);
		Module1.DestroyAutoLock(&none);
	}

	[Fact]
	public void DirectoryRecordsTellFoldersAndAreClosedWhenFreed()
	{
		string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(Path.Combine(folder, "sub"));
		File.WriteAllText(Path.Combine(folder, "file.txt"), "text");
		int open = OpenFiles();
		// A WIN32_FIND_DATAW (the name at 44), the search handle at 592, the searched path at 600.
		var record = (GaldariaBased.find_data*)Module1.@new(632);
		*(std.cl*)((byte*)record + 600) = NativeStrings.Wide(folder);
		void* search;
		fixed (char* pattern = folder + "/*")
		{
			search = Module1.FindFirstFileW(pattern, (_WIN32_FIND_DATAW*)record);
		}
		*(void**)((byte*)record + 592) = search;
		// FindFirstFileW opens exactly one descriptor for the search.
		Assert.Equal(open + 1, OpenFiles());
		var isDirectory = new Dictionary<string, bool>();
		do
		{
			isDirectory[new string((char*)((byte*)record + 44))] = Module1.IsDirectory(record);
		}
		while (Module1.FindNextFileW(search, (_WIN32_FIND_DATAW*)record) != 0);
		Assert.False(isDirectory["file.txt"]);
		Assert.True(isDirectory["sub"]);
		// FreeFindData must close the search handle stored at 592, which brings the descriptor
		// count back to its starting value.
		Module1.FreeFindData(record);
		Assert.Equal(open, OpenFiles());
		Directory.Delete(folder, true);
	}

	[Fact]
	public void LaunchAndWaitGivesTheExitCode()
	{
		var exits = Process("/bin/sh -c \"exit 3\"", "");
		Assert.True(Module1.LaunchAndWait(&exits, false));
		// The exit code lands at 88, so "exit 3" reads back as 3.
		Assert.Equal(3u, *(uint*)((byte*)&exits + 88));
		var inFolder = Process("/bin/sh -c \"[ $(pwd) = / ]\"", "/");
		Assert.True(Module1.LaunchAndWait(&inFolder, false));
		Assert.Equal(0u, *(uint*)((byte*)&inFolder + 88));
		// A command that names no program makes LaunchAndWait return false.
		var missing = Process("no-such-program-here", "");
		Assert.False(Module1.LaunchAndWait(&missing, false));
	}

	[Fact]
	public void SuspendedLaunchEndsOnceResumed()
	{
		var process = Process("/bin/sh -c \"exit 4\"", "");
		Assert.True(Module1.Launch(&process, true));
		void* child = *(void**)((byte*)&process + 64);
		// 258 is WAIT_TIMEOUT: the child was launched suspended and does not end while its thread,
		// whose handle is at 72, stays unresumed.
		Assert.Equal(258u, Module1.WaitForSingleObject(child, 200));
		Module1.ResumeThread(*(void**)((byte*)&process + 72));
		// uint.MaxValue waits without limit, and 0 means the child exited once its thread was
		// resumed.
		Assert.Equal(0u, Module1.WaitForSingleObject(child, uint.MaxValue));
		uint exitCode;
		Module1.GetExitCodeProcess(child, &exitCode);
		Assert.Equal(4u, exitCode);
		Module1.CloseHandle(child);
		Module1.CloseHandle(*(void**)((byte*)&process + 72));
	}
}
