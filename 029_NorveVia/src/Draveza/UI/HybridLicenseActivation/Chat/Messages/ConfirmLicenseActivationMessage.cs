/*
 * Presents the confirmation step of a hybrid license activation. The constructor resolves display
 * names for the license being activated and, when one exists, for the license that is active now.
 * It also exposes a command that confirms. The continue command and the continue scenario both end
 * in the same Handler.Confirm call, so either route confirms the activation.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Tracing;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Resources;
using NorveVia.UI.Core.Statistic;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class ConfirmLicenseActivationMessage : LicenseActivationMessageItem<IHybridActivationConfirmLicenseActivationHandler>
    {
        /// <summary>
        /// The constructor always overwrites this false initializer with the value from the license
        /// state provider.
        /// </summary>
        public bool HasActiveLicense { get; } = false;

        #region "Ctor"
        public ConfirmLicenseActivationMessage(
            IHybridActivationConfirmLicenseActivationHandler handler,
            IWizardViewModel wizardViewModel,
            IProductNameForTierProvider productNameForTierProvider,
            IActiveLicenseStateProvider licenseInfoProvider)
            : base(handler, wizardViewModel)
        {
            // Both providers are checked before the constructor dereferences them below.
            Guard.ArgumentIsNotNull(productNameForTierProvider, null, nameof(productNameForTierProvider));
            Guard.ArgumentIsNotNull(licenseInfoProvider, null, nameof(licenseInfoProvider));

            ContinueCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Handler.Confirm");
                Handler.Confirm();
            });

            // The tier id in the handler's license info selects the name shown for the new
            // license.
            CheckInfo checkInfo = handler.GetLicenseInfo();
            NewLicenseName = productNameForTierProvider.GetProductName(ProductNameSettings.None, checkInfo.ProductTierId, out bool overrideProductName);

            HasActiveLicense = licenseInfoProvider.HasActiveLicense;
            // ActiveLicenseName is left null when no license is active.
            if (HasActiveLicense)
            {
                ActiveLicenseName = productNameForTierProvider.GetProductName(ProductNameSettings.None, licenseInfoProvider.TierId, out overrideProductName);
            }
        }
        #endregion

        #region "Internals"
        public ICommand ContinueCommand { get; }
        /// <summary>
        /// Exiting at this step asks for confirmation, but cancelling does not.
        /// </summary>
        public override bool ShouldConfirmExit => true;
        public override bool ShouldConfirmCancel => false;

        public string NewLicenseName { get; }
        public string ActiveLicenseName { get; }
        #endregion

        #region "Scenario"
        public override void OnContinueScenario()
        {
            Tracer.TraceInformation("Handler.Continue on continue scenario");
            Handler.Confirm();
        }
        #endregion
    }
}
