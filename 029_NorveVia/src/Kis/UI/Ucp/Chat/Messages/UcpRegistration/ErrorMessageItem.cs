/*
 * Abstract base for chat error messages in a registration scenario. It holds a result code and
 * builds the bound commands: retry, proxy settings, other email, learn more and skip. The
 * constructor checks its dependencies and wraps each callback in a command. The error code and its
 * name are attached to both shown and click statistics events.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Ucp.Chat.Customization;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Settings.ViewModel.Network;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    public abstract class ErrorMessageItem :
        UcpMessageWithCustomizedCommands
        , IUiEventModifierForShown
        , IUiEventModifierForClick
    {
        protected ErrorMessageItem(
            UcpResultCode                    errorCode,
            IUcpCommandControllerBase        commandController,
            UcpRegistrationScenario          scenario,
            Action                           retryAction,
            IOpenUrlService                  openUrlService,
            ProductUrlProvider               productUrlProvider,
            IProxyServerSettingsRequestHolder proxyServerSettingsRequestHolder,
            IReadOnlyList<SupportedCommand>  commands)
            : base(commands)
        {
            // Only these five are checked. errorCode, scenario and commands are not, so the
            // lambdas below can capture the checked services without null checks later.
            Guard.ArgumentIsNotNull(commandController);
            Guard.ArgumentIsNotNull(retryAction);
            Guard.ArgumentIsNotNull(openUrlService);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(proxyServerSettingsRequestHolder);

            ErrorCode = errorCode;
            RetryCommand = new DelegateCommand(retryAction);

            ShowProxySettingsCommand = new DelegateCommand(proxyServerSettingsRequestHolder.RaiseInteractionRequest);

            // The lambda passes this item to the controller and runs only when the command
            // executes, not during construction.
            UseOtherEmailCommand = new DelegateCommand(() => commandController.UseOtherEmail(this));

            UcpDisabledLearnMoreCommand = new NavigateExternalCommand(() => openUrlService.TryOpenUrl(productUrlProvider.HelpUrlBrinenoConnectionDeniedLink()));

            // With no SkipError entry in the supported list, a no-op command whose CanExecute
            // returns false is used instead. SkipErrorCommand is then never null and CanSkipError
            // reads false.
            SkipErrorCommand = GetSupportedCommand(SupportedCommandId.SkipError) ?? new DelegateCommand(() => { }, () => false);

            Scenario = scenario;
            ProxyServerSettingsRequest = proxyServerSettingsRequestHolder.GetInteractionRequest();
        }
        public ICommand RetryCommand { get; }
        public ICommand ShowProxySettingsCommand { get; }
        public ICommand UcpDisabledLearnMoreCommand { get; }
        public ICommand UseOtherEmailCommand { get; }
        public ICommand SkipErrorCommand { get; }
        public bool CanSkipError => SkipErrorCommand.CanExecute(null);
        public UcpResultCode ErrorCode { get; }
        public object ProxyServerSettingsRequest { get; }

        /// <summary>
        /// Shown and click events carry the same pair: the code cast to int and the name from
        /// ConvertErrorToString.
        /// </summary>
        void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder)
            => builder.
                SetData(new ShowChatErrorData()
                {
                    ErrorCode = (int) ErrorCode,
                    ErrorName = ConvertErrorToString()
                });

        void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder)
            => builder.
                SetData(new ClickChatErrorData()
                {
                    ErrorCode = (int) ErrorCode,
                    ErrorName = ConvertErrorToString()
                });

        private string ConvertErrorToString()
        {
            // A value with no declared enum member, such as (UcpResultCode)9999, would ToString as
            // "9999". It is reported as UnknownError instead.
            return Enum.IsDefined(typeof(UcpResultCode), ErrorCode) ? ErrorCode.ToString() : "UnknownError";
        }
    }
}
