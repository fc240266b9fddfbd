/*
 * Keeps an email completion as an input and a suggestion, read from the base class's Item2 and
 * Item3, together with the domain they belong to.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;

public sealed class EmailAutoCompletion : AutoCompletion
{
    public EmailAutoCompletion(string input, string domain)
    {
        Guard.ArgumentIsNotNull(input, null, nameof(input));
        Guard.ArgumentIsNotNull(domain, null, nameof(domain));

        // Construction starts with an empty suggestion for the given input and domain.
        UpdateSuggestion(input, domain, string.Empty);
    }

    public string Input => Item2;

    public string Suggestion => Item3;

    public string Domain { get; private set; }

    public void UpdateSuggestion(string input, string domain, string suggestion)
    {
        Domain = domain;
        // Update receives an empty first value, with input and suggestion in the positions that
        // Input and Suggestion read back.
        Update(string.Empty, input, suggestion);
    }
}
