using System;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    /// <summary>
    /// Maps the new-agreement actions to the agreement dialogs the URL service opens. Other ids
    /// return null so the next provider is tried.
    /// </summary>
    public sealed class OpenUrlServiceCommandsProvider : ICommandsProvider
    {
        private readonly IOpenUrlService _openUrlService;

        public OpenUrlServiceCommandsProvider(IOpenUrlService openUrlService)
        {
            _openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService);
        }

        public Action GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction)
        {
            isWebBrowserAction = false;
            switch (actionId)
            {
                case ActionId.ShowNewKsn:
                    // The navigator's parameterless KSN confirmation passes an empty callback too.
                    return () => _openUrlService.ShowKsnAgreement(() => { });
                case ActionId.ShowNewMarketing:
                    return () => _openUrlService.ShowMarketingAgreement();
                default:
                    return null;
            }
        }
    }
}
