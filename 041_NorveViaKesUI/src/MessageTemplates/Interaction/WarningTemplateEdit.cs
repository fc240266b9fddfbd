/*
 * An edit action fixed to the Warning template kind, with nothing added.
 */
namespace NorveVia.Kes.UI.MessageTemplates.Interaction
{
    public class WarningTemplateEdit : EditTemplateAction
    {
        public WarningTemplateEdit() : base(MessageTemplateKind.Warning)
        {
        }
    }
}
