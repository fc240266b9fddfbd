/*
 * Turns the promo page carried by customized notification data into a deferred navigation action.
 * TryCreatePromoPageNavigation only builds the action. When the caller invokes it, the customized
 * promo page view and its view model are shown in the main window. They are resolved through the
 * injected container, with the promo page, command, button name and content id supplied as
 * dependency overrides.
 */
using NorveVia.Kis.UI.Ipm.PromoPageNotification.View;
using NorveVia.Kis.UI.Ipm.PromoPageNotification.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using System;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    public sealed class CustomNotificationPromoPageViewLauncher : ICustomNotificationPromoPageViewLauncher
    {
        private readonly NavigationInMainWindow _navigationInMainWindow;
        private readonly IUnityContainer _container;

        public CustomNotificationPromoPageViewLauncher(
            NavigationInMainWindow navigationInMainWindow,
            IUnityContainer container)
        {
            _navigationInMainWindow = Guard.EnsureArgumentIsNotNull(navigationInMainWindow);
            _container = Guard.EnsureArgumentIsNotNull(container);
        }

        /// <summary>
        /// Lift maps the promo page option, so when the data has no promo page the result carries
        /// no action and there is nothing to navigate to.
        /// </summary>
        public Option<Action> TryCreatePromoPageNavigation(CustomizedNotificationData customizationData, NotificationCommand command)
        {
            Guard.ArgumentIsNotNull(customizationData);
            Guard.ArgumentIsNotNull(command);

            return customizationData.PromoPage.Lift(promoPage => new Action(() => _navigationInMainWindow.ShowInMainWindow<CustomizedPromoPageNotificationView, CustomizedPromoPageNotificationViewModel>(
                _container,
                null,
                new DependencyOverride<RecommendationPromoPage>(promoPage),
                new DependencyOverride<NotificationCommand>(command),
                new DependencyOverride<Option<string>>(Option.FromReference(customizationData.ButtonName)),
                new DependencyOverride<Guid>(customizationData.ContentId))));
        }
    }
}
