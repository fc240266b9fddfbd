/*
 * Reports the active license provider's protection level as boolean flags and raises
 * ProtectionLevelChanged whenever the license state changes. Most flags read the provider live.
 * IsInLimitedState is a stored value, recomputed in the constructor and on each license change.
 */
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using System;

namespace NorveVia.Kis.UI.Services
{
    public class ProtectionLevelProvider : IProtectionLevelProvider
    {
        public event EventHandler ProtectionLevelChanged = (sender, args) => { };       

        public ProtectionLevelProvider(IActiveLicenseStateProvider licenseStateProvider)
        {
            Guard.ArgumentIsNotNull(licenseStateProvider, nameof(licenseStateProvider));

            _licenseStateProvider = licenseStateProvider;
            _licenseStateProvider.LicenseStateChanged += LicenseStateChanged;
            // Computed once at construction, so IsInLimitedState is correct before the first
            // license event arrives.
            InitIsInLimitedState();
        }

        public bool IsFullFunctionality =>  _licenseStateProvider.ProtectionLevel == ProtectionLevel.FullProtection;
        public bool IsDowngradeMode => _licenseStateProvider.ProtectionLevel == ProtectionLevel.DowngradeProtection;
        public bool IsLimitedFunctionality => _licenseStateProvider.ProtectionLevel == ProtectionLevel.LimitedProtection;
        public bool NoFeatures =>  _licenseStateProvider.ProtectionLevel == ProtectionLevel.NoProtection;
        public bool IsSaasFree =>  _licenseStateProvider.IsSaasFree;
        public bool IsInLimitedState { get; private set; }

        /// <summary>
        /// True for downgrade, limited or no protection; full protection, or any other level, gives
        /// false.
        /// </summary>
        private void InitIsInLimitedState()
            => IsInLimitedState =  (IsDowngradeMode || IsLimitedFunctionality || NoFeatures);      

        private void LicenseStateChanged(object sender, EventArgs e)
        {
            InitIsInLimitedState();
            // The flag is recomputed before the event is raised, so handlers read the new value.
            ProtectionLevelChanged?.Invoke(this, EventArgs.Empty);
        }

        private readonly IActiveLicenseStateProvider _licenseStateProvider;
    }
}
