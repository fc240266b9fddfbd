/*
 * What's New view commands; ExternalLearnMoreLink is the zero default value.
 */
namespace NorveVia.Ksde.UI.WhatsNew.ViewModel
{
    public enum WhatsNewCommand
    {
        ExternalLearnMoreLink,
        GoTo,
        Close
    }
}
