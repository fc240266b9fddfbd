/*
 * Holds a template variable and the description shown for it.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.MessageTemplates;

public class TemplateVariable
{
    public TemplateVariable(string variable, string description)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(variable, nameof(variable));

        Variable = variable;
        // A blank description falls back to the variable, so ("Name", " ") gives Description
        // "Name".
        Description = string.IsNullOrWhiteSpace(description) ? variable : description;
    }
    
    public string Variable { get; }
    
    public string Description { get; }
}
