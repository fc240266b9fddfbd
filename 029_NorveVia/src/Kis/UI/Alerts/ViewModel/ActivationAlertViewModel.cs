/*
 * Backs the alert that offers to activate a reserved code. The constructor reads the request's
 * flag for whether the code belongs to another product, and only in that case resolves that
 * product's display name through the provider factory. It takes the help link command from the
 * command factory, then builds OK and Cancel commands bound to the same alert context. OK asks the
 * launcher to activate the reserve license, and Cancel only traces. The alert always reports
 * notification severity.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Threats;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public sealed class ActivationAlertViewModel : BaseAlertViewModel
    {
        private readonly ILicenseActivationLauncher _licenseActivation;

        public ActivationAlertViewModel(IParameterizedAlertContext<AskActivateReservedCodeGuiAction> parameterizedAlertContext,
                                        ILicenseActivationLauncher licenseActivation,
                                        Func<IProductNameForTierProvider> productNameProvider, InformationCommandFactory informationCommandFactory)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext);
            Guard.ArgumentIsNotNull(licenseActivation);
            Guard.ArgumentIsNotNull(productNameProvider);
            Guard.ArgumentIsNotNull(informationCommandFactory);

            _licenseActivation = licenseActivation;

            IsReservedCodeForOtherProduct = parameterizedAlertContext.RequestParameter.IsReservedCodeForOtherProduct;
            AlertTracer.TraceInformation($"{nameof(ActivationAlertViewModel)}: IsReservedCodeForOtherProduct = {IsReservedCodeForOtherProduct}");

            // When the code is for this product, TargetProductName keeps the empty string from its
            // initializer.
            if (IsReservedCodeForOtherProduct)
            {
                // The parsed product type is used only in the trace below.
                var productType = ProductVersionInfoProvider.GetProductTypeFromShortString(parameterizedAlertContext.RequestParameter.OtherProductType);
                // The factory delegate is invoked here to get a provider, and the out value of
                // GetProductName is discarded.
                TargetProductName = productNameProvider().GetProductName(ProductNameSettings.Default,
                                                                         parameterizedAlertContext.RequestParameter.OtherTierId,
                                                                         out _);
                AlertTracer.TraceInformation($"{nameof(ActivationAlertViewModel)}: TargetFeaturesSet = {productType}, TargetProductName = {TargetProductName}");
            }

            ShowMoreInfoCommand = informationCommandFactory.GetHelpActivateReservedCodeAlertLinkCommand();

            // Runs after _licenseActivation is assigned, because the OK lambda captures it.
            InitializeCommands(parameterizedAlertContext);
        }
        
        public ICommand OkCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        public ICommand ShowMoreInfoCommand { get; private set; }
        public bool IsObsolete { get; private set; }
        public string TargetProductName { get; } = "";
        public bool IsReservedCodeForOtherProduct { get; }

        public override AlertSeverity Severity => AlertSeverity.Notification;

        private void InitializeCommands(IParameterizedAlertContext<AskActivateReservedCodeGuiAction> ctx)
        {
            OkCommand = new AlertCommand(ctx, () => {
                                                        // OK traces before launching activation, so the
                                                        // click is logged before the launcher is called.
                                                        AlertTracer.TraceProcessingInformation(ctx, "Ok clicked, going to show activation wizard");
                                                        _licenseActivation.ActivateReserveLicense();
                                                     });

            CancelCommand = new AlertCommand(ctx, () => AlertTracer.TraceProcessingInformation(ctx, "Cancel clicked"));
        }
    }
}
