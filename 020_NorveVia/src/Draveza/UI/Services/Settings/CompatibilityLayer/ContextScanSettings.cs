/*
 * Marks context-scan settings as having no usable on/off state: IsEnableSupported reports false,
 * and reading or writing Enabled throws NotSupportedException.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services.Settings.CompatibilityLayer
{
    public sealed class ContextScanSettings : CompatibilityLayerSettings<Settings>, IEnableable
    {
        public override bool Enabled
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        bool IEnableable.IsEnableSupported => false;
    }
} 
