using System;

namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

/// <summary>
/// Enum with single sign-on providers.
/// </summary>
[Flags]
public enum SsoProviders
{
    /// <summary>
    /// Bit flags; several providers combine, e.g. Google | Apple = 3. No member for zero.
    /// </summary>
    Google  = 1 <<  0,
    Apple   = 1 <<  1,
    Facebook= 1 <<  2,
    Yandex  = 1 <<  3,
    VK      = 1 <<  4,
    WeChat  = 1 <<  5,
    Weibo   = 1 <<  6
}
