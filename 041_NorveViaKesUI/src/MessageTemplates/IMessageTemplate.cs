/*
 * Describes a message template for deny, warning or complain notices: its text with a default,
 * recipient and subject, a read-only flag, and the variables available to it.
 */
using System.Collections.Generic;

namespace NorveVia.Kes.UI.MessageTemplates
{
    public interface IMessageTemplate
    {
        MessageTemplateKind TemplateKind { get; }
        string Description { get; }
        bool IsReadonly { get; }
        string Template { get; set; }
        string DefaultTemplate { get; }
        string Recipient { get; set; }
        string Subject { get; set; }
        IEnumerable<TemplateVariable> AvailableVariables { get; }
    }

    public enum MessageTemplateKind
    {
        Deny,
        Warning,
        Complain,
    }
}
