/*
 * Chat message asking the user to confirm activation of a reserved code. The constructor gets
 * license info from the handler, turns its tier ID into a product name for display, and exposes a
 * command that traces and then calls the handler's Confirm.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class ConfirmReserveCodeActivationMessageItem : LicenseActivationMessageItem<IHybridActivationConfirmReserveCodeActivationHandler>
    {
        public ConfirmReserveCodeActivationMessageItem(ProductType productType, IHybridActivationConfirmReserveCodeActivationHandler handler, IWizardViewModel wizardViewModel, IProductNameForTierProvider productNameForTierProvider) 
            : base(handler, wizardViewModel)
        {
            Guard.ArgumentIsNotNull(productNameForTierProvider);
            // Handler is read here, after the base constructor has run.
            var licenseInfo = Handler.GetLicenseInfo();
            // Only the name is kept; the out value is discarded.
            ProductName = productNameForTierProvider.GetProductName(ProductNameSettings.Default, licenseInfo.ProductTierId, out _);
            Tracer.TraceInformation($"Confirm reserve code activation. ProductName: {ProductName}");

            ConfirmCommand = new DelegateCommand(() =>
                                                 {
                                                     Tracer.TraceInformation($"{nameof(Handler)}.Confirm()");
                                                     Handler.Confirm();
                                                 });
        }

        public string ProductName { get; }

        public ICommand ConfirmCommand { get; }
    }
}
