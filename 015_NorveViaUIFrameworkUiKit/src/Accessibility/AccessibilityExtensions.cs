using System.Windows;
using System.Windows.Automation.Peers;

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
}
