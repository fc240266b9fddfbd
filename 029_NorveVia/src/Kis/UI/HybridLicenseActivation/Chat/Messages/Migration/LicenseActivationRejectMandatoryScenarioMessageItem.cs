/*
 * Chat message that asks the user to confirm a scenario. It uses ApplyOrExit when the handler
 * reports a mandatory scenario and Default otherwise. The choice is made once in the constructor
 * and logged. The current product name is deferred behind a Lazy and passed, still unevaluated, to
 * every confirmation object the message builds.
 */
using System;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    public class LicenseActivationRejectMandatoryScenarioMessageItem<THandler> : LicenseActivationMessageItem<THandler>
        where THandler : class, IRejectMandatoryScenarioHandler
    {
        private ConfirmationType _confirmationType;
        private readonly Lazy<string> _productName;

        protected LicenseActivationRejectMandatoryScenarioMessageItem(
            THandler handler,
            IWizardViewModel wizardViewModel,
            Func<IProductNameProvider> productNameProvider)
            : base(handler, wizardViewModel)
        {
            // This runs in the constructor after the base has stored the handler. The confirmation
            // type is therefore fixed for the life of the message, and later changes on the
            // handler are not picked up.
            _confirmationType = GetConfirmationType();
            Tracer.TraceInformation($"ConfirmationType: {_confirmationType}");

            _productName = new (() => productNameProvider().GetProductName(ProductNameSettings.WithoutTradeMarkIfAny));
        }

        /// <summary>
        /// Each call returns a new object, but all of them share one Lazy, so the product name is
        /// fetched at most once, on the first read of CurrentProductName.
        /// </summary>
        public override ChatConfirmationObject GetConfirmationObject() => new CodeConfirmationObject(_confirmationType, _productName);

        private ConfirmationType GetConfirmationType()
        {
            bool isMandatoryScenario = Handler.IsMandatoryScenario();

            Tracer.TraceInformation($"IsDowngradeScenario: {isMandatoryScenario}");

            return isMandatoryScenario
                ? ConfirmationType.ApplyOrExit
                : ConfirmationType.Default;
        }

        private class CodeConfirmationObject : ChatConfirmationObject
        {
            private readonly Lazy<string> _currentProductName;

            public CodeConfirmationObject(ConfirmationType confirmationType, Lazy<string> currentProductName)
                : base(confirmationType) => _currentProductName = currentProductName;

            public string CurrentProductName => _currentProductName.Value;
        }
    }
}
