/*
 * Drives the "network found" alert, which asks whether the current network should be treated as
 * home. Setting the network as home writes ActionCopy into the action's ResultAction, and
 * cancelling writes ActionDiagnose. When the home device protection view or the total scan view is
 * focused, the alert answers ActionDiagnose itself. The personal-data agreement flag reads and
 * writes the action directly. For UI event statistics, both the window-shown event and the click
 * event receive a payload built from severity, the public-network flag, the wireless media check
 * and the hashed network id.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel.HomeDeviceProtection
{
    /// <summary>
    /// View Model for <see cref="NorveVia.Kis.UI.Alerts.View.HomeDeviceProtection.HdpNetworkFoundAlertView"/>
    /// </summary>
    [UiEventStatistics]
    public sealed class HdpNetworkFoundAlertViewModel : AskObjectActionAlertViewModelBase<HomeDeviceProtectionNetworkFoundAskAction>
    {
        /// <summary>
        /// Kept only so IsGdpr can be read on demand; it is not queried in the constructor.
        /// </summary>
        private readonly AgreementsManager _agreementsManager;
        /// <summary>
        /// Read only when the statistics payload is built.
        /// </summary>
        private readonly bool _isPublicNetwork;

        public HdpNetworkFoundAlertViewModel(
            IParameterizedAlertContext<HomeDeviceProtectionNetworkFoundAskAction> parameterizedAlertContext,
            ViewFocusStateProvider viewFocusStateProvider,
            AgreementsManager agreementsManager,
            InformationCommandFactory informationCommandFactory)
            : base(parameterizedAlertContext)
        {
            Guard.ArgumentIsNotNull(viewFocusStateProvider);
            Guard.ArgumentIsNotNull(agreementsManager);
            Guard.ArgumentIsNotNull(informationCommandFactory);

            _agreementsManager = agreementsManager;

            // An empty network name is only logged. The alert is still built and shown.
            if (string.IsNullOrEmpty(NetworkName))
            {
                AlertTracer.TraceWarning($"{nameof(HomeDeviceProtectionNetworkFoundAskAction)} has empty name of network");
            }

            SetHomeNetworkCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                AlertTracer.TraceInformation($"Set network '{NetworkName}' as home by Home Device Protection Network Found Alert");
                // ActionCopy is the result code that stands for "set as home".
                AskObjectAction.ResultAction = (uint)ActionId.ActionCopy;
            });

            CancelCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                AlertTracer.TraceInformation("No action in Home Device Protection Network Found Alert");
                // Cancelling records ActionDiagnose, and the automatic answer below uses the same
                // code.
                AskObjectAction.ResultAction = (uint)ActionId.ActionDiagnose;
            });

            // check focus state
            if (viewFocusStateProvider.IsHdpViewVisibleAndFocused() ||
                viewFocusStateProvider.IsTotalScanVisibleAndFocused())
            {
                AlertTracer.TraceInformation("Home Device Protection Network Found Alert hide because of HdpView is visible and focused. " +
                    $"Selected Result is {AskObjectAction.DefaultAction}");
                // The alert answers ActionDiagnose without user input and closes the decision,
                // while the user is already on the relevant view.
                AskObjectAction.ResultAction = (uint)ActionId.ActionDiagnose;
                ParameterizedAlertContext.TrySetDecided();
            }

            // Media and the public flag are read after the focus check, so they are set whether or
            // not the alert has already decided itself.
            Media = (Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.ConnectionMedia)parameterizedAlertContext.RequestParameter.Media;
            _isPublicNetwork = parameterizedAlertContext.RequestParameter.IsPublicNetwork;

            ShowMoreInfoCommand = informationCommandFactory.GetHelpHomeDeviceProtectionLanNetworkFoundAlertLinkCommand(AskObjectAction);
        }

        /// <summary>
        /// Network name
        /// </summary>
        public string NetworkName => AskObjectAction.Name;

        /// <summary>
        /// Connection media cast from the request parameter. A value of Wireless sets
        /// IsWirelessNetwork in the statistics payload.
        /// </summary>
        public Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.ConnectionMedia Media { get; }

        /// <summary>
        /// Opens correspondent help article.
        /// </summary>
        public ICommand ShowMoreInfoCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// SetHomeNetworkCommand is responsible for command to set current network as home
        /// </summary>
        public ICommand SetHomeNetworkCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Cancel command
        /// </summary>
        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// Tells whether user resides in Europe
        /// </summary>
        public bool IsGdpr => _agreementsManager.IsGdprRegion;

        /// <summary>
        /// Gets or sets IsPersonalDataAgreementAccepted property
        /// </summary>
        public bool IsPersonalDataAgreementAccepted 
        {
            get => AskObjectAction.IsAgreementEnabled;
            set
            {
                // The action is written and a change is raised only when the value actually
                // differs, so setting the same value again causes no notification.
                if (value != AskObjectAction.IsAgreementEnabled)
                {
                    AskObjectAction.IsAgreementEnabled = value;
                    RaisePropertyChanged(nameof(IsPersonalDataAgreementAccepted));
                }
            }
        }

        /// <inheritdoc />
        public override void ModifyWindowShownEvent(UiEventBuilder builder)
        {
            // The base class adds its data to the builder first, and then the alert-specific
            // payload is attached.
            base.ModifyWindowShownEvent(builder);
            builder.SetData(CreateHdpNetworkFoundAlertData());
        }

        /// <inheritdoc />
        public override void ModifyClickEvent(UiEventBuilder builder)
        {
            base.ModifyClickEvent(builder);
            builder.SetData(CreateHdpNetworkFoundAlertData());
        }

        /// <summary>
        /// A new payload is built on each call, so every event carries the values current at that
        /// moment.
        /// </summary>
        private HdpNetworkFoundAlertData CreateHdpNetworkFoundAlertData() => new HdpNetworkFoundAlertData
        {
            Severity = Convert(Severity),
            IsPublicNetwork = _isPublicNetwork,
            IsWirelessNetwork = Media == Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.ConnectionMedia.Wireless,
            NetworkId = NetworkId
        };

        /// <summary>
        /// The hashed id, rather than the network name, is what the statistics payload reports as
        /// the network id.
        /// </summary>
        private string NetworkId => AskObjectAction.HashedId;
    }
}
