/*
 * Two truncation modes: Ellipses (the default value 0) and EllipsesWithTrimmedSymbols.
 */
namespace NorveVia.UI.Core;

public enum TruncatedInfo
{
    Ellipses,
    EllipsesWithTrimmedSymbols,
}
