/*
 * Asks the user once to confirm that the trial period expired, whenever the license dispatcher
 * says a notification is due. Both Activate and each downgrade-to-free-tier event queue the same
 * check onto the UI thread at ContextIdle priority. The check raises TrialPeriodExpiredRequest at
 * most once per instance, and its callback reports back to the dispatcher that the user was
 * informed. Deactivate removes the event subscription that Activate adds.
 */
using System;
using System.Windows.Threading;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Icons;
using NorveVia.Kis.UI.Icons.Enums;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Notifications;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Licensing.ViewModel
{
    public sealed class LicenseNotificationsViewModel : BaseViewModel, IActivationAware
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("FreeTier");
        /// <summary>
        /// Set after the first raise and never reset, so later triggers in this instance return
        /// early.
        /// </summary>
        private bool _trialPeriodExpiredRequestWasRaised;
        private readonly LicenseNotificationsDispatcher _licenseNotificationsDispatcher;
        public ConfirmationRequest TrialPeriodExpiredRequest { get; } = new ConfirmationRequest();

        public LicenseNotificationsViewModel([NotNull] LicenseNotificationsDispatcher licenseNotificationsDispatcher)
        {
            Guard.ArgumentIsNotNull(licenseNotificationsDispatcher, nameof(licenseNotificationsDispatcher));
            _licenseNotificationsDispatcher = licenseNotificationsDispatcher;
        }

        public void Activate()
        {
            _licenseNotificationsDispatcher.DowngradedToFreeTier += OnDowngradedToFreeTier;
            // The first check is queued instead of run inline, so it happens once the dispatcher
            // reaches idle work.
            ShowUserConfirmation(RaiseTrialPeriodExpiredRequestIfNeeded);
        }

        public void Deactivate()
        {
            _licenseNotificationsDispatcher.DowngradedToFreeTier -= OnDowngradedToFreeTier;
        }

        protected static void ShowUserConfirmation(Action confirmationAction)
        {
            // ContextIdle puts the action after higher-priority dispatcher work such as input,
            // layout and rendering.
            Executers.InUiAsync(confirmationAction, DispatcherPriority.ContextIdle);
        }

        private void RaiseTrialPeriodExpiredRequestIfNeeded()
        {
            if (_trialPeriodExpiredRequestWasRaised)
            {
                return;
            }

            // When this is false the flag stays unset, so a later downgrade event checks again.
            if (_licenseNotificationsDispatcher.ShouldShowNotification)
            {
                Trace.TraceInformation("Show TrialPeriodExpiredRequest");
                // The flag is set as soon as Raise returns, separately from the callback.
                // UserWasInformed is reported to the dispatcher only through that callback.
                TrialPeriodExpiredRequest.Raise(() => _licenseNotificationsDispatcher.UserWasInformed());
                _trialPeriodExpiredRequestWasRaised = true;
            }
            else
            {
                Trace.TraceInformation("Don't show TrialPeriodExpiredRequest");
            }
        }

        private void OnDowngradedToFreeTier(object sender, EventArgs e)
        {
            ShowUserConfirmation(RaiseTrialPeriodExpiredRequestIfNeeded);
        }
    }
}
