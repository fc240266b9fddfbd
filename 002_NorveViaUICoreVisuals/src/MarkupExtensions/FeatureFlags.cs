namespace NorveVia.UI.Core.Visuals.MarkupExtensions;

/// <summary>
/// Доступные фича-флаги
/// </summary>
#pragma warning disable CA1720
public enum FeatureFlags
#pragma warning restore CA1720
{
    /// <summary>
    /// только одно действие
    /// </summary>
    FEATURE_NOTIFY_ONLY_ACTION,

    /// <summary>
    /// флаг платформы
    /// </summary>
    PRODUCT_PLATFORM_PRODUCT64
}
