/*
 * Prepares the alert about weak Wi-Fi settings from an AskNetworkWeakSettings request. The number
 * of security flaws selects the alert state and its severity, and a single flaw also exposes its
 * type. The alert does not write a result code. Closing finishes the context as cancelled, and
 * "details" opens the home device protection view for the request's adapter and finishes it as
 * decided. When the home device protection view or the total scan view is focused, the alert
 * cancels itself during construction.
 */
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel.HomeDeviceProtection
{
    /// <summary>
    /// View Model for <see cref="NorveVia.Kis.UI.Alerts.View.HomeDeviceProtection.HdpWeakSettingsFoundAlertView"/>
    /// </summary>
    public sealed class HdpWeakSettingsFoundAlertViewModel : BaseAlertViewModel
    {
        public HdpWeakSettingsFoundAlertViewModel(
            IParameterizedAlertContext<AskNetworkWeakSettings> parameterizedAlertContext,
            PremiumFeaturesAvailabilityProvider premiumServicesAvailabilityProvider,
            ViewFocusStateProvider viewFocusStateProvider,
            System.Func<IHomeDeviceProtectionViewLauncher> homeDeviceProtectionViewLauncherFactory,
            InformationCommandFactory informationCommandFactory)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext);
            Guard.ArgumentIsNotNull(premiumServicesAvailabilityProvider);
            Guard.ArgumentIsNotNull(viewFocusStateProvider);
            Guard.ArgumentIsNotNull(homeDeviceProtectionViewLauncherFactory);
            Guard.ArgumentIsNotNull(informationCommandFactory);

            AskNetworkWeakSettings askWeakSettings = parameterizedAlertContext.RequestParameter;

            NetworkName = askWeakSettings.Ssid;
            WeakSettingsQuantity = askWeakSettings.SecurityFlaw.Count;
            // Example: 3 flaws gives SeveralWeakSettings and Medium severity, and 0 flaws gives
            // EmptyWeakSetting and Attention.
            AlertState = WeakSettingsQuantity switch
            {
                0 => State.EmptyWeakSetting,
                1 => State.SingleWeakSetting,
                _ => State.SeveralWeakSettings
            };
            Severity = AlertState == State.EmptyWeakSetting
                ? AlertSeverity.Attention
                : AlertSeverity.Medium;

            if (AlertState == State.SingleWeakSetting)
            {
                // The first flaw is cast to SecurityFlaw. In the other states FlawType stays null.
                FlawType = (SecurityFlaw)askWeakSettings.SecurityFlaw.First();
            }

            // The same help link, the one for several weak settings, is used for every state.
            ShowMoreInfoCommand =
                informationCommandFactory.GetHelpHomeDeviceProtectionSeveralWirelessWeakSettingsFoundAlertLinkCommand();

            CloseCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                AlertTracer.TraceInformation($"User closed Hdp wireless network weak settings found alert with no actions");
                // Closing finishes the context as cancelled, not decided.
                parameterizedAlertContext.TrySetCancelled();
            });

            GoToDetailsCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                // The adapter id is read from the request when the command runs, so the view opens
                // on the adapter this alert was raised for.
                string adapterId = askWeakSettings.AdapterId;
                // The launcher factory is called each time the command runs, rather than once in
                // the constructor.
                homeDeviceProtectionViewLauncherFactory().ShowHomeNetworkDeviceProtectionForSpecificAdapterId(adapterId);
                AlertTracer.TraceInformation("Home Device Protection window shown for {0} adapterId from {1} alert", adapterId,
                    nameof(HdpWeakSettingsFoundAlertViewModel));
                // The context is marked decided only after the view has been asked to open.
                parameterizedAlertContext.TrySetDecided();
            });

            // check focus state
            if (viewFocusStateProvider.IsHdpViewVisibleAndFocused() ||
                viewFocusStateProvider.IsTotalScanVisibleAndFocused())
            {
                AlertTracer.TraceInformation("Home Device Protection Network Weak Settings Alert hide because of HdpView is visible and focused.");
                // When the user is already on the relevant view, the alert cancels itself, just as
                // closing it does.
                parameterizedAlertContext.TrySetCancelled();
            }

            // Both values are set after the focus check, so they are filled even for an alert that
            // has already cancelled itself.
            Media = (Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.ConnectionMedia)askWeakSettings.Media;
            // Premium availability is queried once, at construction time. Later changes are not
            // reflected in this property.
            HasPremiumServices = premiumServicesAvailabilityProvider.GetAvailability().HasPremiumServices;
        }

        /// <summary>
        /// State of the weak settings alert by the count of detected weak settings.
        /// </summary>
        public enum State
        {
            /// <summary>
            /// The members are assigned in the constructor from the flaw count: 0, then 1, then
            /// more than 1.
            /// </summary>
            EmptyWeakSetting,
            SingleWeakSetting,
            SeveralWeakSettings
        }

        /// <summary>
        /// AlertState describes state of weak setting alert.
        /// </summary>
        public State AlertState
        {
            get;
        }

        /// <summary>
        /// Public network name
        /// </summary>
        public string NetworkName
        {
            get;
        }

        /// <summary>
        /// wifi connection type.
        /// </summary>
        public Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.ConnectionMedia Media
        {
            get;
        }

        /// <summary>
        /// Count of detected weak settings
        /// </summary>
        public int WeakSettingsQuantity
        {
            get;
        }

        /// <summary>
        /// In case of single weak setting found alert contains its type.
        /// </summary>
        public SecurityFlaw? FlawType
        {
            get;
        }

        /// <summary>
        /// Taken from the premium features availability provider when the alert is created.
        /// </summary>
        public bool HasPremiumServices
        {
            get;
        }

        /// <summary>
        /// Command to navigate to wireless protection.
        /// </summary>
        public ICommand GoToDetailsCommand
        {
            get;
        }

        /// <summary>
        /// Command to set state 'No actions'
        /// </summary>
        public ICommand CloseCommand
        {
            get;
        }

        /// <summary>
        /// Opens correspondent help article.
        /// </summary>
        public ICommand ShowMoreInfoCommand
        {
            get;
        }
    }
}
