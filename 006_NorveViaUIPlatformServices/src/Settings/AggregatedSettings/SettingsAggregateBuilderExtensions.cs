namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{
	/// <summary>
	/// Adds typed settings to an aggregate. The settings controllers the settings manager hands out
	/// (task manager, service manager, compatibility layer) are the aggregate's sources themselves.
	/// </summary>
	public static class SettingsAggregateBuilderExtensions
	{
		public static ISettingsAggregateBuilder AddSettings<TSettings>(
			this ISettingsAggregateBuilder builder,
			ISettings<TSettings> settings)
		{
			return builder.AddSettings((ISettingsSource)settings);
		}
	}
}
