/*
 * Lists proxy authentication modes as ints 0 to 6. PolicyValue1f6edd5d stores one as a raw 4-byte
 * int at its offset 0 and casts it back to this type.
 */
#pragma warning disable CA1724
// ReSharper disable All
using NorveVia.Platform.NativeInterop.Details;

// Eka namespace aliases
using eka = NorveVia.Platform.NativeInterop.Details.IUnknownInterop;

// Kart namespace aliases

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings
{
    public enum ProxyAuthenticationMode
    {
        ProxyAuthenticationModeNTLM = 0,
        ProxyAuthenticationModeDigest = 1,
        ProxyAuthenticationModeBasic = 2,
        ProxyAuthenticationModeNegotiate = 3,
        ProxyAuthenticationModePassport = 4,
        Authorization = 5,
        NoAuthorization = 6
    };
}
