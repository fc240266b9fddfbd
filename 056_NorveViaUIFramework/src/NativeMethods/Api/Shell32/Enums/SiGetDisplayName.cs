namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

/// <summary>
/// SIGDN: the form of name IShellItem.GetDisplayName returns.
/// </summary>
public enum SiGetDisplayName : uint
{
    FileSysPath = 0x80058000,
}
