/*
 * Only one member, so PrimaryFeature is both zero and the default.
 */
namespace NorveVia.Ksde.UI.WhatsNew.ViewModel
{
    public enum WhatsNewFeature
    {
        PrimaryFeature
    }
}
