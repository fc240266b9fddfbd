namespace NorveVia.Platform.NativeInterop.Eka.Product.Ztna;

/// <summary>
/// Enum представляет вычислительный протокол для VPN-соединения.
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::Product::Ztna::VpnProtocol</c>.
/// </summary>
public enum VpnProtocol : uint
{
    /// <summary>Протокол Wireguard.</summary>
    Wireguard,

    /// <summary>Протокол IPSec.</summary>
    IPSec
}
