// Builds the module's std strings for the tests, through the module's own string code.
internal static unsafe class NativeStrings
{
	internal static std.ck Narrow(string text)
	{
		std.ck result = default(std.ck);
		Module1.TidyString(&result);
		foreach (char c in text)
		{
			Module1.AppendChar(&result, (sbyte)c);
		}
		return result;
	}

	// A wstring has no append in the module: its chars go in its buffer, or a block from the
	// module's allocator once past 7.
	internal static std.cl Wide(string text)
	{
		std.cl result = default(std.cl);
		Module1.TidyWideString(&result);
		char* data = (char*)&result;
		if (text.Length > 7)
		{
			data = Module1.AllocateWideChars(null, (ulong)text.Length + 1);
			*(char**)&result = data;
			*(ulong*)((byte*)&result + 24) = (ulong)text.Length;
		}
		for (int i = 0; i < text.Length; i++)
		{
			data[i] = text[i];
		}
		data[text.Length] = '\0';
		*(ulong*)((byte*)&result + 16) = (ulong)text.Length;
		return result;
	}
}
