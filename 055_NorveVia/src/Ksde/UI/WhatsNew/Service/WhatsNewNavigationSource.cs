/*
 * Navigation sources for What's New; ProductStart is the zero default.
 */
namespace NorveVia.Ksde.UI.WhatsNew.Service
{
    public enum WhatsNewNavigationSource
    {
        ProductStart,
        Tray,
        FromSupport,
    }
}
