/*
 * Generic compatibility-layer settings that cannot be enabled or disabled. The constructor only
 * forwards its arguments to the base. Enabled throws NotSupportedException naming the SettingsId,
 * and IEnableable.IsEnableSupported reports false. The class is unsealed and keeps no state of its
 * own.
 */
namespace NorveVia.Platform.UI.Shell.Services.Settings.Settings.CompatibilityLayer
{
	using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
	using NorveVia.Platform.NativeInterop.Details;
	using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
	using NorveVia.UI.Platform.Services.Settings;
	using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;
	using System;

	public class UnenablableCompatibilityLayerSettings<TSettings> :
		CompatibilityLayerSettings<TSettings>,
		IEnableable
		where TSettings : EkaStruct
	{
		public UnenablableCompatibilityLayerSettings(
			SettingsKind settingsKind,
			ISettingsManagerStatisticsService statistics,
			ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager,
			CompatibleSettingsId settingsId,
			Lazy<ISettingsSavedNotifier> settingsSavedNotifier) :
			base(
				settingsKind,
				statistics,
				compatibilityLayerSettingsManager,
				settingsId,
				settingsSavedNotifier)
		{}

		/// <summary>
		/// Both accessors throw, so generic code must check IsEnableSupported through IEnableable
		/// before touching this property.
		/// </summary>
		public override bool Enabled
		{
			get => throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings.");
			set => throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings.");
		}

		/// <summary>
		/// Explicit implementation, visible only via an IEnableable reference, not on the class
		/// itself.
		/// </summary>
		bool IEnableable.IsEnableSupported => false;
	}
}
