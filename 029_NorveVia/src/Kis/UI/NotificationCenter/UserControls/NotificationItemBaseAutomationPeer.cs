/*
 * Supplies UI Automation data for notification items. It reports each item as a group with a fixed
 * class name. When the element has no name of its own, it builds one from a localized "MainWindow"
 * string, formatted with the title that each subclass supplies.
 */
using System.Windows;
using System.Windows.Automation.Peers;

using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.Kis.UI.NotificationCenter.UserControls;
internal abstract class NotificationItemBaseAutomationPeer : UIElementAutomationPeer
{
    protected abstract string GetTitle();

    public NotificationItemBaseAutomationPeer(UIElement uiElement)
        : base(uiElement)
    {
    }

    protected override string GetNameCore()
    {
        var name = base.GetNameCore();
        if (name.IsNullOrEmpty())
        {
            // A null title becomes an empty string, so the localized format always receives a
            // value, even when the subclass has no title.
            name = LocalizationManager.GetLocalizer<IStringLocalizer>("MainWindow").GetString("Advice_AutomationName", "Header", GetTitle() ?? "");
        }
        return name ?? string.Empty;
    }

    protected override AutomationControlType GetAutomationControlTypeCore()
    {
        return AutomationControlType.Group;
    }

    protected override string GetClassNameCore()
    {
        return "NotificationItem";
    }
}
