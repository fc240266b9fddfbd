/*
 * Leaks-found state for phone numbers: the shared leaks-found base receives the behaviour, UCP
 * service and storage factory, and this class only supplies CoreAction, which opens the
 * compromised phone number welcome view with an empty purchase scenario.
 */
using NorveVia.Kis.UI.Services.CompromisedData.Storage;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.PhoneNumbers
{
    /// <summary>
    /// Compromisd phone numbers leaks found state.
    /// </summary>
    public sealed class CompromisedPhoneNumbersLeaksFoundTaskState : CompromisedDataLeaksFoundTaskStateBase
    {
        private readonly ViewNavigator _viewNavigator;

        public CompromisedPhoneNumbersLeaksFoundTaskState(
            IScanTaskBehavior scanTaskBehavior,
            Func<ICompromisedDataStorage> compromisedDataStorageFactory,
            UcpService ucpService,
            ViewNavigator viewNavigator)
            : base(scanTaskBehavior, ucpService, compromisedDataStorageFactory)
        {
            // Checked here so CoreAction can call the navigator without a null check of its own.
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
        }

        /// <inheritdoc />
        protected override void CoreAction() => _viewNavigator.ShowCompromisedPhoneNumberWelcome(EmptyPurchaseScenario.Instance);
    }
}
