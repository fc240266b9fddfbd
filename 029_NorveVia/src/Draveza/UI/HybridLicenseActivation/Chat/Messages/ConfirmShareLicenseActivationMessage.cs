/*
 * Builds the chat message that asks the user to confirm activating a shared license and offers two
 * actions, continuing with the license owner or using a sub-account. The constructor sets the
 * cancel flag from the active-license state and the sub-account flag from the handler. It then
 * derives the message type, which must come after the sub-account flag because GetMessageType
 * reads it. Both commands only log and forward to the handler. When the window-shown statistics
 * event is built, the handler's token id is attached only if it parses as a GUID.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class ConfirmShareLicenseActivationMessage : ShareLicenseBaseMessage<IHybridActivationConfirmShareLicenseActivationHandler>, IUiEventModifierForShown
    {
        public ConfirmShareLicenseActivationMessage(
            IHybridActivationConfirmShareLicenseActivationHandler handler,
            IWizardViewModel wizardViewModel,
            IActiveLicenseStateProvider activeLicenseStateProvider,
            ViewNavigator viewNavigator,
            UcpClient ucpClient) : base(handler, wizardViewModel, activeLicenseStateProvider, viewNavigator)
        {
            // Cancel is offered only when a license is already active at construction time; later
            // license changes do not update it.
            CanCancel = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider, nameof(activeLicenseStateProvider)).HasActiveLicense;
            CanCreateSubAccount = Handler.CanShareLicense();
            // Must stay after the CanCreateSubAccount assignment, otherwise GetMessageType would
            // see false and always return NotSharable.
            MessageType = GetMessageType(Guard.EnsureArgumentIsNotNull(ucpClient, nameof(ucpClient)));
            ContinueCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Handler.ConnectToLicenseOwner");
                Handler.ConnectToLicenseOwner();
            });
            CreateSubAccountCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Handler.UseSubAccount");
                Handler.UseSubAccount();
            });
        }

        public ICommand ContinueCommand { get; }

        public ICommand CreateSubAccountCommand { get; }

        /// <summary>
        /// Not cached, so each read of the property calls the handler again.
        /// </summary>
        public string LicenseOwnerEmail => Handler.GetLicenseOwnerEmail();

        public bool CanCancel { get; }

        public bool CanCreateSubAccount { get; }

        public ConfirmShareLicenseActivationMessageType MessageType { get; }

        public override bool ShouldConfirmExit => true;

        public void ModifyWindowShownEvent(UiEventBuilder builder)
        {
            string licenseTokenId = Handler.GetLicenseTokenId();
            // A token id that is null, empty or not a GUID leaves the event without data instead
            // of throwing.
            if (Guid.TryParse(licenseTokenId, out Guid tokenId))
            {
                builder.SetData(new ShareLinkMessageShownData
                {
                    TokenId = tokenId
                });
            }
        }


        /// <summary>
        /// Checks run in order: not shareable wins over everything, then not registered with UCP
        /// gives NotConnected, then registered gives Connected if confirmed or ConnectedUntrusted
        /// if not.
        /// </summary>
        private ConfirmShareLicenseActivationMessageType GetMessageType(UcpClient ucpClient)
        {
            if (!CanCreateSubAccount)
            {
                return ConfirmShareLicenseActivationMessageType.NotSharable;
            }

            var ucpConnectionStatus = Guard.EnsureArgumentIsNotNull(ucpClient, nameof(ucpClient)).GetConnectionStatus();
            if (!ucpConnectionStatus.IsRegistered())
            {
                return ConfirmShareLicenseActivationMessageType.NotConnected;
            }

            return ucpClient.IsRegistrationConfirmed() ? ConfirmShareLicenseActivationMessageType.Connected : ConfirmShareLicenseActivationMessageType.ConnectedUntrusted;
        }
    }
}
