/*
 * Severity levels for report events; Hi is declared first, so it has value zero.
 */
namespace NorveVia.UI.Platform.Reports.DataAccess
{
    public enum Severity
    {
        Hi,
        Medium,
        Normal
    }
}
