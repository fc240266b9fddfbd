/*
 * Builds the license actions that the license manager offers for the current license state.
 * CreateLicenseActions reads the state once and checks whether it is an active subscription. It
 * then picks one of two iterator sequences, each yielding an optional action per step. Empty
 * options are dropped, so callers see only real actions. The commands capture the view navigator
 * and a lazily created purchase service, so no PurchaseService exists until a Buy or Renew command
 * first runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Controls.Notification;
using NorveVia.UI.Platform.Services.Notification.Activation;

namespace NorveVia.Kes.UI.Licensing.Services
{
    public sealed partial class KesLicenseActionsFactory
    {
        private readonly IViewNavigator _viewNavigator;
        private readonly KesLicenseStateProvider _licenseStateProvider;
        private readonly Lazy<PurchaseService> _purchaseService;
        private readonly IKsvlaAvailabilityService _ksvlaAvailabilityService;
        /// <summary>
        /// Referer string passed to every purchase call made by a Buy or Renew action.
        /// </summary>
        private const string RefererUrl = "LicenseManager";

        public KesLicenseActionsFactory(IViewNavigator viewNavigator,
                                        KesLicenseStateProvider licenseStateProvider,
                                        Func<PurchaseService> purchaseService,
                                        IKsvlaAvailabilityService ksvlaAvailabilityService)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(licenseStateProvider, nameof(licenseStateProvider));
            Guard.ArgumentIsNotNull(purchaseService, nameof(purchaseService));

            _viewNavigator = viewNavigator;
            _licenseStateProvider = licenseStateProvider;
            // Wrapping the factory in Lazy defers building the PurchaseService until the first
            // purchase command executes; later executions reuse that same instance.
            _purchaseService = new Lazy<PurchaseService>(purchaseService);
            _ksvlaAvailabilityService = ksvlaAvailabilityService;
        }

        /// <summary>
        /// The state read and the subscription check run immediately, but the returned query is
        /// deferred over an iterator, so each enumeration calls the Create*Action methods again and
        /// creates new action and command objects.
        /// </summary>
        public IEnumerable<KesLicenseAction> CreateLicenseActions()
        {
            CheckLicensesInfo checkLicensesInfo = _licenseStateProvider.GetLicenseState();
            IEnumerable<Option<KesLicenseAction>> licenseActions =
                checkLicensesInfo.IsActiveLicenseSubscription()
                    ? CreateSubscriptionLicenseActions(checkLicensesInfo)
                    : CreateNonSubscriptionLicenseActions(checkLicensesInfo);

            return licenseActions.Where(licenseAction => licenseAction.HasValue)
                                 .Select(licenseAction => licenseAction.Value);
        }

        /// <summary>
        /// Yields the updater action first, then Buy/Renew and Activate only when KSVLA is not
        /// available. For example, with KSVLA available and no blocking invalid reason, the caller
        /// gets an empty sequence.
        /// </summary>
        private IEnumerable<Option<KesLicenseAction>> CreateNonSubscriptionLicenseActions(CheckLicensesInfo checkLicensesInfo)
        {
            yield return CreateUpdateAction(checkLicensesInfo);

            if (!_ksvlaAvailabilityService.IsKsvlaAvailable)
            {
                yield return CreateBuyRenewAction(checkLicensesInfo);
                yield return CreateActivationAction(checkLicensesInfo);
            }
        }

        /// <summary>
        /// Subscriptions never get a Buy or Renew action; the order is updater, then activation.
        /// </summary>
        private IEnumerable<Option<KesLicenseAction>> CreateSubscriptionLicenseActions(CheckLicensesInfo checkLicensesInfo)
        {
            yield return CreateUpdateAction(checkLicensesInfo);
            yield return CreateActivationAction(checkLicensesInfo);
        }

        private Option<KesLicenseAction> CreateUpdateAction(CheckLicensesInfo checkLicensesInfo)
        {
            // Always inspects the primary instance's active license, whatever slot the UI shows.
            // Only these two invalid reasons produce an updater action; any other reason,
            // including a valid license, yields None.
            switch (checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.InvalidReason)
            {
                case InvalidReason.InvalidReasonBlockedByWebSpp:
                case InvalidReason.BlackListed:

                    var licenseAction = new KesLicenseAction(KesLicenseActionType.ShowUpdater, 
                                                             new DelegateCommand(ShowUpdater));
                    return Option.FromReference(licenseAction);
            }

            return Option<KesLicenseAction>.None;
        }

        private void ShowUpdater() =>
            _viewNavigator.ShowUpdater(EmptyPurchaseScenario.Instance);

        /// <summary>
        /// The action type is Renew when renewal is available and Buy otherwise, but both run the
        /// identical purchase call with the same referer.
        /// </summary>
        private Option<KesLicenseAction> CreateBuyRenewAction(CheckLicensesInfo checkLicensesInfo)
        {
            var licenseAction = new KesLicenseAction(checkLicensesInfo.IsLicenseRenewAvailable
                                                         ? KesLicenseActionType.Renew
                                                         : KesLicenseActionType.Buy,
                                                     new DelegateCommand(() => _purchaseService.Value.Purchase(RefererUrl)));
            
            return Option.FromReference(licenseAction);
        }
        
        /// <summary>
        /// Unlike the updater action, this always yields a value, so activation is offered whenever
        /// its branch is reached.
        /// </summary>
        private Option<KesLicenseAction> CreateActivationAction(CheckLicensesInfo checkLicensesInfo)
        {
            var licenseAction = new KesLicenseAction(KesLicenseActionType.Activate, 
                                                     new DelegateCommand(Activate));
            
            return Option.FromReference(licenseAction);
        }
        
        private void Activate()
        {
            _viewNavigator.ShowActivationScenarioWizardInUserMode();
        }
    }
}
