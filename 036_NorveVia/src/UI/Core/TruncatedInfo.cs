/*
 * Lists two truncation markers, Ellipses and EllipsesWithTrimmedSymbols.
 */
namespace NorveVia.UI.Core
{
    public enum TruncatedInfo
    {
        Ellipses,
        EllipsesWithTrimmedSymbols
    }
}
