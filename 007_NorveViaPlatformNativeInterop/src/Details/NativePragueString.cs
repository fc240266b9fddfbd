// Stand-in for the native product: the string fields of Prague structs are string objects of the
// product's native runtime, read and changed only through that runtime, which these machines do
// not have. Each call here throws NotSupportedException.
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal static unsafe class NativePragueString
    {
        public static string Read(byte* field)
        {
            throw new NotSupportedException("Reading a native string needs the native product.");
        }

        public static void Write(string value, byte* field)
        {
            throw new NotSupportedException("Changing a native string needs the native product.");
        }
    }
}
