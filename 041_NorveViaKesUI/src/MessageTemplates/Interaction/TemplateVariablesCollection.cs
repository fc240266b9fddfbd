/*
 * A named collection type for variable entries, used as the type of Variables.
 */
using System.Collections.ObjectModel;

namespace NorveVia.Kes.UI.MessageTemplates.Interaction
{
    public class TemplateVariablesCollection : Collection<TemplateVariableDescription>
    {
    }
}
