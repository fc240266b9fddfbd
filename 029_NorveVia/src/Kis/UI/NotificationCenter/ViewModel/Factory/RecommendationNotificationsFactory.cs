/*
 * Turns recommendation notifications into notification view models. TryCreateViewModel filters out
 * notifications that are not recommendations and sends the rest to CreateViewModel, which picks a
 * view model type from the notification id and adds any id-specific payload. The nested builder's
 * constructor registers the optional customization data and a list of notification commands as
 * dependencies before Build is called. When customization data is present, an unresolved
 * promo-page action can be replaced by a navigation built from another action. Otherwise the
 * commands come from the factory's CreateCommandsWithoutAssertOnNull.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Eka.Optional;

using static NorveVia.UI.Framework.Eka.Extensions.Optional.OptionExtensions;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory
{
    public class RecommendationNotificationsFactory : KisNotificationViewModelFactory
    {
        /// <summary>
        /// Passed to every builder: the base builder receives it, and the promo-page logic resolves
        /// its launcher from it.
        /// </summary>
        private readonly IUnityContainer _container;

        public RecommendationNotificationsFactory(IUnityContainer container, Lazy<NotificationActionProvider> notificationActionProvider)
            : base(notificationActionProvider)
        {
            _container = container.EnsureArgumentIsNotNull();
        }

        public override Option<ViewModel.NotificationViewModel> TryCreateViewModel(Notification notification)
        {
            // A null notification is rejected by the guard before any filtering happens.
            notification.ArgumentIsNotNull();

            // Wraps the notification, filters it with IsRecommendation and maps it through
            // CreateViewModel, so a view model is built only for recommendation ids.
            return
                Option.Some(notification)
                    .If(IsRecommendation)
                    .Lift(CreateViewModel);
        }

        private ViewModel.NotificationViewModel CreateViewModel(Notification notification)
        {
            // A new builder is made per call, and its constructor has already registered the
            // customization data and commands.
            var notificationBuilder = new CustomizableRecommendationNotificationBuilder(_container, _tracer, notification, this);

            switch (notification.NotificationId)
            {
                // These three ids share one view model type and pass no payload.
                case NotificationId.SafeKidsNotConnectedHigh:
                case NotificationId.SafeKidsNotConnectedLow:
                case NotificationId.DnsAppNotConnected:
                    return notificationBuilder.Build<SafeKidsNotConnectedViewModel>();
                case NotificationId.HypervisorUnavailable:
                    // Each payload is read with GetData for the type matching its id, then
                    // supplied to the view model through With before Build.
                    return notificationBuilder.With(notification.GetData<HypervisorData>()).Build<HypervisorUnavailableViewModel>();
                case NotificationId.RecommendedComponentIsDisabled:
                    // Only the component id is passed here, not the whole protection data.
                    return notificationBuilder.With(notification.GetData<ProtectionData>().ComponentId).Build<ComponentDisabledViewModel>();
                case NotificationId.HardDriveHealthDecreased:
                    // Besides the drive data, this passes the notification source derived from the
                    // factory's NotificationSource.
                    return notificationBuilder.With(notification.GetData<HardDriveHealthData>()).
                        With(NotificationCommandFactory.GetNotificationSource(NotificationSource)).
                            Build<HardDriveHealthDecreasedNotificationViewModel>();
                case NotificationId.BrowserSslProblem:
                    return notificationBuilder.With(notification.GetData<BrowserSslProblemData>().Problem).Build<MozillaNotificationViewModel>();
                case NotificationId.SwitchedKsnSegment:
                    return notificationBuilder.Build<SwitchedKsnSegmentNotificationViewModel>();
                case NotificationId.EnableProtComponentRecommendation:
                    return notificationBuilder.Build<ProductTypeAwareCustomizableRecommendationViewModel>();
                case NotificationId.IncompatibleSoftware:
                    return notificationBuilder.With(notification.GetData<IncompatibleSoftwareData>()).Build<IncompatibleSoftwareNotificationViewModel>();
                case NotificationId.Statistics:
                    return notificationBuilder.
                        With(NotificationCommandFactory.GetNotificationSource(NotificationSource)).
                            Build<StatisticsSupportedProblemNotificationViewModel>();
                case NotificationId.ZalsalioNotConnected:
                    return notificationBuilder.Build<ZalsalioNotConnectedNotificationViewModel>();
                case NotificationId.TryTrial:
                    return notificationBuilder.Build<TryTrialNotificationViewModel>();
                case NotificationId.ProtectionScoreEnabled:
                    return notificationBuilder.With(notification.GetData<ProtectionScoreData>()).Build<ProtectionScoreEnabledNotificationViewModel>();
                case NotificationId.ProtectionScoreCompleted:
                    return notificationBuilder.Build<ProtectionScoreConfiguredNotificationViewModel>();
                // Any other recommendation id falls back to the generic customizable view model.
                default:
                    return notificationBuilder.Build<CustomizableNotificationViewModel>();
            }
        }

        /// <summary>
        /// RateApplication is excluded even when the helper counts its id as a recommendation.
        /// </summary>
        private static bool IsRecommendation(Notification notification) => 
            notification.NotificationId != NotificationId.RateApplication && NotificationsHelpers.IsRecommendationNotification(notification.NotificationId);

        /// <summary>
        /// Sets up dependencies for the recommendation view models: the optional customization data
        /// and the command list.
        /// </summary>
        private sealed class CustomizableRecommendationNotificationBuilder
            : NotificationBuilder<CustomizableNotificationViewModel>
        {
            public CustomizableRecommendationNotificationBuilder(IUnityContainer container, ComponentTracer tracer, Notification notification,
                RecommendationNotificationsFactory recommendationNotificationsFactory) : base(
                container, notification, recommendationNotificationsFactory)
            {
                // Registered even when the option is empty, so view models always receive this
                // dependency.
                SetDependency<Option<CustomizedNotificationData>>(notification.TryGetCustomizedData());
                
                notification.TryGetCustomizedData().Do(customizationData =>
                {
                    tracer.TraceInformation($"Ipm customization content received for {notification.NotificationId} notification: {customizationData.Dump()}");
                    var commandFactory = new NotificationCommandFactory(notification);
                    // Pairs each allowed action id with the action the factory resolves for it and
                    // the out flag telling whether it is a recommendation action.
                    Option.FromReference(notification
                            .AllowedActions
                            .Select(id =>
                            {
                                bool isRecommendationAction;
                                return (actionId: id, recommendationAction: recommendationNotificationsFactory.GetCommandAction(id, notification, out isRecommendationAction), isRecommendationAction);
                            })
                            .ToList())
                            .If(actions =>
                                actions.Any(action => action.recommendationAction != null) &&
                                actions.Any(action => action.actionId == ActionId.PromoOpenPage && action.recommendationAction == null))
                            .Chain(actions =>
                            {
                                // The first resolved action in AllowedActions order drives the
                                // promo page, and its command is created with the Promoter source.
                                var promoPageAction = actions.First(action => action.recommendationAction != null);
                                var promoPageLauncher = container.Resolve<ICustomNotificationPromoPageViewLauncher>();
                                var promoPageNavigation = promoPageLauncher.TryCreatePromoPageNavigation(customizationData,
                                    commandFactory.CreateCommand(promoPageAction.actionId, promoPageAction.recommendationAction, promoPageAction.isRecommendationAction, NotificationCommandSource.Promoter));

                                // The new list starts with a PromoOpenPage entry carrying the
                                // navigation, followed by the other resolved actions. The action
                                // used for the promo page is removed by Except, and the unresolved
                                // PromoOpenPage entry is dropped by the null filter.
                                return promoPageNavigation.Lift(promoPageNavigation => new[]
                                    {(ActionId.PromoOpenPage, promoPageNavigation, promoPageAction.isRecommendationAction)}
                                    .Concat(actions.Except(new[] {promoPageAction})
                                        .Cast<(ActionId id, Action action, bool isRecommendationAction)>()
                                        .Where(a => a.action != null))
                                    .ToList());
                            })
                            .Lift(actions => actions.Select(action => commandFactory.CreateCommand(action.Item1, action.Item2, action.Item3, recommendationNotificationsFactory.NotificationSource)))
                            .Lift(commands => commands.WhereNotNull())
                            .Do(commands => SetDependency<IList<NotificationCommand>>(commands.ToList()))
                            .Otherwise(() => { SetDependency<IList<NotificationCommand>>(recommendationNotificationsFactory.CreateCommandsWithoutAssertOnNull(notification)); });
                }).Otherwise(() => { SetDependency<IList<NotificationCommand>>(recommendationNotificationsFactory.CreateCommandsWithoutAssertOnNull(notification)); });
            }
        }
    }
}
