using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.Winspool.Enums;

namespace NorveVia.UI.Framework.NativeMethods.Api.Winspool;

/// <summary>
/// Functions of winspool.drv.
/// </summary>
public static class WinspoolDrv
{
    private const string DllName = "winspool.drv";

    /// <summary>
    /// EnumPrinters: a non-zero result is success; needed and returned give the buffer size the
    /// enumeration wants and the number of entries written.
    /// </summary>
    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "EnumPrintersW")]
    public static extern int EnumPrinters(
        WinspoolEnumObjectType flags,
        string name,
        WinspoolPrinterLevel level,
        IntPtr printerEnum,
        int bufferSize,
        out int needed,
        out int returned);
}
