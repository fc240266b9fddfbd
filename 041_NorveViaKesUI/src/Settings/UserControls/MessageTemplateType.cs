/*
 * Template types for settings controls; their order differs from MessageTemplateKind, so the
 * ordinals of the two enums don't match.
 */
namespace NorveVia.Kes.UI.Settings.UserControls
{
    public enum MessageTemplateType
    {
        WarningTemplate,
        DenyTemplate,
        ComplainTemplate
    }
}
