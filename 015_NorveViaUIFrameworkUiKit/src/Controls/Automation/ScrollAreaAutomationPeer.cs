/*
 * Automation peer for ScrollArea that returns no Scroll pattern while the owner is disabled; every
 * other pattern, and Scroll when enabled, comes from ScrollViewerAutomationPeer.
 */
using System.Windows.Automation.Peers;

namespace NorveVia.UI.Framework.UiKit.Controls.Automation;

/// <summary>
/// Peer для элемента <see cref="ScrollArea"/>.
/// </summary>
public sealed class ScrollAreaAutomationPeer : ScrollViewerAutomationPeer
{
    public ScrollAreaAutomationPeer(ScrollArea owner) : base(owner)
    {
    }

    public override object? GetPattern(PatternInterface patternInterface)
    {
        if (patternInterface == PatternInterface.Scroll && !Owner.IsEnabled)
            return null;

        return base.GetPattern(patternInterface);
    }
}
