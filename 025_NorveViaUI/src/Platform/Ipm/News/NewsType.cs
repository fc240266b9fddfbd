/*
 * Tags that mark a news statistics event as security news or auto-opened.
 */
namespace NorveVia.UI.Platform.Ipm.News
{
    public enum NewsType
    {
        Security,
        AutoOpen,
    }
}
