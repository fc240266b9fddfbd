/*
 * Passed by reference to the dump writer. Both strings become ANSI char pointers, and IsManual
 * becomes a four-byte Win32 BOOL.
 */
using System.Runtime.InteropServices;

namespace NorveVia.UI.Framework.Eka.NativeMethods.Dumpwriter.Structs
{
    public struct CustomErrorParams
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string Title;

        [MarshalAs(UnmanagedType.LPStr)]
        public string Description;

        [MarshalAs(UnmanagedType.Bool)]
        public bool IsManual;
    }
}
