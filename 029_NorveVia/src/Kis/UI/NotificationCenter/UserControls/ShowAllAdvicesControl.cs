/*
 * A non-focusable content control whose automation peer reuses the notification-item behavior,
 * with the control's accessibility text as the title. Validate checks that same text, so a blank
 * title fails validation. It also leaves the fallback automation name formatted without a real
 * header.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Accessibility;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.NotificationCenter.UserControls;

internal sealed class ShowAllAdvicesControl : ContentControl, IAccessibilityAware
{
    public ShowAllAdvicesControl()
    {
        Focusable = false;
    }

    protected override AutomationPeer OnCreateAutomationPeer()
    {
        return new ShowAllAdvicesControlAutomationPeer(this);
    }

    private string GetTitle()
    {
        return this.GetAccessibilityText();
    }

    bool IAccessibilityAware.Validate()
    {
        return !string.IsNullOrWhiteSpace(GetTitle());
    }

    private sealed class ShowAllAdvicesControlAutomationPeer : NotificationItemBaseAutomationPeer
    {
        public ShowAllAdvicesControlAutomationPeer(ShowAllAdvicesControl showAllAdvices)
            : base(showAllAdvices)
        {
        }

        protected override string GetTitle()
        {
            // Owner is the control passed to the constructor. The guard checks its type before the
            // nested peer calls the outer class's private GetTitle.
            var owner = Guard.EnsureIsInstanceOfType<ShowAllAdvicesControl>(Owner);
            return owner.GetTitle();
        }
    }
}
