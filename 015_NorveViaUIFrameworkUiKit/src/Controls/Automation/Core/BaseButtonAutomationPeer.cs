using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Accessibility;
using NorveVia.UI.Framework.UiKit.Controls.Automation.Internals;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Framework.UiKit.Controls.Automation.Core;

/// <summary>
/// The UI kit's base of <see cref="System.Windows.Automation.Peers.ButtonAutomationPeer"/>, built like BaseItemsControlAutomationPeer.
/// </summary>
public abstract class BaseButtonAutomationPeer<TControl> : ButtonAutomationPeer, IAutomationPeer, IAccessibilityAware
    where TControl : Button
{
    private readonly CoreAutomationPeer _corePeer;

    protected BaseButtonAutomationPeer(TControl control) : base(control)
    {
        // The core peer receives this instance and calls back through IAutomationPeer for base
        // behavior and overridable text.
        _corePeer = new CoreAutomationPeer(this);
    }

    /// <summary>
    /// Explicit interface members expose the base peer's implementations to the
    /// core peer, which could not reach these protected members otherwise.
    /// </summary>
    string IAutomationPeer.GetNameText() => GetNameText();

    string IAutomationPeer.GetHelpText() => GetHelpText();

    string IAutomationPeer.GetLocalizedControlTypeText() => GetLocalizedControlTypeText();

    string IAutomationPeer.GetBaseNameCore() => base.GetNameCore();

    string IAutomationPeer.GetBaseHelpTextCore() => base.GetHelpTextCore();

    string IAutomationPeer.GetBaseLocalizedControlTypeCore() => base.GetLocalizedControlTypeCore();

    Rect IAutomationPeer.GetBaseBoundingRectangleCore() => base.GetBoundingRectangleCore();

    DependencyObject IAutomationPeer.Owner => ElementOwner;

    bool IAutomationPeer.CanProvideName => CanProvideName;

    bool IAutomationPeer.IsTemplated => IsTemplated;

    bool IAutomationPeer.IsIgnored => IsIgnored;

    bool IAccessibilityAware.Validate() => _corePeer.Validate();

    /// <summary>
    /// Throws through Guard if Owner is not a TControl.
    /// </summary>
    protected TControl ElementOwner => Guard.EnsureIsInstanceOfType<TControl>(Owner, propertyName: nameof(Owner));

    protected virtual bool CanProvideName => true;

    protected virtual bool IsTemplated => false;

    protected bool IsIgnored => _corePeer.IsIgnored;

    protected virtual string GetHelpText() => _corePeer.GetHelpText();

    protected virtual string GetNameText() => _corePeer.GetNameText();

    protected virtual string GetLocalizedControlTypeText() => _corePeer.GetLocalizedControlTypeText();

    /// <summary>
    /// The core overrides are sealed and routed through the core peer. Subclasses customise through
    /// the virtual GetNameText, GetHelpText and GetLocalizedControlTypeText.
    /// </summary>
    protected sealed override string GetHelpTextCore() => _corePeer.GetHelpTextCore();

    protected sealed override string GetLocalizedControlTypeCore() => _corePeer.GetLocalizedControlTypeCore();

    protected sealed override string GetNameCore() => _corePeer.GetNameCore(true);

    protected sealed override Rect GetBoundingRectangleCore() => _corePeer.GetBoundingRectangleCore();

    protected IStringLocalizer GetLocalizer() => _corePeer.GetLocalizer();
}
