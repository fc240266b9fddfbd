using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.Dwmapi.Enums;
using NorveVia.UI.Framework.NativeMethods.Common;

namespace NorveVia.UI.Framework.NativeMethods.Api.Dwmapi;

/// <summary>
/// Functions of dwmapi.dll.
/// </summary>
public static class DwmapiDll
{
    /// <summary>
    /// Reads a rectangle attribute of the window; returns an HRESULT.
    /// </summary>
    [DllImport("dwmapi.dll")]
    public static extern int DwmGetWindowAttribute(IntPtr hwnd, DwmWindowAttributeType attribute, ref NativeRectangle value, int size);
}
