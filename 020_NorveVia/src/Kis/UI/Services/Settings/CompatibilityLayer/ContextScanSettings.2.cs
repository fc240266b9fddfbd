using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services.Settings.CompatibilityLayer
{
    /// <summary>
    /// Settings of this kind cannot be switched on or off, so the on/off state is never readable or
    /// writable through this type.
    /// </summary>
    public sealed class ContextScanSettings : CompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan.Settings>, IEnableable
    {
        #region IEnableable

        /// <summary>
        /// Callers should check this before touching Enabled, because both accessors below always
        /// throw.
        /// </summary>
        bool IEnableable.IsEnableSupported => false;

        public override bool Enabled
        {
            get => throw new System.NotSupportedException();
            set => throw new System.NotSupportedException();
        }

        #endregion
    }
}
