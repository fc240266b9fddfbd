namespace NorveVia.UI.Framework.NativeMethods.Api.Winspool.Enums;

/// <summary>
/// The PRINTER_INFO_* structure level EnumPrinters fills.
/// </summary>
public enum WinspoolPrinterLevel : uint
{
    Level1 = 1,
}
