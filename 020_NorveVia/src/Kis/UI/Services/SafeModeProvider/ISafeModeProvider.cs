/*
 * Exposes one read-only flag that tells callers whether safe mode is enabled.
 */
namespace NorveVia.Kis.UI.Services.SafeModeProvider
{
    public interface ISafeModeProvider
    {
        bool IsSafeModeEnabled { get; }
    }
}
