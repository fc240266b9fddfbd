namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

/// <summary>
/// FO_*: the operation SHFileOperation performs.
/// </summary>
public enum ShFileOperationType : uint
{
    FO_COPY = 0x2,
    FO_DELETE = 0x3,

    /// <summary>Another name of FO_COPY.</summary>
    Copy = FO_COPY,
}
