using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Winspool.Enums;

/// <summary>
/// Which printers EnumPrinters enumerates (PRINTER_ENUM_*).
/// </summary>
[Flags]
public enum WinspoolEnumObjectType : uint
{
    Default = 0x1,
}
