/*
 * Unknown is -1, so Info, Warning and Critical take the values 0, 1 and 2.
 */
namespace NorveVia.UI.Common
{
    public enum Severity
    {
        Unknown = -1,
        Info,
        Warning,
        Critical
    }
}
