/*
 * Turns notifications whose id NotificationsHelpers classes as a license notification into view
 * models. TryCreateViewModel filters by that check and hands accepted notifications to
 * CreateViewModel. That method starts one NotificationBuilder, which already carries the id,
 * severity and commands. A switch on the id then picks the concrete view model type and any
 * payload read from the notification. Sub-account state comes from the active license profile and
 * is passed into the view models that show license data or a functionality level.
 */
using NorveVia.Kis.BL.Contracts.Account;
using NorveVia.Kis.BL.Contracts.Licensing;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Binders;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using System;
using NorveVia.Kis.UI.NotificationCenter.Service;


namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory
{
    public sealed class LicenseNotificationFactory : KisNotificationViewModelFactory
    {
        /// <summary>
        /// Read on every CreateViewModel call for the account profile, so the sub-account flag
        /// reflects the current profile at creation time.
        /// </summary>
        private readonly ActiveLicenseStateProvider _licenseProvider;
        private readonly Lazy<IDetailedLicenseStateProvider> _detailedLicenseStateProvider;
        /// <summary>
        /// Passed to each NotificationBuilder so the view models are resolved from this container.
        /// </summary>
        private readonly IUnityContainer _container;
        
        public LicenseNotificationFactory(IUnityContainer container, 
            ActiveLicenseStateProvider licenseProvider, 
            Lazy<IDetailedLicenseStateProvider> detailedLicenseStateProvider, 
            Lazy<NotificationActionProvider> notificationActionProvider) : base(notificationActionProvider)
        {
            _licenseProvider = Guard.EnsureArgumentIsNotNull(licenseProvider, nameof(licenseProvider));
            _detailedLicenseStateProvider = Guard.EnsureArgumentIsNotNull(detailedLicenseStateProvider, nameof(detailedLicenseStateProvider));
            _container = Guard.EnsureArgumentIsNotNull(container, nameof(container));
        }

        /// <summary>
        /// The notification is kept only if IsLicenseNotification accepts it, then lifted through
        /// CreateViewModel, so non-license ids never reach the switch.
        /// </summary>
        public override Option<NotificationViewModel> TryCreateViewModel(Notification notification)
        {
            // Checked before wrapping, because IsLicenseNotification reads NotificationId without
            // a null test.
            Guard.ArgumentIsNotNull(notification, nameof(notification));
            return Option.Some(notification)
                .If(IsLicenseNotification)
                .Lift(CreateViewModel);
        }

        private NotificationViewModel CreateViewModel(Notification notification)
        {
            var productMode = _licenseProvider.UcpAccountProfileInfo;
            // True only for the child profile value; any other profile, including unknown ones,
            // counts as a main account.
            var isSubAccount = productMode == UcpAccountProfileInfo.UcpAccountProfileInfoChild;
            // One builder serves every branch; Build<T> chooses the concrete type, and With adds
            // dependencies on top of the id, severity and command delegate set in its constructor.
            var builder = new NotificationBuilder<ProblemNotificationViewModel>(_container, notification, this);
            switch (notification.NotificationId)
            {
                case NotificationId.LicenseFunctionalityLevelError:
                    // Same path as the long expiration and problem group below, so these ids
                    // expect a LicenseData payload.
                    return GetLicenseNotificationViewModelWithLicenseData(builder, notification, isSubAccount);
                case NotificationId.LicenseFunctionalityNotSupported:
                    // Goes the same way as the case above, also reading LicenseData.
                    return GetLicenseNotificationViewModelWithLicenseData(builder, notification, isSubAccount);
                case NotificationId.LicenseExpirationInThreeMonths:
                case NotificationId.LicenseNotActivated:
                case NotificationId.LicenseExpirationInOneMonth:
                case NotificationId.LicenseExpired:
                case NotificationId.LicenseExpirationInTwoWeeks:
                case NotificationId.LicenseCorrupted:
                case NotificationId.LicenseInfoCorruptedNotification:
                case NotificationId.TargetPlatformDoesNotSupportUserTasks:
                case NotificationId.VultureProblemFound:
                case NotificationId.VultureProblemFoundNative:
                case NotificationId.VultureComponentsMissing:
                case NotificationId.VultureComponentsMissingNative:
                case NotificationId.IpmSubscriptionExpired:
                case NotificationId.IpmMoveSubscription:
                case NotificationId.IpmSubscriptionExpirationInThreeMonths:
                case NotificationId.IpmSubscriptionExpirationInOneMonth:
                case NotificationId.IpmSubscriptionExpirationInTwoWeeks:
                case NotificationId.LicenseExpirationInOneDay:
                case NotificationId.IpmTrialSubscriptionExpired:
                case NotificationId.VultureProblemFoundNativeKsde:
                case NotificationId.VultureProblemFoundNativeFcc:
                case NotificationId.PrivacyLicenseExpiredOnOff:
                case NotificationId.PrivacyLicenseExpiredFree:
                case NotificationId.PrivacyLicenseExpiredOn:
                case NotificationId.PrivacyLicenseExpired:
                    // These ids all carry LicenseData, whose functionality level, expiration date
                    // and remaining days end up on the view model.
                    return GetLicenseNotificationViewModelWithLicenseData(builder, notification, isSubAccount);
                case NotificationId.LicenseBlocked:
                case NotificationId.Blocked:
                case NotificationId.EmailConfirmationBlocked:
                case NotificationId.InactiveAccessBlocked:
                case NotificationId.BlockedUnsafeSystem:
                case NotificationId.BlockedBrokenLicense:
                case NotificationId.C2PWasDisabled:
                case NotificationId.ContentFilteringServiceBlocked:
                case NotificationId.BlockedActivatedLicense:
                case NotificationId.BlockedOnPortal:
                case NotificationId.BlockedSafeKid:
                case NotificationId.BlockedVpnBrokenAccess:
                case NotificationId.BlockedCloudDiscoveryService:
                case NotificationId.BlockedVpnDeveloperMode:
                case NotificationId.BlockedVpnHardwareComponentMissing:
                case NotificationId.BlockedVpnAccountActivationError:
                case NotificationId.BlockedVpnComponentsCorrupted:
                case NotificationId.BlockedKedLic:
                case NotificationId.BlockedPrivacyKedLic:
                    // Blocked states carry a bare FunctionalityLevel payload instead of
                    // LicenseData, so no due date or remaining days are set.
                    return GetLicenseNotificationViewModelWithFunctionalityLevel(builder, notification, isSubAccount);
                case NotificationId.BlockedNoLicense:
                case NotificationId.RemoteActivation:
                case NotificationId.BlockedNotActivatedPremium:
                case NotificationId.BlockedExpiredSubscription:
                case NotificationId.BlockedSubscriptionUpgradeRequired:
                case NotificationId.BlockedRemoteActivation:
                case NotificationId.BlockedNotActivatedCrucialForReceivingUpdates:
                case NotificationId.SuspendedBySubscriptionLifecycle:
                case NotificationId.Suspended:
                case NotificationId.SuspendedForSafeKid:
                case NotificationId.NotActiveForSafeKid:
                case NotificationId.UnboundLicenseLimited:
                case NotificationId.NotActivated:
                case NotificationId.LicenseFreeFunctionality:
                case NotificationId.CloudDiscoveryServiceDisabled:
                case NotificationId.ContentFilteringServiceDisabled:
                case NotificationId.VpnRestrictedForProxyDisabled:
                case NotificationId.VpnRestrictedDueToTrafficLimit:
                case NotificationId.VpnRestrictedForProtocolDisabled:
                case NotificationId.VpnPowerSavingBlocked:
                case NotificationId.VpnSilentModeBlocked:
                case NotificationId.VpnActivated:
                case NotificationId.VpnBrokenAccess:
                case NotificationId.VpnDeviceAlreadyActivated:
                case NotificationId.VpnTrialIsNotSupported:
                case NotificationId.NotFound:
                    // These ids read no payload; the view model gets only the id, severity and
                    // commands from the builder.
                    return builder.Build<UnboundReasonLicenseNotificationViewModel>();
                case NotificationId.TierRestrictionTrialDetailed:
                case NotificationId.TierRestrictionRenewProtection:
                case NotificationId.TierRestrictionUpgradeYourPlan:
                    // The Tier value from the portal license data is cast to KnownTiers; the cast
                    // does not check that the value is a defined member.
                    return builder
                        .With((KnownTiers)notification.GetData<ReservedPortalLicenseData>().Tier)
                        .Build<ReservedLicenseNotificationViewModel>();
                case NotificationId.FunctionIpmSubscriptionTransferredToAnotherAccount:
                    // The IPM payload is passed whole to the view model as a dependency.
                    return builder
                        .With(notification.GetData<IpmLicenseNotificationData>())
                        .Build<IpmNotificationViewModel>();
                case NotificationId.LicenseOk:
                case NotificationId.VultureOk:
                    // Success states use a separate view model and read no payload.
                    return builder.Build<LicenseOkNotificationViewModel>();
                default:
                    // Reached by ids that IsLicenseNotification accepts but that no case above
                    // lists.
                    return TraceAndReturnDefault(notification.NotificationId);
            }
        }

        private static bool IsLicenseNotification(Notification notification)
        {
            return NotificationsHelpers.IsLicenseNotification(notification.NotificationId);
        }
        
        /// <summary>
        /// Null is passed as the source to every command this factory creates through the base
        /// class.
        /// </summary>
        protected override NotificationCommandSource? NotificationSource
        {
            get { return null; }
        }

        /// <summary>
        /// Functionality level and sub-account flag are supplied as build dependencies, while the
        /// description visibility, expiration date and remaining days are assigned as properties
        /// after Build.
        /// </summary>
        private LicenseNotificationViewModel GetLicenseNotificationViewModelWithLicenseData(NotificationBuilder<ProblemNotificationViewModel> notificationBuilder, Notification notification, bool isSubAccount)
        {
            var licenseData = notification.GetData<LicenseData>();
            var vm = notificationBuilder
                .With(licenseData.FunctionalityLevel)
                .With(isSubAccount)
                .Build<LicenseNotificationViewModel>();
            // Depends on both the notification id and the sub-account flag, so the same id can
            // hide its description for a child profile only.
            vm.IsHiddenDescription = ShouldHideDescription(notification.NotificationId, isSubAccount);
            vm.DueDate = licenseData.ExpirationDate;
            vm.RemainsDays = licenseData.RemainingDays;
            return vm;
        }
        
        /// <summary>
        /// Used for blocked states; it sets only description visibility, leaving DueDate and
        /// RemainsDays at whatever the view model defaults to.
        /// </summary>
        private LicenseNotificationViewModel GetLicenseNotificationViewModelWithFunctionalityLevel(NotificationBuilder<ProblemNotificationViewModel> notificationBuilder, Notification notification, bool isSubAccount)
        {
            var vm = notificationBuilder
                .With(notification.GetData<FunctionalityLevel>())
                .With(isSubAccount)
                .Build<LicenseNotificationViewModel>();
            vm.IsHiddenDescription = ShouldHideDescription(notification.NotificationId, isSubAccount);
            return vm;
        }
    }
}
