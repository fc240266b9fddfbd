using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.UI.Framework.NativeMethods.SafeHandles;

/// <summary>
/// A search handle of FindFirstFile, closed with FindClose.
/// </summary>
public sealed class SafeFindHandle : SafeHandleZeroOrMinusOneIsInvalid
{
    public SafeFindHandle()
        : base(true)
    {
    }

    protected override bool ReleaseHandle() => FindClose(handle);

    [DllImport("kernel32.dll", SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool FindClose(System.IntPtr findFile);
}
