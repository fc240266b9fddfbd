/*
 * Generic base for compatibility-layer settings blocks that have no on/off state. Beyond its base
 * class it only reports IsEnableSupported as false and makes Enabled throw NotSupportedException.
 * The exception message includes SettingsId, so the block that was misused can be identified.
 */
using System;
using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;

namespace NorveVia.Platform.UI.Shell.Services.Settings.Settings.CompatibilityLayer
{
    public class UnenablableCompatibilityLayerSettings<TSettings> : CompatibilityLayerSettings<TSettings>, IEnableable where TSettings : EkaStruct
    {
        public UnenablableCompatibilityLayerSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager, CompatibleSettingsId settingsId)
            : base(settingsKind, statistics, compatibilityLayerSettingsManager, settingsId)
        {
        }

        public override bool Enabled
        {
            // The getter and setter throw the same exception, so neither reading nor writing the
            // flag is possible.
            get { throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings."); }
            set { throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings."); }
        }

        /// <summary>
        /// This is an explicit implementation, so the flag is visible only through an IEnableable
        /// reference. A caller can test it to avoid the exception from Enabled.
        /// </summary>
        bool IEnableable.IsEnableSupported => false;
    }
} 
