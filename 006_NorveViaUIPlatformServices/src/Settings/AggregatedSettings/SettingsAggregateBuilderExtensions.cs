namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{
    /// <summary>
    /// Adds compatibility-layer settings to an aggregate: their monitors are the settings sources
    /// the aggregate saves (CompatibilityLayerSettings implements ISettingsSource).
    /// </summary>
    public static class SettingsAggregateBuilderExtensions
    {
        public static ISettingsAggregateBuilder AddSettings<TSettings>(
            this ISettingsAggregateBuilder builder, ICompatibilityLayerSettings<TSettings> settings) =>
            builder.AddSettings((ISettingsSource)settings);
    }
}
