using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace NorveVia.UI.Framework.UiKit.Accessibility;

public static class AccessibilityExtensions
{
    /// <summary>
    /// An element is accessible when it has no control peer or its peer gives it a name.
    /// </summary>
    public static bool Validate(UIElement element)
    {
        if (element == null)
        {
            return false;
        }

        var peer = UIElementAutomationPeer.CreatePeerForElement(element);
        return peer == null || !peer.IsControlElement() || !string.IsNullOrWhiteSpace(peer.GetName());
    }

    /// <summary>
    /// The text an assistive technology reads for the element: its automation name where one is set,
    /// else the text of the given property (a content control's content when none is given); empty
    /// when neither holds text.
    /// </summary>
    public static string GetAccessibilityText(this DependencyObject element, DependencyProperty textProperty = null)
    {
        string name = AutomationProperties.GetName(element);
        if (!string.IsNullOrWhiteSpace(name))
        {
            return name;
        }

        object value = textProperty != null ? element.GetValue(textProperty) : (element as ContentControl)?.Content;
        return value as string ?? (value as TextBlock)?.Text ?? string.Empty;
    }
}
