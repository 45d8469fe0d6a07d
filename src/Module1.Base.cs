using System.Runtime.InteropServices;

// The base library's OS helpers: the auto lock, directory records, process launch, trace category.
internal partial class Module1
{
	internal unsafe static void EnterCritical(void* pCritical)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)pCritical);
	}

	internal unsafe static void LeaveCritical(ulong critical)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)critical);
	}

	/// <summary>
	/// The directory record's destructor: closes the search handle at 592 unless it is
	/// INVALID_HANDLE_VALUE and frees the searched path at 600.
	/// </summary>
	internal unsafe static void CloseFindData(GaldariaBased.find_data* self)
	{
		void* handle = *(void**)((byte*)self + 592);
		if (handle != (void*)(-1))
		{
			FindClose(handle);
		}
		TidyWideString((std.cl*)((byte*)self + 600));
	}

	/// <summary>
	/// Starts the command line at 0 in the working folder at 32 (when set). The process
	/// information lands at 64 in its own layout; with bWait the exit code lands at 88.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StartProcess(GaldariaBased.CGaldariaBasedProcess* self, [MarshalAs(UnmanagedType.U1)] bool bSuspend, [MarshalAs(UnmanagedType.U1)] bool bWait)
	{
		byte* process = (byte*)self;
		_STARTUPINFOW startupInfo = default(_STARTUPINFOW);
		*(uint*)(&startupInfo) = (uint)sizeof(_STARTUPINFOW);
		char* folder = (*(ulong*)(process + 48) != 0) ? WideStringData((std.cl*)(process + 32)) : null;
		// 4 is CREATE_SUSPENDED.
		if (CreateProcessW(null, WideStringData((std.cl*)process), null, null, 0, bSuspend ? 4u : 0u, null, folder, &startupInfo, (_PROCESS_INFORMATION*)(process + 64)) == 0)
		{
			return false;
		}
		if (bWait)
		{
			WaitForSingleObject(*(void**)(process + 64), uint.MaxValue);
			GetExitCodeProcess(*(void**)(process + 64), (uint*)(process + 88));
		}
		return true;
	}

	// The trace category's constructors keep nothing, so it frees nothing.
	internal unsafe static void DestroyTraceCategory(ATL.qc* self)
	{
	}
}
