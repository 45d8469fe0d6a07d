using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

// The module's compiled standard-library code: big-block allocation, strings, vectors and the deque
// of data nodes, in MSVC x64 layouts.
internal partial class Module1
{
	/// <summary>
	/// Takes 39 bytes more than asked, returns the first 32-byte boundary at least 8 bytes in and
	/// keeps the raw pointer in the 8 bytes before it, where DeallocateBlock finds it.
	/// </summary>
	internal unsafe static void* AllocateAlignedBlock(ulong _Bytes)
	{
		ulong size = _Bytes + 39;
		if (size <= _Bytes)
		{
			ThrowBadArrayNewLength();
		}
		ulong raw = (ulong)@new(size);
		void* block = (void*)((raw + 39) & ~31UL);
		*((ulong*)block - 1) = raw;
		return block;
	}

	internal static void ThrowBadArrayNewLength()
	{
		throw new OutOfMemoryException("bad array new length");
	}

	/// <summary>
	/// Frees a block from AllocateBlock or any Allocate* helper, split at the same 4096 bytes.
	/// </summary>
	internal unsafe static void DeallocateBlock(void* _Ptr, ulong _Bytes)
	{
		if (_Bytes >= 4096)
		{
			_Ptr = *((void**)_Ptr - 1);
			_Bytes += 39;
		}
		delete(_Ptr, _Bytes);
	}

	// A string's chars: in its buffer while the capacity is under 16, else behind its pointer.
	internal unsafe static sbyte* StringData(std.ck* self)
	{
		return (*(ulong*)((byte*)self + 24) > 15) ? *(sbyte**)self : (sbyte*)self;
	}

	// A wstring's buffer holds 8 wide chars, so it moves to the heap from capacity 8.
	internal unsafe static char* WideStringData(std.cl* self)
	{
		return (*(ulong*)((byte*)self + 24) > 7) ? *(char**)self : (char*)self;
	}

	// Size 0, the buffer's capacity and a zero first char (two bytes, so for either width).
	internal unsafe static void SetEmptyString(void* self, ulong capacity)
	{
		*(ushort*)self = 0;
		*(ulong*)((byte*)self + 16) = 0;
		*(ulong*)((byte*)self + 24) = capacity;
	}

	internal unsafe static void TidyString(std.ck* self)
	{
		ulong capacity = *(ulong*)((byte*)self + 24);
		if (capacity > 15)
		{
			DeallocateBlock(*(void**)self, capacity + 1);
		}
		SetEmptyString(self, 15);
	}

	internal unsafe static void TidyWideString(std.cl* self)
	{
		ulong capacity = *(ulong*)((byte*)self + 24);
		if (capacity > 7)
		{
			DeallocateBlock(*(void**)self, (capacity + 1) * 2);
		}
		SetEmptyString(self, 7);
	}

	// The right string is left empty, not freed: its heap buffer now belongs to self.
	internal unsafe static void TakeStringContents(std.ck* self, std.ck* _Right)
	{
		memmove(self, _Right, 32);
		SetEmptyString(_Right, 15);
	}

	internal unsafe static void TakeWideStringContents(std.cl* self, std.cl* _Right)
	{
		memmove(self, _Right, 32);
		SetEmptyString(_Right, 7);
	}

	internal unsafe static void PushBackChar(std.ck* self, sbyte _Ch)
	{
		ulong size = *(ulong*)((byte*)self + 16);
		ulong capacity = *(ulong*)((byte*)self + 24);
		if (size == capacity)
		{
			// Half as much again, which from the buffer's 15 is always more than the one char
			// needed.
			ulong newCapacity = capacity + capacity / 2;
			sbyte* block = AllocateChars((std.cz*)self, newCapacity + 1);
			memmove(block, StringData(self), size);
			if (capacity > 15)
			{
				DeallocateBlock(*(void**)self, capacity + 1);
			}
			*(sbyte**)self = block;
			*(ulong*)((byte*)self + 24) = newCapacity;
		}
		sbyte* data = StringData(self);
		data[size] = _Ch;
		data[size + 1] = 0;
		*(ulong*)((byte*)self + 16) = size + 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringContentEquals(std.ck* _Left, sbyte* _Right, ulong _Right_size)
	{
		if (*(ulong*)((byte*)_Left + 16) != _Right_size)
		{
			return false;
		}
		sbyte* left = StringData(_Left);
		for (ulong i = 0; i < _Right_size; i++)
		{
			if (left[i] != _Right[i])
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringContentEquals(std.ck* _Left, sbyte* _Right)
	{
		ulong length = 0;
		while (_Right[length] != 0)
		{
			length++;
		}
		return StringContentEquals(_Left, _Right, length);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringContentEquals(std.ck* _Left, std.ck* _Right)
	{
		return StringContentEquals(_Left, StringData(_Right), *(ulong*)((byte*)_Right + 16));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideStringContentEquals(std.cl* _Left, char* _Right)
	{
		ulong length = 0;
		while (_Right[length] != '\0')
		{
			length++;
		}
		return WideTraitsEqual(WideStringData(_Left), *(ulong*)((byte*)_Left + 16), _Right, length);
	}

	internal unsafe static int CompareWideChars(char* _First1, char* _First2, ulong _Count)
	{
		for (ulong i = 0; i < _Count; i++)
		{
			if (_First1[i] != _First2[i])
			{
				return (_First1[i] < _First2[i]) ? -1 : 1;
			}
		}
		return 0;
	}

	internal unsafe static void TidyStringVector(std.string_vector* self)
	{
		for (std.ck* element = *(std.ck**)self; element != *((std.ck**)self + 1); element++)
		{
			TidyString(element);
		}
		ReleaseVector(self);
	}

	internal unsafe static void TidyWideStringVector(std.gt* self)
	{
		for (std.cl* element = *(std.cl**)self; element != *((std.cl**)self + 1); element++)
		{
			TidyWideString(element);
		}
		ReleaseVector(self);
	}

	// Frees a vector's array (first, last, end; its bytes are end - first) and leaves it empty.
	internal unsafe static void ReleaseVector(void* self)
	{
		byte** vector = (byte**)self;
		if (vector[0] != null)
		{
			DeallocateBlock(vector[0], (ulong)(vector[2] - vector[0]));
		}
		vector[0] = null;
		vector[1] = null;
		vector[2] = null;
	}

	internal unsafe static std.ck* MoveStrings(std.ck* _First, std.ck* _Last, std.ck* _Dest, std.iv* allocator)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			TakeStringContents(_Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static std.cl* MoveWideStrings(std.cl* _First, std.cl* _Last, std.cl* _Dest, std.iu* allocator)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			TakeWideStringContents(_Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static GaldariaBased.CDataBuffer2.DataNode** MoveNodePointers(GaldariaBased.CDataBuffer2.DataNode** _First, GaldariaBased.CDataBuffer2.DataNode** _Last, GaldariaBased.CDataBuffer2.DataNode** _Dest)
	{
		ulong bytes = (ulong)((byte*)_Last - (byte*)_First);
		memmove(_Dest, _First, bytes);
		return (GaldariaBased.CDataBuffer2.DataNode**)((byte*)_Dest + bytes);
	}

	/// <summary>
	/// The deque is the proxy, the map, the map size, the offset and the size, with one node per
	/// block, so the node at the back sits in block (offset + size) modulo the map size.
	/// </summary>
	internal unsafe static void EmplaceBackNode(std.node_deque* self, GaldariaBased.CDataBuffer2.DataNode* _Val)
	{
		ulong* deque = (ulong*)self;
		if (deque[2] <= deque[4] + 1)
		{
			GrowNodeMap(self);
		}
		GaldariaBased.CDataBuffer2.DataNode** map = (GaldariaBased.CDataBuffer2.DataNode**)deque[1];
		deque[3] &= deque[2] - 1;
		ulong block = (deque[3] + deque[4]) & (deque[2] - 1);
		if (map[block] == null)
		{
			map[block] = AllocateNodes((std.iz*)self, 1);
		}
		*map[block] = *_Val;
		deque[4]++;
	}

	internal unsafe static void DequePushBack(std.node_deque* self, GaldariaBased.CDataBuffer2.DataNode* _Val)
	{
		EmplaceBackNode(self, _Val);
	}

	/// <summary>
	/// Doubles the map, to eight slots at least. The blocks from the offset to the old end keep
	/// their slots; those that had wrapped to the front follow them, wrapping again past the new
	/// end.
	/// </summary>
	internal unsafe static void GrowNodeMap(std.node_deque* self)
	{
		ulong* deque = (ulong*)self;
		GaldariaBased.CDataBuffer2.DataNode** map = (GaldariaBased.CDataBuffer2.DataNode**)deque[1];
		ulong mapSize = deque[2];
		ulong newSize = (mapSize != 0) ? (mapSize * 2) : 1;
		while (newSize < 8)
		{
			newSize *= 2;
		}
		ulong added = newSize - mapSize;
		ulong first = deque[3];
		GaldariaBased.CDataBuffer2.DataNode** newMap = AllocateNodePointers((std.jh*)self, newSize);
		for (ulong i = 0; i < newSize; i++)
		{
			newMap[i] = null;
		}
		CopyNodePointers(map + first, map + mapSize, newMap + first);
		if (first <= added)
		{
			CopyNodePointers(map, map + first, newMap + mapSize);
		}
		else
		{
			CopyNodePointers(map, map + added, newMap + mapSize);
			CopyNodePointers(map + added, map + first, newMap);
		}
		DeallocateBlock(map, mapSize * 8);
		deque[1] = (ulong)newMap;
		deque[2] = newSize;
	}

	internal unsafe static void TidyNodeMap(std.node_deque* self)
	{
		ulong* deque = (ulong*)self;
		GaldariaBased.CDataBuffer2.DataNode** map = (GaldariaBased.CDataBuffer2.DataNode**)deque[1];
		for (ulong block = 0; block < deque[2]; block++)
		{
			if (map[block] != null)
			{
				DeallocateBlock(map[block], 24);
			}
		}
		DeallocateBlock(map, deque[2] * 8);
		deque[1] = 0;
		deque[2] = 0;
		deque[3] = 0;
		deque[4] = 0;
	}

	internal unsafe static GaldariaBased.CDataBuffer2.DataNode* DequeFront(std.jc* self)
	{
		ulong* deque = (ulong*)self;
		return ((GaldariaBased.CDataBuffer2.DataNode**)deque[1])[deque[3] & (deque[2] - 1)];
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
	{
		byte* element = (byte*)ptr + size * count;
		while (count-- != 0)
		{
			element -= size;
			destructor(element);
		}
	}

	internal unsafe static void ___CxxCallUnwindDelDtor(delegate*<void*, void> pDtor, void* pThis)
	{
		pDtor(pThis);
	}
}
