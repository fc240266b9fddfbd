/*
 * Maps license VpnProvider values to GuiVpnProviderMode and formats both as strings for a version
 * suffix and for statistics.
 */
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;

namespace NorveVia.Ksde.UI.Extensions;

public static class VpnProviderExtensions
{
    /// <summary>
    /// Pango gives no suffix. Any other mode gives a hyphen plus its numeric enum value, so a mode
    /// whose value is 2 gives "-2".
    /// </summary>
    public static string ToVersionModeSuffix(this GuiVpnProviderMode guiVpnProvider) => guiVpnProvider switch
    {
        GuiVpnProviderMode.Pango => string.Empty,
        _ => "-" + ((int)guiVpnProvider).ToString()
    };

    /// <summary>
    /// A null provider becomes an empty string. Otherwise the enum's ToString text is used.
    /// </summary>
    public static string ToStatisticsPresentation(this VpnProvider? vpnProvider) => vpnProvider switch
    {
        null => string.Empty,
        _ => vpnProvider.ToString()!
    };

    /// <summary>
    /// Only the four listed providers map. Any other value throws UnexpectedValueException instead
    /// of falling back to a default.
    /// </summary>
    public static GuiVpnProviderMode ToGuiVpnProvider(this VpnProvider licenseVpnProvider) => licenseVpnProvider switch
    {
        VpnProvider.PureVpn => GuiVpnProviderMode.Pure,
        VpnProvider.Pango => GuiVpnProviderMode.Pango,
        VpnProvider.SdWanRu => GuiVpnProviderMode.SdWan,
        VpnProvider.SdWanGlobal => GuiVpnProviderMode.SdWanGlobal,
        _ => throw new UnexpectedValueException(licenseVpnProvider),
    };

    /// <summary>
    /// True for both SdWan modes and false for every other mode.
    /// </summary>
    public static bool IsSdWan(this GuiVpnProviderMode guiVpnProviderMode) =>
        guiVpnProviderMode.In(GuiVpnProviderMode.SdWan, GuiVpnProviderMode.SdWanGlobal);
}
