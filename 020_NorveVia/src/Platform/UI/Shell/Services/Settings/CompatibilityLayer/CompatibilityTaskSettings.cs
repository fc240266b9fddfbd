/*
 * Reads and writes one task's settings block through a separate task settings manager, keyed by
 * SettingsId. Applying passes the whole struct to that manager. Reading asks for the struct type
 * identified from TSettings and returns the native result code together with the struct. Enabled
 * has no meaning for these blocks, so both its getter and setter throw, naming the SettingsId.
 */
using System;
using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;

namespace NorveVia.Platform.UI.Shell.Services.Settings.CompatibilityLayer
{
    public sealed partial class CompatibilityTaskSettings<TSettings> : CompatibilityLayerSettings<TSettings> where TSettings : EkaStruct
    {
        private readonly ICompatibilityTaskSettingsManager _compatibilitySettingsManager;

        public CompatibilityTaskSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager, CompatibleSettingsId settingsId, ICompatibilityTaskSettingsManager compatibilitySettingsManager)
            : base(settingsKind, statistics, compatibilityLayerSettingsManager, settingsId)
        {
            // Checked once here, because both overrides below use the manager without any further
            // null check.
            _compatibilitySettingsManager = Guard.EnsureArgumentIsNotNull(compatibilitySettingsManager);
        }

        public override bool Enabled
        {
            get { throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings."); }
            set { throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings."); }
        }

        /// <summary>
        /// The native result code is returned as is, so any failure reaches the caller unchanged.
        /// </summary>
        protected override ResultCode ApplySettingsImpl(EkaStruct settings) => _compatibilitySettingsManager.ApplyTaskSettings(SettingsId, settings);

        protected override (ResultCode, EkaStruct) GetSettingsImpl()
        {
            // The struct id derived from TSettings tells the manager which struct type to fill.
            // The code is not checked here, so a failing code is still returned with whatever
            // struct came back.
            ResultCode nativeResultCode = _compatibilitySettingsManager.GetTaskSettings(SettingsId, EkaStructId.Get<TSettings>(), out EkaStruct settings);
            return (nativeResultCode, settings);
        }
    }
} 
