/*
 * Backs the agreements section of settings. It keeps four private flags that mirror whether the
 * KSN and marketing agreements, and their previous versions, are accepted, all read from
 * AgreementsManager. Activate reloads every flag and raises change notifications. The two
 * acceptance properties route user toggles either to an agreement view or to the accepted
 * handlers. Those handlers write through to the manager, refresh the flags, send a
 * property-switched UI event and trace the whole state. The commands open agreement views,
 * choosing read-only mode and which agreement text to load from the same flags.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    public sealed class AgreementsSettingsViewModel : BaseViewModel, IActivationAware
    {
        #region Constructors

        public AgreementsSettingsViewModel(
            ViewLauncher viewLauncher,
            AgreementsManager agreementsManager,
            KsdeUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender)
            : base(TraceComponents.Settings)
        {
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
            _agreementsManager = Guard.EnsureArgumentIsNotNull(agreementsManager);
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
            // Both commands take the agreement type as their parameter, so one command serves both
            // the KSN and the marketing entries.
            ShowAgreementCommand = new DelegateCommand<AgreementType>(ShowAgreement);
            OldAgreementUsageLearnMoreCommand = new DelegateCommand<AgreementType>(OldAgreementUsageLearnMoreCommandHandler);
        }

        #endregion

        #region Public properties

        public ICommand ShowAgreementCommand { get; }
        public ICommand OldAgreementUsageLearnMoreCommand { get; }

        public bool IsGdprEnabled => _agreementsManager.IsGdprRegion;

        /// <summary>
        /// Shown only in a GDPR region and only while the previous marketing agreement version is
        /// accepted; outside GDPR it stays hidden whatever the flag holds.
        /// </summary>
        public bool IsLatestMarketingAgreementNotAcceptedNotificationVisible => IsGdprEnabled && _isPreviousMarketingAgreementVersionAccepted;

        public bool IsMarketingAgreementAccepted
        {
            get { return _isMarketingAgreementAccepted; }
            set
            {
                // Assigning the current value does nothing, so no view opens and no event is sent.
                if (_isMarketingAgreementAccepted == value)
                {
                    return;
                }

                if (value)
                {
                    // Turning marketing on does not change the backing field here; it only opens
                    // the editable agreement view. The getter keeps returning false until Activate
                    // or OnMarketingAgreementAccepted updates the field.
                    _viewLauncher.ShowAgreementView(AgreementType.Marketing, isReadOnly: false);
                }
                else
                {
                    // Turning marketing off needs no agreement view and is applied at once.
                    OnMarketingAgreementAccepted(false);
                }
            }
        }

        /// <summary>
        /// Unlike the marketing notice, this one does not depend on the GDPR region.
        /// </summary>
        public bool IsLatestKsnAgreementNotAcceptedNotificationVisible => _isPreviousKsnAgreementVersionAccepted;

        public bool IsKsnAgreementAccepted
        {
            get { return _isKsnAgreementAccepted; }
            set
            {
                if (_isKsnAgreementAccepted == value)
                {
                    return;
                }

                // In a GDPR region KSN behaves like marketing: accepting goes through the
                // agreement view and declining applies directly. Elsewhere either direction is
                // applied immediately without showing the agreement.
                if (IsGdprEnabled)
                {
                    if (value)
                    {
                        _viewLauncher.ShowAgreementView(AgreementType.Ksn, isReadOnly: false);
                    }
                    else
                    {
                        OnKsnAgreementAccepted(false);
                    }
                }
                else
                {
                    OnKsnAgreementAccepted(value);
                }
            }
        }

        #endregion

        #region IActivationAware implementation

        public void Activate()
        {
            // SetProperty notifies only when the acceptance value differs. The previous-version
            // flag is assigned directly, so the notice property that depends on it is raised
            // explicitly.
            SetProperty(ref _isKsnAgreementAccepted, _agreementsManager.IsAgreementAccepted(AgreementType.Ksn), nameof(IsKsnAgreementAccepted));
            _isPreviousKsnAgreementVersionAccepted = _agreementsManager.IsPreviousAgreementVersionAccepted(AgreementType.Ksn);
            RaisePropertyChanged(nameof(IsLatestKsnAgreementNotAcceptedNotificationVisible));

            // Outside a GDPR region marketing counts as accepted without asking the manager:
            // IsGdprRegion false gives !false = true, so the switch shows on.
            SetProperty(ref _isMarketingAgreementAccepted, !_agreementsManager.IsGdprRegion || _agreementsManager.IsAgreementAccepted(AgreementType.Marketing), nameof(IsMarketingAgreementAccepted));
            _isPreviousMarketingAgreementVersionAccepted = _agreementsManager.IsPreviousAgreementVersionAccepted(AgreementType.Marketing);
            RaisePropertyChanged(nameof(IsLatestMarketingAgreementNotAcceptedNotificationVisible));
            TraceAgreementsSettings();
        }

        public void Deactivate()
        {
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Order matters here. The manager is updated first so that the previous-version query
        /// afterwards sees the new acceptance, and the final trace reports the refreshed flags.
        /// </summary>
        private void OnKsnAgreementAccepted(bool isAccepted)
        {
            Tracer.TraceInformation($"Ksn agreement acceptance in settings changed to {isAccepted}");
            _agreementsManager.SetAcceptance(AgreementType.Ksn, isAccepted);
            SetProperty(ref _isKsnAgreementAccepted, isAccepted, nameof(IsKsnAgreementAccepted));

            _isPreviousKsnAgreementVersionAccepted = _agreementsManager.IsPreviousAgreementVersionAccepted(AgreementType.Ksn);
            RaisePropertyChanged(nameof(IsLatestKsnAgreementNotAcceptedNotificationVisible));

            SendSettingSwitchedStatistics("IsKsnAgreementAccepted", isAccepted);
            TraceAgreementsSettings();
        }

        /// <summary>
        /// Follows the same sequence as the KSN handler, but without the initial trace line.
        /// </summary>
        private void OnMarketingAgreementAccepted(bool isAccepted)
        {
            _agreementsManager.SetAcceptance(AgreementType.Marketing, isAccepted);
            SetProperty(ref _isMarketingAgreementAccepted, isAccepted, nameof(IsMarketingAgreementAccepted));

            _isPreviousMarketingAgreementVersionAccepted = _agreementsManager.IsPreviousAgreementVersionAccepted(AgreementType.Marketing);
            RaisePropertyChanged(nameof(IsLatestMarketingAgreementNotAcceptedNotificationVisible));

            SendSettingSwitchedStatistics("IsMarketingAgreementAccepted", isAccepted);
            TraceAgreementsSettings();
        }

        private void ShowAgreement(AgreementType agreementType)
        {
            switch (agreementType)
            {
                case AgreementType.Ksn:
                    // The KSN view is editable only in a GDPR region with KSN not accepted; that
                    // case gives isReadOnly false, while any non-GDPR region gives true. The main
                    // agreement text is loaded when the previous version was not accepted.
                    _viewLauncher.ShowAgreementView(agreementType, isReadOnly: _isKsnAgreementAccepted || !IsGdprEnabled,
                        loadMainAgreement: !_isPreviousKsnAgreementVersionAccepted);
                    break;
                case AgreementType.Marketing:
                    // Marketing read-only mode depends only on acceptance, not on the region.
                    _viewLauncher.ShowAgreementView(agreementType, isReadOnly: _isMarketingAgreementAccepted,
                        loadMainAgreement: !_isPreviousMarketingAgreementVersionAccepted);
                    break;
                default:
                    // Any other agreement type is only logged as an error, and no view opens.
                    Tracer.TraceError($"Invalid agreement is being displayed: {agreementType}");
                    break;
            }
        }

        private void SendSettingSwitchedStatistics(string settingName, bool settingValue)
        {
            // The view model itself is passed as the event source, together with the setting name
            // and its new value.
            UiEvent uiEvent = _uiEventFactory.CreatePropertySwitchedEvent(settingName, settingValue, this);
            _uiEventSender.Send(uiEvent);
        }

        private void TraceAgreementsSettings()
        {
            Tracer.TraceInformation(
                $"Agreements settings - IsGdpr={IsGdprEnabled}, " +
                $"KSN:[Accepted={_isKsnAgreementAccepted}, IsPreviousVersionAccepted={_isPreviousKsnAgreementVersionAccepted}]," +
                $"Marketing:[Accepted={_isMarketingAgreementAccepted}, IsPreviousVersionAccepted={_isPreviousMarketingAgreementVersionAccepted}]");
        }

        private void OldAgreementUsageLearnMoreCommandHandler(AgreementType agreementType)
        {
            // Always opens the main agreement in editable form; the callback passed last only
            // traces that it was declined.
            _viewLauncher.ShowAgreementView(agreementType, isReadOnly: false, loadMainAgreement: true, null, () => Tracer.TraceInformation($"Main {agreementType} agreement was declined"));
        }

        #endregion

        #region Private members

        /// <summary>
        /// Cached copies of the manager state, refreshed in Activate and in the two acceptance
        /// handlers. They are read by the properties, ShowAgreement and the trace.
        /// </summary>
        private bool _isKsnAgreementAccepted;
        private bool _isMarketingAgreementAccepted;
        private bool _isPreviousKsnAgreementVersionAccepted;
        private bool _isPreviousMarketingAgreementVersionAccepted;

        private readonly ViewLauncher _viewLauncher;
        private readonly AgreementsManager _agreementsManager;
        private readonly KsdeUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        #endregion
    }
}
