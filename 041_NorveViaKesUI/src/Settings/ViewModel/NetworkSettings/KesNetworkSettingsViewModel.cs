using NorveVia.Kis.UI.Settings.ViewModel.Network;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;

namespace NorveVia.Kes.UI.Settings.ViewModel.NetworkSettings
{
    /// <summary>
    /// KES specific network settings viewmodel
    /// </summary>
    public sealed class KesNetworkSettingsViewModel : NetworkSettingsViewModel
    {
        /// <inheritdoc />
        public override bool IsTcpInterceptorAvailable => IsKesStandalone;

        /// <inheritdoc />
        public override bool IsTrafficProcessingAvailable => !IsKesStandalone;

        /// <inheritdoc />
        public override bool IsKesStandalone => _productPlatform.ProductFeatureProvider.IsProductFeatureInstalled(ProductFeatures.AgentOnlyMode);

        /// <inheritdoc />
        public override bool IsInvalidCertificateActionAvailable => true;
    }
}
