/*
 * Builds a TagButton's automation name from a localized template filled with its Text. Its help
 * text comes from a template filled with the localized name of its Color.
 */
using NorveVia.UI.Framework.UiKit.Controls.Automation.Core;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Framework.UiKit.Controls.Automation;

/// <summary>
/// Peer для элемента <see cref="TagButton"/>.
/// </summary>
public sealed class TagButtonAutomationPeer : BaseButtonAutomationPeer<TagButton>
{
    public TagButtonAutomationPeer(TagButton button) : base(button)
    {
    }

    protected override string GetNameText()
    {
        return GetLocalizer().GetString(nameof(TagButton) + "_AutomationName", nameof(ElementOwner.Text), ElementOwner.Text);
    }

    protected override string GetHelpText()
    {
        return GetLocalizer().GetString(
            nameof(TagButton) + "_AutomationHelpText",
            nameof(ElementOwner.Color), GetLocalizer().GetString($"{nameof(TagButton)}_{nameof(ElementOwner.Color)}_{ElementOwner.Color}_AutomationName")
        );
    }
}
