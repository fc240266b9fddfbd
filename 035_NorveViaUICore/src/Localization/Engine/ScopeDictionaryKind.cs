namespace NorveVia.UI.Core.Localization.Engine;

/// <summary>
/// How LocalizationManager built a cached scope dictionary: the common scope itself, or an
/// ordinal scope that falls back to the common one.
/// </summary>
public enum ScopeDictionaryKind
{
    Common,
    Ordinal
}
