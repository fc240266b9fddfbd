using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Advapi32.Enums;

/// <summary>
/// Access rights of an access token (TOKEN_*).
/// </summary>
[Flags]
public enum TokenAccessFlags : uint
{
    TOKEN_ASSIGN_PRIMARY = 0x1,
    TOKEN_DUPLICATE = 0x2,
    TOKEN_IMPERSONATE = 0x4,
    TOKEN_QUERY = 0x8,

    /// <summary>The rights to query a token and duplicate it as a primary or impersonation token.</summary>
    FlagsPrimaryTokenDuplicate = TOKEN_ASSIGN_PRIMARY | TOKEN_DUPLICATE | TOKEN_IMPERSONATE | TOKEN_QUERY,
}
