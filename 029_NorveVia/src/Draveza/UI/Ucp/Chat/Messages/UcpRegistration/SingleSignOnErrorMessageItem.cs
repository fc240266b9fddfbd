/*
 * Backs a chat message that reports a single sign-on failure with its identity provider and result
 * code. Both of its commands send the user back to login through the command controller. The
 * portal command first opens the management console, and it can run only for the multi-factor
 * error. Through the statistics modifier interfaces, the shown and click events of this message
 * carry the numeric code and enum name of the error.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;


namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    [UiEventStatistics]
	[SuppressMessage("UIEventStatistics", "KL0205:Class has statistics tag, but does not implement IUiEventModifier")]
    public sealed class SingleSignOnErrorMessageItem : MessageItem, IUiEventModifierForShown, IUiEventModifierForClick
    {
        public SingleSignOnErrorMessageItem(
            IdentityProviderId identityProviderId, 
            UcpResultCode errorCode, 
            IUcpCommandController commandController,
            BrinenoPortalRedirector brinenoPortalRedirector)
        {
            // Only the reference-type dependencies are guarded; the identity provider id and error
            // code are stored as given.
            Guard.ArgumentIsNotNull(commandController, nameof(commandController));
            Guard.ArgumentIsNotNull(brinenoPortalRedirector, nameof(brinenoPortalRedirector));

            IdentityProviderId = identityProviderId;
            ErrorCode = errorCode;
            // Only the single sign-on multi-factor code (RequiresHumanInteraction in another
            // generation) makes the portal command executable; for every other error only Back can run.
            IsMultiFactorAuthenticationRequired = ErrorCode == UcpResultCode.SsoMultiFactorAuthenticationRequired;

            GoToPortalCommand = new NavigateExternalCommand(
                () =>
                {
                    // The type name is passed to the redirector, and login is retried after the
                    // console has been opened.
                    brinenoPortalRedirector.ShowManagmentConsole(GetType().Name);
                    commandController.RetryLogin(this);
                },
                () => IsMultiFactorAuthenticationRequired);

            // The Back command only retries login and has no condition, so it is always
            // executable.
            BackCommand = new DelegateCommand(() => commandController.RetryLogin(this));
        }

        public ICommand GoToPortalCommand { get; }
        public ICommand BackCommand { get; }

        public IdentityProviderId IdentityProviderId { get; }
        public UcpResultCode ErrorCode { get; }
        /// <summary>
        /// Computed once in the constructor and never changed, so the portal command's availability
        /// stays fixed and needs no re-query.
        /// </summary>
        public bool IsMultiFactorAuthenticationRequired { get; }

        /// <summary>
        /// `ToString()` on the enum gives the member name, or the number itself when the value
        /// matches no defined member.
        /// </summary>
        void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder) =>
            builder.SetData(
                new ShowChatErrorData {
                    ErrorCode = (int)ErrorCode,
                    ErrorName = ErrorCode.ToString()
                });

        /// <summary>
        /// Click events carry the same error data whichever command was clicked.
        /// </summary>
        void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder) =>
            builder.SetData(
                new ClickChatErrorData {
                    ErrorCode = (int)ErrorCode,
                    ErrorName = ErrorCode.ToString()
                });
    }
}
