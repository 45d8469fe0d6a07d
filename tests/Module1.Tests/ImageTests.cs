/*
 * Tests the module's GDI+ image code: loading an image from bytes into a held bitmap, listing the
 * encoders, copying codec records into the module's codec vector, and comparing GUIDs. GDI+ is
 * started once, in the static constructor, before any test calls into it. The PNG bytes for the
 * loading tests come from a blank bitmap saved with the encoder whose MIME type is image/png,
 * found by stepping through the 104-byte encoder records.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ImageTests
{
	// GdiplusStartupInput: the version, then no debug callback, background thread or codec flags.
	[StructLayout(LayoutKind.Sequential)]
	private struct GdiplusStartupInput
	{
		internal uint GdiplusVersion;
		internal IntPtr DebugEventCallback;
		internal int SuppressBackgroundThread;
		internal int SuppressExternalCodecs;
	}

	[DllImport("gdiplus.dll")]
	private static extern int GdiplusStartup(out IntPtr token, ref GdiplusStartupInput input, IntPtr output);

	// The program that uses the module starts GDI+, as on Windows.
	static ImageTests()
	{
		GdiplusStartupInput input = new GdiplusStartupInput { GdiplusVersion = 1 };
		// The token is dropped, so GDI+ stays started for the rest of the process.
		GdiplusStartup(out IntPtr token, ref input, IntPtr.Zero);
	}

	// The encoders' 104-byte ImageCodecInfo records: the CLSID at 0, the codec name, format
	// description, filename extension and MIME type pointers at 32, 48, 56 and 64.
	private static byte* Encoders(out int count)
	{
		uint number, size;
		// The size call returns the encoder count and the byte size of a single buffer that holds
		// all the records and the strings they point to; GetEncoders then fills that buffer.
		Assert.Equal(Gdiplus.Status.Ok, Module1.GetEncodersSize(&number, &size));
		byte* encoders = (byte*)Marshal.AllocHGlobal((int)size);
		Assert.Equal(Gdiplus.Status.Ok, Module1.GetEncoders(number, size, (Gdiplus.ImageCodecInfo*)encoders));
		count = (int)number;
		return encoders;
	}

	private static string MimeType(byte* encoder)
	{
		return new string(*(char**)(encoder + 64));
	}

	private static byte[] Png(int width, int height)
	{
		byte* encoders = Encoders(out int count);
		int png = 0;
		while (MimeType(encoders + 104 * png) != "image/png")
		{
			png++;
		}
		Gdiplus.GpBitmap* bitmap;
		// 0x26200A is PixelFormat32bppARGB.
		Module1.GdipCreateBitmapFromScan0(width, height, 0, 0x26200A, null, &bitmap);
		string path = Path.GetTempFileName();
		fixed (char* file = path)
		{
			Assert.Equal(Gdiplus.Status.Ok, Module1.GdipSaveImageToFile((Gdiplus.GpImage*)bitmap, file, (_GUID*)(encoders + 104 * png), null));
		}
		Module1.GdipDisposeImage((Gdiplus.GpImage*)bitmap);
		byte[] bytes = File.ReadAllBytes(path);
		File.Delete(path);
		return bytes;
	}

	private static bool Load(Billfish.CBFImage* image, byte[] bytes)
	{
		// Pinning keeps the managed bytes in place while the module reads them.
		fixed (byte* data = bytes)
		{
			return Module1.LoadFromMemory(image, data, (uint)bytes.Length);
		}
	}

	// The image holds its bitmap at 8, the bitmap its native image at 8.
	private static Gdiplus.GpImage* HeldImage(Billfish.CBFImage* image)
	{
		byte* bitmap = *(byte**)((byte*)image + 8);
		return (bitmap == null) ? null : *(Gdiplus.GpImage**)(bitmap + 8);
	}

	[Fact]
	public void LoadFromMemoryKeepsTheDecodedBitmap()
	{
		Billfish.CBFImage image = default(Billfish.CBFImage);
		Assert.True(Load(&image, Png(7, 5)));
		uint width, height;
		Module1.GdipGetImageWidth(HeldImage(&image), &width);
		Module1.GdipGetImageHeight(HeldImage(&image), &height);
		Assert.Equal(7u, width);
		Assert.Equal(5u, height);
		// A second load replaces the held bitmap, so the width now reads 3.
		Assert.True(Load(&image, Png(3, 2)));
		Module1.GdipGetImageWidth(HeldImage(&image), &width);
		Assert.Equal(3u, width);
		// The test frees the last held bitmap itself, reading it from offset 8 of the image.
		Module1.DeleteBitmap(*(Gdiplus.Bitmap**)((byte*)&image + 8));
	}

	[Fact]
	public void BytesThatAreNoImageDoNotLoad()
	{
		Billfish.CBFImage image = default(Billfish.CBFImage);
		Assert.False(Load(&image, new byte[0]));
		Assert.False(Load(&image, new byte[] { (byte)'t', (byte)'e', (byte)'x', (byte)'t' }));
		// Failed loads leave the bitmap pointer null.
		Assert.True(*(void**)((byte*)&image + 8) == null);
	}

	[Fact]
	public void EncodersIncludePng()
	{
		byte* encoders = Encoders(out int count);
		bool png = false;
		for (int i = 0; i < count; i++)
		{
			png |= MimeType(encoders + 104 * i) == "image/png";
		}
		Assert.True(png);
		Marshal.FreeHGlobal((IntPtr)encoders);
	}

	[Fact]
	public void CodecVectorKeepsOwnCopiesOfEveryRecord()
	{
		byte* encoders = Encoders(out int count);
		// The vector is three pointers, zeroed before use. The first two bound the stored records,
		// as the count check below shows.
		tag_Codec** vector = stackalloc tag_Codec*[3];
		vector[0] = vector[1] = vector[2] = null;
		tag_Codec* record = stackalloc tag_Codec[1];
		int[] strings = { 32, 48, 56, 64 };
		for (int i = 0; i < count; i++)
		{
			byte* encoder = encoders + 104 * i;
			// The 16-byte CLSID comes first, then four 32-byte wstrings starting at offset 16,
			// which puts the MIME type at 16 + 32 * 3 = 112.
			Buffer.MemoryCopy(encoder, record, 16, 16);
			for (int s = 0; s < 4; s++)
			{
				*(std.cl*)((byte*)record + 16 + 32 * s) = NativeStrings.Wide(new string(*(char**)(encoder + strings[s])));
			}
			Module1.PushCodec((std.codec_vector*)vector, record);
			// The local record is destroyed right after the push, so the later checks pass only if
			// PushCodec stored its own copies of the strings.
			Module1.DestroyCodec(null, record);
		}
		Assert.Equal(count, (int)(vector[1] - vector[0]));
		for (int i = 0; i < count; i++)
		{
			tag_Codec* codec = Module1.CodecAt((std.codec_vector*)vector, (ulong)i);
			Assert.True(Module1.IsEqualGuid((_GUID*)codec, (_GUID*)(encoders + 104 * i)));
			Assert.True(Module1.WideStringEquals((std.cl*)((byte*)codec + 112), *(char**)(encoders + 104 * i + 64)));
		}
		Module1.DestroyCodecVector((std.codec_vector*)vector);
		// After DestroyCodecVector all three pointers are null.
		Assert.True(vector[0] == null && vector[1] == null && vector[2] == null);
		Marshal.FreeHGlobal((IntPtr)encoders);
	}

	[Fact]
	public void GuidsCompareByAllSixteenBytes()
	{
		Guid one = Guid.NewGuid();
		Guid same = one;
		byte[] bytes = one.ToByteArray();
		// Flipping one bit in the last byte must make the GUIDs unequal, which shows the
		// comparison reaches byte 15.
		bytes[15] ^= 1;
		Guid other = new Guid(bytes);
		Assert.True(Module1.IsEqualGuid((_GUID*)&one, (_GUID*)&same));
		Assert.False(Module1.IsEqualGuid((_GUID*)&one, (_GUID*)&other));
	}
}
