/*
 * Shows the step where the user confirms a pending license activation and names the product the
 * license targets. Both the Continue command and OnContinueScenario call Handler.Confirm. Leaving
 * through an exit other than a window close discards the activation through the handler. Both exit
 * and cancel ask the user to confirm first.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class ConfirmUcpLicenseActivationMessageItem : LicenseActivationMessageItem<IHybridActivationConfirmLicenseActivationHandler>
    {
        private readonly Lazy<string> _targetProductName;
        private readonly Func<IProductNameForTierProvider> _productNameProvider;

        public ConfirmUcpLicenseActivationMessageItem(IHybridActivationConfirmLicenseActivationHandler handler, IWizardViewModel wizardViewModel, Func<IProductNameForTierProvider> productNameProvider) : base(handler, wizardViewModel)
        {
            _productNameProvider = Guard.EnsureArgumentIsNotNull(productNameProvider, nameof(productNameProvider));

            ContinueCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Handler.Continue");
                Handler.Confirm();
            });
            // The name is resolved on the first read of TargetProductName rather than in the
            // constructor. The handler's license info and the provider factory are called only
            // then, and the result is reused afterwards.
            _targetProductName = new Lazy<string>(() =>
            {
                var productTierId = Handler.GetLicenseInfo().ProductTierId;
                return _productNameProvider().GetProductName(ProductNameSettings.Default, productTierId, out _);
            });
        }

        public ICommand ContinueCommand { get; }

        public string TargetProductName => _targetProductName.Value;

        public override bool ShouldConfirmExit
            => true;

        public override bool ShouldConfirmCancel
            => true;

        /// <summary>
        /// A window close keeps the default behaviour. Any other exit discards the activation and
        /// returns Custom.
        /// </summary>
        public override ExitBehaviour OnExit(bool isOnWindowClose)
        {
            if (isOnWindowClose)
            {
                return ExitBehaviour.Default;
            }

            Tracer.TraceInformation("Handler.Discard on exit");
            Handler.Discard();
            return ExitBehaviour.Custom;
        }

        public override void OnContinueScenario()
        {
            Tracer.TraceInformation("Handler.Continue on continue scenario");
            Handler.Confirm();
        }
    }
}
