/*
 * News severity levels; Default, declared first, is the zero value.
 */
namespace NorveVia.Ksde.UI.Visuals.Controls.Ipm
{
    public enum NewsSeverity
    {
        Default,
        Important,
        Critical
    }
}
