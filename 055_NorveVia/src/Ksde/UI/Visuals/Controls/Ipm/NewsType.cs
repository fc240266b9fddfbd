/*
 * News kinds; Article, declared first, is the zero default.
 */
namespace NorveVia.Ksde.UI.Visuals.Controls.Ipm
{
    public enum NewsType
    {
        Article,
        Story
    }
}
