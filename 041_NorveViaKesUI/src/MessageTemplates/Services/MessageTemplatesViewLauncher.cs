/*
 * Opens the message template editor page in the main window. The given template is wrapped in a
 * DependencyOverride, so when the Unity container builds MessageTemplateViewModel, that exact
 * IMessageTemplate instance is injected. The navigation parameters are passed on unchanged. The
 * main-window navigation is held lazily and resolved on the first call to show the page.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kes.UI.MessageTemplates.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kes.UI.MessageTemplates.Services
{
    class MessageTemplatesViewLauncher : IMessageTemplatesViewLauncher
    {
        public MessageTemplatesViewLauncher(IUnityContainer container,
            Lazy<NavigationInMainWindow> navigationInMainWindow)
        {
            // Both dependencies are checked at construction, so the show method can use them
            // without checks.
            Guard.ArgumentIsNotNull(navigationInMainWindow, null, nameof(navigationInMainWindow));
            Guard.ArgumentIsNotNull(container, null, nameof(container));

            _container = container;
            _navigationInMainWindow = navigationInMainWindow;
        }

        public void ShowMessageTemplateEditorPage(IMessageTemplate messageTemplate,
            Dictionary<string, object> navigationParameters)
        {
            Guard.ArgumentIsNotNull(messageTemplate, null, nameof(messageTemplate));

            // Naming the view and view-model types here decides which page the container resolves
            // and shows.
            _navigationInMainWindow.Value.ShowInMainWindow<View.MessageTemplateView, MessageTemplateViewModel>(
                _container, navigationParameters, new DependencyOverride<IMessageTemplate>(messageTemplate));
        }

        private readonly IUnityContainer _container;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
    }
}
