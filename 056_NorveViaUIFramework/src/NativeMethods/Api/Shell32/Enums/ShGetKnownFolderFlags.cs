using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

/// <summary>
/// KNOWN_FOLDER_FLAG for SHGetKnownFolderIDList.
/// </summary>
[Flags]
public enum ShGetKnownFolderFlags : uint
{
    None = 0,
}
