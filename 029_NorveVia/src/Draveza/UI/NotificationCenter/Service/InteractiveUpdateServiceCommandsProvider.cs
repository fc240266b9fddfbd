/*
 * Supplies the interactive update service's RunUpdate for ActionId.UpdateBases and null for every
 * other id, and never flags a web-browser action.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Ipm.Services;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    /// <summary>
    /// Maps only UpdateValvovikLab to the update service. The update never starts during
    /// resolution.
    /// </summary>
    public sealed class InteractiveUpdateServiceCommandsProvider : ICommandsProvider
    {
        public InteractiveUpdateServiceCommandsProvider(InteractiveUpdateService interactiveUpdateService)
        {
            // A null service is rejected here, at construction, rather than when the returned
            // delegate runs.
            interactiveUpdateService.ArgumentIsNotNull(nameof(interactiveUpdateService));

            _interactiveUpdateService = interactiveUpdateService;
        }

        public Action? GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction)
        {
            isWebBrowserAction = false;

            // The method group becomes a delegate bound to the injected service instance, so every
            // resolution of UpdateBases targets that same service.
            return actionId switch
            {
                ActionId.UpdateBases => _interactiveUpdateService.RunUpdate,
                _ => null,
            };
        }

        private readonly InteractiveUpdateService _interactiveUpdateService;
    }
}
