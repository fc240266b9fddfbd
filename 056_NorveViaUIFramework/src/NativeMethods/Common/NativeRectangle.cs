using System.Runtime.InteropServices;

namespace NorveVia.UI.Framework.NativeMethods.Common;

/// <summary>
/// The Windows RECT structure; right and bottom are exclusive.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct NativeRectangle
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
}
