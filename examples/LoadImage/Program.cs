// The library's example: loads a picture with CBFImage's LoadFromMemory and prints the size of the
// bitmap the image holds.
using System;
using System.IO;
using System.Runtime.InteropServices;

internal static class Program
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

	private unsafe static int Main(string[] args)
	{
		if (args.Length != 1)
		{
			Console.Error.WriteLine("usage: mono LoadImage.exe picture");
			return 2;
		}
		// The program that uses the module starts GDI+, as on Windows.
		GdiplusStartupInput input = new GdiplusStartupInput { GdiplusVersion = 1 };
		GdiplusStartup(out IntPtr token, ref input, IntPtr.Zero);
		byte[] bytes = File.ReadAllBytes(args[0]);
		Billfish.CBFImage image = default(Billfish.CBFImage);
		bool loaded;
		fixed (byte* data = bytes)
		{
			loaded = Module1.LoadFromMemory(&image, data, (uint)bytes.Length);
		}
		if (!loaded)
		{
			Console.WriteLine(args[0] + " did not load");
			return 1;
		}
		// The image holds its bitmap at 8, and the bitmap its native image at 8.
		Gdiplus.GpImage* native = *(Gdiplus.GpImage**)(*(byte**)((byte*)&image + 8) + 8);
		uint width;
		uint height;
		Module1.GdipGetImageWidth(native, &width);
		Module1.GdipGetImageHeight(native, &height);
		Console.WriteLine($"{args[0]}: {width} x {height}");
		return 0;
	}
}
