/*
 * Settings for one compatibility-layer task, with TSettings as the payload struct type. Reading
 * and writing go through an ICompatibilityTaskSettingsManager keyed by SettingsId, in the two Impl
 * overrides. Enabled is unsupported and throws.
 */
namespace NorveVia.Platform.UI.Shell.Services.Settings.CompatibilityLayer
{
	using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
	using NorveVia.Platform.NativeInterop.Details;
	using NorveVia.Platform.NativeInterop.Eka;
	using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
	using NorveVia.UI.Common;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Platform.Services.Settings;
	using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;
	using System;

	public sealed partial class CompatibilityTaskSettings<TSettings> :
		CompatibilityLayerSettings<TSettings>
		where TSettings : EkaStruct
	{
		public CompatibilityTaskSettings(
			SettingsKind settingsKind,
			ISettingsManagerStatisticsService statistics,
			ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager,
			CompatibleSettingsId settingsId,
			ICompatibilityTaskSettingsManager compatibilitySettingsManager,
			Lazy<ISettingsSavedNotifier> settingsSavedNotifier) :
			base(
				settingsKind,
				statistics,
				compatibilityLayerSettingsManager,
				settingsId,
				settingsSavedNotifier)
		{
			// Checked once at construction so both Impl overrides below can use the manager
			// directly.
			_compatibilitySettingsManager = Guard.EnsureArgumentIsNotNull(compatibilitySettingsManager);
		}

		/// <summary>
		/// The message includes SettingsId so the failing settings can be identified; this class
		/// does not implement IEnableable to signal the lack of support in advance.
		/// </summary>
		public override bool Enabled
		{
			get => throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings.");
			set => throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings.");
		}

		/// <summary>
		/// Passes the struct through unchanged, and the manager's result code becomes this method's
		/// result.
		/// </summary>
		protected override ResultCode ApplySettingsImpl(EkaStruct settings) =>
			_compatibilitySettingsManager.ApplyTaskSettings(SettingsId, settings);

		protected override (ResultCode resultCode, EkaStruct settings) GetSettingsImpl()
		{
			// EkaStructId.Get<TSettings>() tells the manager which struct type to produce, tying
			// the output to this class's type argument; the result code is returned with whatever
			// settings came back, unchecked here.
			var resultCode = _compatibilitySettingsManager.GetTaskSettings(SettingsId, EkaStructId.Get<TSettings>(), out var settings);

			return (resultCode, settings);
		}
	}
}
