/*
 * Builds view models for notifications that the user has hidden or ignored. TryCreateViewModel
 * first keeps only notifications whose id NotificationsHelpers counts as ignored. It then switches
 * on the id to pick a view-model type, and for some ids it reads a typed payload from the
 * notification and hands it to the builder through With before Build. Every call builds a fresh
 * HiddenNotificationBuilder, which first registers this factory's commands and any customization
 * data as dependencies. Ids without a case go to TraceAndReturnDefault.
 */
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory
{
    /// <summary>
    /// Фабрика для создания вью-моделей скрытых уведомлений
    /// </summary>
    public sealed class HiddenNotificationViewModelFactory : KisNotificationViewModelFactory
    {
        /// <summary>
        /// Handed to every builder, and also used to resolve NotificationsValidator for customized
        /// promo notifications.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Rejects a null container through Guard before storing it; the lazy action provider goes
        /// to the base factory unchanged.
        /// </summary>
        public HiddenNotificationViewModelFactory(IUnityContainer container, Lazy<NotificationActionProvider> notificationActionProvider)
            : base(notificationActionProvider)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));
            _container = container;
        }

        /// <summary>
        /// The result comes in two stages: the Option pipeline at the end filters by id, and only
        /// then does the lambda pick and build the concrete view model.
        /// </summary>
        public override Option<NotificationViewModel> TryCreateViewModel(Notification notification)
        {
            // Defined before use so that it runs only for notifications that pass the ignored-id
            // check at the end of the method.
            Func<Notification, NotificationViewModel> createNotificationViewModel = ignoredNotification =>
            {
                // A new builder per notification, so dependencies registered for one notification
                // are not shared with another; its constructor already registers the commands and
                // any customization data.
                var notificationBuilder = new HiddenNotificationBuilder(_container, _tracer, ignoredNotification, this);
                switch (ignoredNotification.NotificationId)
                {
                    case NotificationId.AccountPasswordProblem:
                        {
                            // The payload is passed to the builder with With so that
                            // WeakPasswordViewModel can receive it as a dependency.
                            var passwordProblemData = ignoredNotification.GetData<AccountPasswordProblemData>();
                            return notificationBuilder.With(passwordProblemData).Build<WeakPasswordViewModel>();
                        }

                    case NotificationId.OpenPortsIgnored: // reading: OpenPortFound; the ignored id that carries OpenPortsData
                        {
                            var openPortsData = notification.GetData<OpenPortsData>();
                            return notificationBuilder.With(openPortsData).Build<OpenPortsNotificationViewModel>();
                        }

                    case NotificationId.WeakSettingsIgnored: // reading: WeakAccountSettingsNotificationIgnored; carries WeakSettingsIgnoredData
                        {
                            var weakSettingsIgnoredData = notification.GetData<WeakSettingsIgnoredData>();
                            return notificationBuilder.With(weakSettingsIgnoredData).Build<WeakSettingsIgnoredViewModel>();
                        }

                    case NotificationId.NetworkWeakSettingsIgnored: // reading: WirelessNetworkWeakSettingsIgnored
                        {
                            var settingsData = notification.GetData<NetworkWeakSettingsData>();
                            return notificationBuilder.With(settingsData).Build<WirelessNetworkWeakSettingIgnoredNotificationViewModel>();
                        }

                    case NotificationId.ThirdPartyUpdatesAvailableIgnored: // reading: ThirdPartyUpgradeRecommendationsExist; the ignored id that carries ThirdPartyUpdatesData
                        {
                            var thirdPartyUpdatesData = notification.GetData<ThirdPartyUpdatesData>();
                            return notificationBuilder.With(thirdPartyUpdatesData).Build<ThirdPartyUpdatesViewModel>();
                        }

                    // Both settings ids use the same view model with no extra payload, relying
                    // only on what the builder constructor registered.
                    case NotificationId.SoundNotificationSettingsIncorrect:
                    case NotificationId.CriticalNotificationSettingsIncorrect:
                        {
                            return notificationBuilder.Build<CustomNotificationViewModel>();
                        }

                    case NotificationId.TaskDisabled:
                        {
                            // Only the component id from ProtectionData goes to the builder, not
                            // the whole payload.
                            var protectionComponentId = notification.GetData<ProtectionData>().ComponentId;
                            return notificationBuilder.With(protectionComponentId).Build<TaskDisabledNotificationViewModel>();
                        }

                    // These six ids share ProblemNotificationViewModel, the same type that
                    // HiddenNotificationBuilder is declared over.
                    case NotificationId.IgnoredProblem: // reading: ComponentDisabled; the ignored component problem, which carries ProtectionData
                    case NotificationId.SecurityAgentHealthProblem:
                    case NotificationId.MsspIpmChannelError:
                    case NotificationId.MsspCertificateInstallError:
                    case NotificationId.WfpHealthProblem:
                    case NotificationId.AutoAlArrIncompatible:
                        return notificationBuilder.Build<ProblemNotificationViewModel>();

                    // These ids, and the two case groups after them, all build
                    // CustomizableNotificationViewModel with no payload; the grouping into three
                    // blocks does not change behaviour.
                    case NotificationId.CoSetupFinishedOnDiskPartNotSupported:
                    case NotificationId.LicenseExpirationWarning:
                    case NotificationId.LicenseIsOverSoon:
                    case NotificationId.LicenseStarterExpired:
                    case NotificationId.LicenseExpired:
                    case NotificationId.LicenseIsInactive:
                    case NotificationId.AutopayCreditCardInfoIsOutdated:
                    case NotificationId.TaskError:
                    case NotificationId.SiteIsMalicious:
                    case NotificationId.ReportBlockPageHtml:
                    case NotificationId.SigSecContentExpired:
                    case NotificationId.GoonerDriverRefusedToWork:
                    case NotificationId.SiteIsPhishingOrGeneralFraud:
                    case NotificationId.GoonerDriverLoadTimeExpired:
                    case NotificationId.SiteMightHaveBeenHacked:
                    case NotificationId.QuarantineWriteError:
                    case NotificationId.PaymentFailed:
                    case NotificationId.WeakAccountSettings:
                    case NotificationId.ProcessingProgress:
                    case NotificationId.LicenseRenewalReminder:
                    case NotificationId.LicenseStarterJustInstalled:
                    case NotificationId.FilesNotFoundOnDirectSettingsConvertationFailed:
                    case NotificationId.AdditionalProtectionLicenseExpirationWarning:
                    case NotificationId.LicenseDisabledByTimeTamperChecker:
                    case NotificationId.LicenseUserNameInvalid:
                    case NotificationId.LicenseIsUnknown:
                    case NotificationId.LicensePageHtml:
                    case NotificationId.DmaErrorCheckStatus:
                    case NotificationId.SequentialUpdateError:
                    case NotificationId.AgentUpdateError:
                        return notificationBuilder.Build<CustomizableNotificationViewModel>();

                    case NotificationId.VideoSurveillanceCacheSizeIncorrect:
                        return notificationBuilder.Build<CustomizableNotificationViewModel>();

                    case NotificationId.LaunchVpnError:
                    case NotificationId.DnsModuleHealthProblem:
                    case NotificationId.FileQuarantineWriteError:
                    case NotificationId.FireWallCheckIdsStatus:
                    case NotificationId.HostTrafficAnalysisDisabled:
                    case NotificationId.FwHealthProblem:
                    case NotificationId.FwProbeSchedulerHealthProblem:
                        return notificationBuilder.Build<CustomizableNotificationViewModel>();

                    case NotificationId.FirewallPortBlocked:
                        // Adds the notification source, mapped through NotificationCommandFactory,
                        // as a dependency for the statistics-aware view model.
                        return notificationBuilder.With(NotificationCommandFactory.GetNotificationSource(NotificationSource)).Build<StatisticsSupportedProblemNotificationViewModel>();

                    case NotificationId.ZalsalioNotConnected:
                        return notificationBuilder.Build<ZalsalioNotConnectedNotificationViewModel>();

                    case NotificationId.IncompatibleSoftwareIgnored: // reading: IncompatibleSoftwareFound; carries IncompatibleSoftwareData
                        {
                            var incompatibleSoftwareData = notification.GetData<IncompatibleSoftwareData>();
                            return notificationBuilder.With(incompatibleSoftwareData).Build<IncompatibleSoftwareNotificationViewModel>();
                        }

                    case NotificationId.HypervisorUnavailable:
                        {
                            var hypervisorData = notification.GetData<HypervisorData>();
                            return notificationBuilder.With(hypervisorData).Build<HypervisorUnavailableViewModel>();
                        }

                    case NotificationId.UpdateError:
                        return notificationBuilder.Build<ProductTypeAwareCustomizableRecommendationViewModel>();

                    case NotificationId.HardDriveHealthDecreasedIgnored: // reading: HddHealthHasDecreased; carries HardDriveHealthData
                        {
                            var hardDriveHealthData = notification.GetData<HardDriveHealthData>();

                            // Two With calls chain on the same builder, so the view model receives
                            // both the health payload and the mapped notification source.
                            return notificationBuilder.With(hardDriveHealthData).With(NotificationCommandFactory.GetNotificationSource(NotificationSource)).Build<HardDriveHealthDecreasedNotificationViewModel>();
                        }

                    case NotificationId.BrowserSslProblemIgnored: // reading: MozillaExceptionExist; carries BrowserSslProblemData
                        {
                            var mozillaSslIssuesData = notification.GetData<BrowserSslProblemData>();
                            // Only the Problem member of the payload is handed to the builder.
                            return notificationBuilder.With(mozillaSslIssuesData.Problem).Build<MozillaNotificationViewModel>();
                        }

                    case NotificationId.SwitchedKsnSegmentIgnored: // reading: KsnModeChanged; the switched KSN segment
                        return notificationBuilder.Build<SwitchedKsnSegmentNotificationViewModel>();

                    case NotificationId.CustomNotificationIgnored: // reading: IpmNotificationIgnored; the ignored customized promo
                        // The promo view model is built only when customized data exists and the
                        // validator, resolved from the container on each call, accepts the
                        // notification itself rather than the data. In any other case,
                        // UnwrapOrCreate yields a null cast to the promo type instead of a view
                        // model.
                        return notification
                            .TryGetCustomizedData()
                                .If(customizationData => _container.Resolve<NotificationsValidator>().IsNotificationValid(notification))
                                .Lift(customizationData => notificationBuilder.With(customizationData).Build<IgnoredCustomizedPromoNotificationViewModel>())
                                .UnwrapOrCreate(() => (IgnoredCustomizedPromoNotificationViewModel) null);
                }

                // Reached only for ignored ids that no case handles; the id is passed so that the
                // fallback can report which one was unhandled.
                return TraceAndReturnDefault(notification.NotificationId);
            };

            // Filtering comes first: a notification whose id is not an ignored one never reaches
            // the switch, and the lambda is not run for it.
            return Option.FromReference(notification)
                .If(n => NotificationsHelpers.IsIgnoredNotification(n.NotificationId))
                .Lift(createNotificationViewModel);
        }

        /// <summary>
        /// Builder that registers the dependencies shared by every hidden-notification view model
        /// before any case-specific With calls are made.
        /// </summary>
        private sealed class HiddenNotificationBuilder : NotificationBuilder<ProblemNotificationViewModel>
        {
            public HiddenNotificationBuilder(IUnityContainer container, ComponentTracer tracer, Notification notification, HiddenNotificationViewModelFactory hiddenNotificationFactory)
                : base(container, notification, hiddenNotificationFactory)
            {
                // Commands come from the factory's variant that does not assert on null. They are
                // registered under the IList of NotificationCommand type, so a view model must ask
                // for that exact type to receive them.
                SetDependency<IList<NotificationCommand>>(hiddenNotificationFactory.CreateCommandsWithoutAssertOnNull(notification));

                // Registers the customization data as an Option. When data is present, its dump is
                // traced as information and the same object is passed through unchanged, so
                // tracing does not alter what the view model gets.
                SetDependency(notification.TryGetCustomizedData().Lift(data =>
                {
                    tracer.TraceInformation($"Ipm customization content received for {notification.NotificationId} notification: {data.Dump()}");
                    return data;
                }));
            }
        }
    }
}
