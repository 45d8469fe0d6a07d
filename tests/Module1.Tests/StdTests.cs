/*
 * Exercises Module1's native string, vector, deque, allocator and array-destructor routines by
 * building their memory layouts by hand and reading fixed offsets through raw pointers. Narrow and
 * wide strings come from NativeStrings and are checked with StringEquals against ANSI buffers made
 * by Win32StandInTests.Ansi. Most tests end by handing what they built to the matching release
 * call. The static destroyed list is the only state shared between tests, and only the
 * array-destructor test clears and reads it.
 */
using System;
using System.Collections.Generic;
using Xunit;

public unsafe class StdTests
{
	/// <summary>
	/// Static so that Destroy, passed as a bare function pointer, can record each element it sees,
	/// in call order.
	/// </summary>
	private static readonly List<long> destroyed = new List<long>();

	/// <summary>
	/// Treats each element as a long and records its value, so the call order can be checked.
	/// </summary>
	private static void Destroy(void* element)
	{
		destroyed.Add(*(long*)element);
	}

	/// <summary>
	/// Reads the 64-bit word at byte 24 of a narrow string, which these tests check as its
	/// capacity.
	/// </summary>
	private static ulong Capacity(void* text)
	{
		return *(ulong*)((byte*)text + 24);
	}

	[Fact]
	public void AssignStringMovesAndEmptiesTheSource()
	{
		std.ck source = NativeStrings.Narrow("a text too long for the buffer");
		std.ck target = NativeStrings.Narrow("short");
		long block = *(long*)&source;
		Module1.AssignString(&target, &source);
		Assert.Equal(block, *(long*)&target);
		Assert.True(Module1.StringEquals(&target, Win32StandInTests.Ansi("a text too long for the buffer")));
		Assert.True(Module1.StringEquals(&source, Win32StandInTests.Ansi("")));
		// After the move, the source is an empty string back at the inline capacity of 15.
		Assert.Equal(15ul, Capacity(&source));
		// Assigning a string to itself must leave its text intact.
		Module1.AssignString(&target, &target);
		Assert.True(Module1.StringEquals(&target, Win32StandInTests.Ansi("a text too long for the buffer")));
		Module1.TidyString(&target);
	}

	[Fact]
	public void AppendCharMovesToTheHeapPastFifteenChars()
	{
		// Fifteen characters fill the inline capacity exactly, so the next append has to grow it.
		std.ck text = NativeStrings.Narrow("0123456789abcde");
		Assert.Equal(15ul, Capacity(&text));
		Module1.AppendChar(&text, (sbyte)'f');
		Module1.AppendChar(&text, (sbyte)'g');
		// 22 matches 15 + 15/2 and is the exact capacity expected after the first growth.
		Assert.Equal(22ul, Capacity(&text));
		Assert.True(Module1.StringEquals(&text, Win32StandInTests.Ansi("0123456789abcdefg")));
		Module1.TidyString(&text);
	}

	[Fact]
	public void StringsCompareByLengthAndChars()
	{
		std.ck text = NativeStrings.Narrow("abc");
		std.ck same = NativeStrings.Narrow("abc");
		std.ck shorter = NativeStrings.Narrow("ab");
		std.ck other = NativeStrings.Narrow("abd");
		Assert.True(Module1.StringEquals(&text, Win32StandInTests.Ansi("abc")));
		Assert.False(Module1.StringEquals(&text, Win32StandInTests.Ansi("ab")));
		Assert.False(Module1.StringEquals(&text, Win32StandInTests.Ansi("abd")));
		Assert.True(Module1.StringEquals(&text, &same));
		Assert.False(Module1.StringEquals(&text, &shorter));
		Assert.False(Module1.StringEquals(&text, &other));
		std.cl wide = NativeStrings.Wide("a wide text on the heap");
		// Pins the managed strings so their characters can be passed as char pointers.
		fixed (char* sameText = "a wide text on the heap", shorterText = "a wide text", otherText = "a wide text on the hea!")
		{
			Assert.True(Module1.WideStringEquals(&wide, sameText));
			Assert.False(Module1.WideStringEquals(&wide, shorterText));
			Assert.False(Module1.WideStringEquals(&wide, otherText));
		}
		Module1.TidyWideString(&wide);
	}

	[Fact]
	public void MovedStringsAreDestroyedWithTheirVector()
	{
		std.ck* source = stackalloc std.ck[2];
		source[0] = NativeStrings.Narrow("first, long enough for the heap");
		source[1] = NativeStrings.Narrow("second");
		// Three pointers: start, then start + 2 twice. This marks both the used end and the
		// storage end as two elements past the start.
		std.ck** vector = stackalloc std.ck*[3];
		vector[0] = Module1.AllocateStrings(null, 2);
		vector[1] = vector[2] = vector[0] + 2;
		Module1.UninitializedMoveStrings((std.string_vector*)vector, source, source + 2, vector[0]);
		Assert.True(Module1.StringEquals(Module1.StringAt((std.string_vector*)vector, 0), Win32StandInTests.Ansi("first, long enough for the heap")));
		Assert.True(Module1.StringEquals(Module1.StringAt((std.string_vector*)vector, 1), Win32StandInTests.Ansi("second")));
		Assert.True(Module1.StringEquals(&source[0], Win32StandInTests.Ansi("")));
		Module1.DestroyStringVector((std.string_vector*)vector);
		// Destroying the vector also resets all three pointers to null.
		Assert.True(vector[0] == null && vector[1] == null && vector[2] == null);
	}

	[Fact]
	public void QueuedNodesKeepTheirOrderAcrossMapGrowth()
	{
		std.node_deque deque = default(std.node_deque);
		// Views the zeroed deque as five 64-bit words: [1] map, [2] map size, [3] first offset,
		// [4] count.
		ulong* fields = (ulong*)&deque;
		long* node = stackalloc long[3];
		for (long i = 0; i < 20; i++)
		{
			node[0] = i;
			// Both push calls must append at the back, because the check below expects the order 0
			// to 19.
			if (i % 2 == 0)
			{
				Module1.PushBackNode(&deque, (GaldariaBased.CDataBuffer2.DataNode*)node);
			}
			else
			{
				Module1.PushNode(&deque, (GaldariaBased.CDataBuffer2.DataNode*)node);
			}
		}
		Assert.Equal(20ul, fields[4]);
		// Holding 20 nodes has grown the map to 32 entries. Because 32 is a power of two, masking
		// with size - 1 wraps an index.
		Assert.Equal(32ul, fields[2]);
		Assert.Equal(0L, *(long*)Module1.FrontNode((std.iq*)&deque));
		long** map = (long**)fields[1];
		for (ulong i = 0; i < 20; i++)
		{
			// Reads node i from the map slot at (offset + i) & 31, so the order must hold even
			// when the slots wrap.
			Assert.Equal((long)i, *map[(fields[3] + i) & (fields[2] - 1)]);
		}
		Module1.DestroyNodeProxy(&deque);
		// Destroying the deque zeroes all five words.
		Assert.Equal(new ulong[5], new[] { fields[0], fields[1], fields[2], fields[3], fields[4] });
	}

	[Fact]
	public void BigBlocksAreAlignedAndOversizedCountsThrow()
	{
		// A 5000-byte request comes back 32-aligned, and the word just before it holds the raw
		// address, between 8 and 39 bytes lower.
		byte* big = (byte*)Module1.AllocateBlock(5000);
		Assert.Equal(0ul, (ulong)big % 32);
		ulong raw = *(ulong*)(big - 8);
		Assert.InRange((ulong)big - raw, 8ul, 39ul);
		Module1.DeallocateBlock(big, 5000);
		void* small = Module1.AllocateBlock(100);
		Assert.True(small != null);
		Module1.DeallocateBlock(small, 100);
		// A zero-byte request gives null.
		Assert.True(Module1.AllocateBlock(0) == null);
		// A count past ulong.MaxValue / 24 would overflow the byte size of 24-byte nodes, so the
		// call throws with this message.
		Assert.Equal("bad array new length", Assert.Throws<OutOfMemoryException>(() => Module1.AllocateNodes(null, ulong.MaxValue / 24 + 1)).Message);
		Assert.Throws<OutOfMemoryException>(() => Module1.AllocateBlock(ulong.MaxValue - 10));
	}

	[Fact]
	public void ArrayElementsAreDestroyedLastFirst()
	{
		destroyed.Clear();
		long* elements = stackalloc long[] { 1, 2, 3 };
		// Element size 8 and count 3; Destroy runs from the last element to the first.
		Module1.__ehvec_dtor(elements, 8, 3, &Destroy);
		Assert.Equal(new long[] { 3, 2, 1 }, destroyed);
	}
}
