using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Cryptui.Enums;

/// <summary>
/// CRYPTUI_* flags of the certificate dialog.
/// </summary>
[Flags]
public enum CryptUiViewFlags : uint
{
    CRYPTUI_DISABLE_ADDTOSTORE = 0x10,
}
