/*
 * Presents a PasswordInput to UI Automation as a Group flagged as a password. Its name joins the
 * label, the placeholder and a localized filled-or-empty state, and its help text is the caption
 * when one is set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Automation.Peers;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.UiKit.Controls.Automation.Core;

namespace NorveVia.UI.Framework.UiKit.Controls.Automation;

/// <summary>
/// Peer для элемента <see cref="PasswordInput"/>.
/// </summary>
public sealed class PasswordInputAutomationPeer : BaseFrameworkElementAutomationPeer<PasswordInput>
{
    public PasswordInputAutomationPeer(PasswordInput passwordInput) : base(passwordInput)
    {
    }

    protected override AutomationControlType GetAutomationControlTypeCore() => AutomationControlType.Group;

    /// <summary>
    /// Получает имя UI-Automation класса элемента (для <see cref="PasswordInput"/> – <c>PasswordInput</c>).
    /// </summary>
    protected override string GetClassNameCore() => nameof(PasswordInput);

    protected override bool IsPasswordCore() => true;

    protected override string GetNameText()
    {
        // The list order sets the spoken order; for example, label "Login", an empty placeholder
        // and state text S give the name "Login, S".
        var strings = new List<string>  { ElementOwner.Label, ElementOwner.Placeholder, GetPasswordStateDescription() };
        var nonEmptyStrings = strings.Where(t=> t.IsNotNullOrEmpty()).ToArray();
        // The base name text is used only when all three parts are null or empty.
        if (!nonEmptyStrings.Any())
            return base.GetNameText();
        return string.Join(", ", nonEmptyStrings);
    }

    protected override string GetHelpText() => ElementOwner.Caption.IsNotNullOrEmpty() ? ElementOwner.Caption : base.GetHelpText();

    private string GetPasswordStateDescription()
    {
        // The key depends only on whether Password has any characters; a null or zero-length
        // password selects PasswordInput_Empty_AutomationName.
        var stateDescriptionKey = $"{nameof(PasswordInput)}_{(ElementOwner.Password?.Length > 0 ? "Filled" : "Empty")}_AutomationName";
        return GetLocalizer().GetString(stateDescriptionKey);
    }
}
