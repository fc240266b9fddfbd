// The native text buffer as the files that name it from the global namespace (global::NativeCharBuffer)
// see it: the same native text as NativeLayouts.types.NativeCharBuffer (layout inferred from callers:
// only its address is handed on), read by the same native helper.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeCharBuffer
{
}

internal partial class Module1
{
    internal static unsafe char* ReadNativeChars(NativeCharBuffer* p0) => ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)p0);
}
