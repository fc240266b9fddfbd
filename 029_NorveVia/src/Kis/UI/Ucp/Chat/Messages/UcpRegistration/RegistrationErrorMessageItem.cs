using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Network;
using NorveVia.Kis.UI.Ucp.Chat.Customization;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Common.HtmlConverter;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    /// <summary>
    /// Error of the registration scenario, with the retry that the connection logic gives it.
    /// </summary>
    public sealed class RegistrationErrorMessageItem : ErrorMessageItem
    {
        public RegistrationErrorMessageItem(
            UcpResultCode                    errorCode,
            IUcpCommandControllerBase        commandController,
            UcpRegistrationScenario          scenario,
            Action                           retryAction,
            IOpenUrlService                  openUrlService,
            ProductUrlProvider               productUrlProvider,
            IProxyServerSettingsRequestHolder proxyServerSettingsRequestHolder,
            IReadOnlyList<SupportedCommand>  commands)
            : base(errorCode, commandController, scenario, retryAction, openUrlService, productUrlProvider, proxyServerSettingsRequestHolder, commands)
        {
        }
    }
}
