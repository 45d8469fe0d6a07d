/*
 * Checks the module's small pure helpers against fixed inputs: packing and splitting words and
 * bytes, code conversions, color packing, and max and min that return pointers.
 */
using System;
using Xunit;

public unsafe class HelperTests
{
	[Fact]
	public void WordsAndBytesPackAndSplit()
	{
		// MakeWord takes the low byte first, so (0x34, 0x12) gives 0x1234; MakeLong likewise takes
		// the low word first.
		Assert.Equal(0x1234, Module1.MakeWord(0x34, 0x12));
		Assert.Equal(0x12345678u, Module1.MakeLong(0x5678, 0x1234));
		Assert.Equal(0x1234, Module1.HiWord(0x12345678));
		Assert.Equal(0x5678, Module1.LoWord(0x12345678));
		Assert.Equal(0x12, Module1.HiByte(0x1234));
		Assert.Equal(0x34, Module1.LoByte(0x1234));
	}

	[Fact]
	public void CodesConvert()
	{
		Assert.Equal(0, Module1.HexDigitValue((sbyte)'0'));
		Assert.Equal(9, Module1.HexDigitValue((sbyte)'9'));
		Assert.Equal(12, Module1.HexDigitValue((sbyte)'c'));
		// Only '0' to '9' and lowercase 'a' to 'f' map to digit values here; 'C' and 'g' both give
		// 255.
		Assert.Equal(255, Module1.HexDigitValue((sbyte)'C'));
		Assert.Equal(255, Module1.HexDigitValue((sbyte)'g'));
		Assert.Equal(6, Module1.ConvertMode(0));
		Assert.Equal(0, Module1.ConvertMode(3));
		Assert.Equal(18, Module1.ConvertMode(5));
		Assert.Equal(8, Module1.ConvertMode(11));
		Assert.Equal(0, Module1.HRESULT_FROM_WIN32(0));
		// A Win32 code becomes 0x80070000 | code, so 5 gives 0x80070005; 0 stays 0, and a value
		// that already carries the failure bit passes through unchanged.
		Assert.Equal(unchecked((int)0x80070005), Module1.HRESULT_FROM_WIN32(5));
		Assert.Equal(unchecked((int)0x80004005), Module1.HRESULT_FROM_WIN32(0x80004005));
		int eof = -1, letter = 65;
		Assert.Equal(0, Module1.NotEof(&eof));
		Assert.Equal(65, Module1.NotEof(&letter));
		Assert.Equal(Math.PI, Module1.DegreesToRadians(180), 12);
	}

	[Fact]
	public void ColorsPackAndSplit()
	{
		Assert.Equal(0x80102030u, Module1.MakeArgb(0x80, 0x10, 0x20, 0x30));
		Gdiplus.Color color;
		Module1.ConstructColor(&color, 1, 2, 3);
		Assert.Equal(0xFF010203u, Module1.GetValue(&color));
		Assert.Equal(2, Module1.GetGreen(&color));
		Assert.Equal(3, Module1.GetBlue(&color));
		Module1.ConstructColor(&color, 0x11223344u);
		Assert.Equal(0x33, Module1.GetGreen(&color));
		Assert.Equal(0x44, Module1.GetBlue(&color));
		// Each 5- or 6-bit channel is shifted to the top of its byte (red 0x1F << 3 = 0xF8, green
		// 0x3F << 2 = 0xFC). Red ends up in the low byte and blue in the third.
		Assert.Equal(0x00F8FCF8, Module1.Rgb565ToColor(null, 0xFFFF));
		Assert.Equal(0x000000F8, Module1.Rgb565ToColor(null, 0xF800));
		Assert.Equal(0x0000FC00, Module1.Rgb565ToColor(null, 0x07E0));
		Assert.Equal(0x00F80000, Module1.Rgb565ToColor(null, 0x001F));
	}

	[Fact]
	public void MaxAndMinKeepTheLeftOnATie()
	{
		ulong a = 5, b = 5, c = 7;
		// On equal values both MaxOf and MinOf return the left pointer.
		Assert.True(Module1.MaxOf(&a, &b) == &a);
		Assert.True(Module1.MinOf(&a, &b) == &a);
		Assert.True(Module1.MaxOf(&a, &c) == &c);
		Assert.True(Module1.MinOf(&c, &a) == &a);
	}
}
