using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls.Automation.Internals;

/// <summary>
/// What <see cref="CoreAutomationPeer"/> needs of the peer it serves: the peer's overridable
/// texts and its base class's answers, which only the peer itself can reach.
/// </summary>
public interface IAutomationPeer
{
    DependencyObject Owner { get; }

    bool CanProvideName { get; }

    bool IsTemplated { get; }

    bool IsIgnored { get; }

    string GetNameText();

    string GetHelpText();

    string GetLocalizedControlTypeText();

    string GetBaseNameCore();

    string GetBaseHelpTextCore();

    string GetBaseLocalizedControlTypeCore();

    Rect GetBaseBoundingRectangleCore();
}
