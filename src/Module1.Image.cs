using System;
using System.Runtime.InteropServices;

// Image loading through GDI+ and the list of codec records.
internal partial class Module1
{
	/// <summary>
	/// GDI+'s Bitmap(IStream*, BOOL) constructor on the 24-byte block: the native bitmap and the
	/// status are kept after the vtable slot, at 8 and 16, as an Image keeps them.
	/// </summary>
	internal unsafe static Gdiplus.Bitmap* ConstructBitmap(Gdiplus.Bitmap* self, IStream* stream, int useIcm)
	{
		Gdiplus.GpBitmap* bitmap = null;
		Gdiplus.Status status = (useIcm != 0) ? GdipCreateBitmapFromStreamICM(stream, &bitmap) : GdipCreateBitmapFromStream(stream, &bitmap);
		*(Gdiplus.GpBitmap**)((byte*)self + 8) = bitmap;
		*(Gdiplus.Status*)((byte*)self + 16) = status;
		return self;
	}

	internal unsafe static Gdiplus.Bitmap* BitmapFromMemory(Billfish.CBFImage* self, void* lpData, uint iLength)
	{
		void* block = GlobalAlloc(0u, iLength);
		if (block == null)
		{
			return null;
		}
		memmove(block, lpData, iLength);
		IStream* stream = null;
		// Made to free the block on its release, so the block goes with the stream.
		if (CreateStreamOnHGlobal(block, 1, &stream) < 0)
		{
			GlobalFree(block);
			return null;
		}
		Gdiplus.Bitmap* bitmap = BitmapFromStream(stream, 0);
		Marshal.Release((IntPtr)stream);
		return bitmap;
	}

	/// <summary>
	/// The image keeps the bitmap at 8. A bitmap that did not load is freed and the held one
	/// stays.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LoadFromBitmap(Billfish.CBFImage* self, Gdiplus.Bitmap* lpImage)
	{
		if (lpImage == null)
		{
			return false;
		}
		if (*(Gdiplus.Status*)((byte*)lpImage + 16) != Gdiplus.Status.Ok)
		{
			DeleteBitmap(lpImage);
			return false;
		}
		Gdiplus.Bitmap** held = (Gdiplus.Bitmap**)((byte*)self + 8);
		if (*held != null)
		{
			DeleteBitmap(*held);
		}
		*held = lpImage;
		return ProcessImage(self, lpImage);
	}

	// delete on a Bitmap: the Image destructor disposes the native image, then GDI+ frees the block.
	internal unsafe static void DeleteBitmap(Gdiplus.Bitmap* bitmap)
	{
		GdipDisposeImage(*(Gdiplus.GpImage**)((byte*)bitmap + 8));
		GdipDelete(bitmap);
	}

	internal unsafe static int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		return (((long*)rguid1)[0] == ((long*)rguid2)[0] && ((long*)rguid1)[1] == ((long*)rguid2)[1]) ? 1 : 0;
	}

	// A wstring copy-constructed into raw memory: its own buffer, or its own heap block.
	internal unsafe static void CopyWideString(std.cl* self, std.cl* _Right)
	{
		ulong size = *(ulong*)((byte*)_Right + 16);
		ulong capacity = (size > 7) ? size : 7;
		char* data = (capacity > 7) ? AllocateWideChars((std.cw*)self, capacity + 1) : (char*)self;
		memmove(data, WideStringData(_Right), (size + 1) * 2);
		if (capacity > 7)
		{
			*(char**)self = data;
		}
		*(ulong*)((byte*)self + 16) = size;
		*(ulong*)((byte*)self + 24) = capacity;
	}

	// The record's four wstrings start at 16, 32 bytes apart.
	internal unsafe static std.cl* CodecString(tag_Codec* self, int index)
	{
		return (std.cl*)((byte*)self + 16 + 32 * index);
	}

	internal unsafe static void CopyConstructCodec(tag_Codec* self, tag_Codec* _Right)
	{
		memmove(self, _Right, 16);
		for (int i = 0; i < 4; i++)
		{
			CopyWideString(CodecString(self, i), CodecString(_Right, i));
		}
		*(ulong*)((byte*)self + 144) = *(ulong*)((byte*)_Right + 144);
	}

	internal unsafe static void MoveConstructCodec(tag_Codec* self, tag_Codec* _Right)
	{
		memmove(self, _Right, 152);
		for (int i = 0; i < 4; i++)
		{
			SetEmptyString(CodecString(_Right, i), 7);
		}
	}

	internal unsafe static void DestructCodec(tag_Codec* self)
	{
		for (int i = 0; i < 4; i++)
		{
			TidyWideString(CodecString(self, i));
		}
	}

	internal unsafe static tag_Codec* CopyCodecs(tag_Codec* _First, tag_Codec* _Last, tag_Codec* _Dest, std.qj* allocator)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			CopyConstructCodec(_Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static void EmplaceBackCodec(std.codec_vector* self, tag_Codec* _Val)
	{
		tag_Codec** vector = (tag_Codec**)self;
		if (vector[1] != vector[2])
		{
			CopyConstructCodec(vector[1], _Val);
			vector[1]++;
			return;
		}
		ulong size = (ulong)(vector[1] - vector[0]);
		ulong capacity = (ulong)(vector[2] - vector[0]);
		ulong newCapacity = Math.Max(capacity + capacity / 2, size + 1);
		tag_Codec* block = AllocateCodecs((std.qj*)self, newCapacity);
		// The new record first: _Val may be one of the records about to be freed.
		CopyConstructCodec(block + size, _Val);
		UninitializedMoveCodecs(self, vector[0], vector[1], block);
		TidyCodecVector(self);
		vector[0] = block;
		vector[1] = block + size + 1;
		vector[2] = block + newCapacity;
	}

	internal unsafe static void TidyCodecVector(std.codec_vector* self)
	{
		for (tag_Codec* codec = *(tag_Codec**)self; codec != *((tag_Codec**)self + 1); codec++)
		{
			DestructCodec(codec);
		}
		ReleaseVector(self);
	}
}
