using System.Windows;
using System.Windows.Automation;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Framework.UiKit.Controls.Automation.Internals;

/// <summary>
/// The behaviour the UI kit's automation peers share. A name, help text or control type set on the
/// element through <see cref="AutomationProperties"/> wins; otherwise the peer's own text is used,
/// and without that the base peer's. An element that is not visible is ignored.
/// </summary>
public sealed class CoreAutomationPeer
{
    /// <summary>
    /// The localization scope of the peers' texts.
    /// </summary>
    public const string LocalizationScope = "Accessibility";

    private readonly IAutomationPeer _peer;

    public CoreAutomationPeer(IAutomationPeer peer)
    {
        _peer = peer;
    }

    public bool IsIgnored =>
        _peer.Owner is UIElement element && !element.IsVisible;

    public bool Validate() => IsIgnored || !_peer.CanProvideName || !string.IsNullOrWhiteSpace(GetNameCore(true));

    public string GetNameText() => _peer.GetBaseNameCore();

    public string GetHelpText() => _peer.GetBaseHelpTextCore();

    public string GetLocalizedControlTypeText() => _peer.GetBaseLocalizedControlTypeCore();

    /// <summary>
    /// With useOwnText false, only a name set on the element counts.
    /// </summary>
    public string GetNameCore(bool useOwnText)
    {
        var name = AutomationProperties.GetName(_peer.Owner);
        if (!string.IsNullOrEmpty(name) || !useOwnText || !_peer.CanProvideName)
        {
            return name ?? string.Empty;
        }

        return _peer.GetNameText() ?? string.Empty;
    }

    public string GetHelpTextCore()
    {
        var helpText = AutomationProperties.GetHelpText(_peer.Owner);
        return !string.IsNullOrEmpty(helpText) ? helpText : _peer.GetHelpText() ?? string.Empty;
    }

    public string GetLocalizedControlTypeCore() => _peer.GetLocalizedControlTypeText() ?? string.Empty;

    /// <summary>
    /// An ignored element has no bounds, so screen readers do not stop on it.
    /// </summary>
    public Rect GetBoundingRectangleCore() => IsIgnored ? Rect.Empty : _peer.GetBaseBoundingRectangleCore();

    public IStringLocalizer GetLocalizer() => LocalizationManager.GetLocalizer<IStringLocalizer>(LocalizationScope);
}
