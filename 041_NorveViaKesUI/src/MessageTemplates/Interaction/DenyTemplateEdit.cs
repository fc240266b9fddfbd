/*
 * An edit action fixed to the Deny template kind, with nothing added.
 */
namespace NorveVia.Kes.UI.MessageTemplates.Interaction
{
    public class DenyTemplateEdit : EditTemplateAction
    {
        public DenyTemplateEdit() : base(MessageTemplateKind.Deny)
        {
        }
    }
}
