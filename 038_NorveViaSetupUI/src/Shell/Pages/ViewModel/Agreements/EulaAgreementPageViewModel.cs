/*
 * View model for the EULA page that keeps the EULA and privacy-policy choices in one settings
 * object loaded from the settings controller. The two checkbox properties write straight into that
 * object and raise change notifications, including for CanAccept, which is true only when both are
 * set. Accept first pushes the edited settings back through the controller and then reports
 * "Agree". A separate command reports the privacy-policy action. Bundle, wizard-step and GDPR
 * flags are read once at construction.
 */
namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Agreements
{
    using System.Windows.Input;
    using NorveVia.Setup.UI.Services;
    using NorveVia.Setup.UI.Services.Localization;
    using NorveVia.Setup.UI.Settings;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    public sealed class EulaAgreementPageViewModel : BaseAgreementPageViewModel
    {
        private readonly ISettingsController<EulaSettings> _eulaSettingsController;
        /// <summary>
        /// Working copy of the settings that the two acceptance properties edit; it is written back
        /// to the controller only when Accept runs.
        /// </summary>
        private EulaSettings _eulaSettings;

        public EulaAgreementPageViewModel(
            IActionCallback callback,
            IWpfPageModelProvider modelProvider,
            ISettingsController<EulaSettings> eulaSettingsController,
            ILocalizationInfoProvider localizationInfoProvider)
            : base(callback, modelProvider)
        {
            Guard.ArgumentIsNotNull(eulaSettingsController, null, nameof(eulaSettingsController));

            _eulaSettingsController = eulaSettingsController;
            // Loaded once here, so the checkboxes start from whatever the controller currently
            // holds.
            _eulaSettings = _eulaSettingsController.GetSettings();

            IsKsdeInstalledInBundle = (bool)PageModel[WpfModelDataId.HasKsdeInBundle];
            IsWizardStep = (bool)PageModel[WpfModelDataId.IsWizardStep];
            IsGdprInstallation = localizationInfoProvider.IsGdpr();

            // Replaces the base Accept command; the override below has its own backing field, so
            // bindings see this command and not the base one.
            Accept = new DelegateCommand(
                () =>
                {
                    // The settings are applied before the action is submitted, so the choices are
                    // already stored by the time the page's Agree action is handled.
                    _eulaSettingsController.ApplySettings(_eulaSettings);
                    SubmitAction("Agree");
                });

            ShowPrivacyPolicy = new NavigateExternalCommand(() => SubmitAction("AboutPrivacyPolicy"));
        }

        public bool IsKsdeInstalledInBundle { get; }

        public bool IsWizardStep { get; }

        public bool IsGdprInstallation { get; }

        /// <summary>
        /// Recomputed on each read; the setters below raise a change for it whenever either input
        /// flips, e.g. EULA true and privacy false gives false.
        /// </summary>
        public bool CanAccept => IsEulaAccepted && IsPrivacyPolicyAccepted;

        public bool IsEulaAccepted
        {
            get
            {
                return _eulaSettings.IsEulaAgree;
            }

            set
            {
                // The equality check skips notifications when the value is unchanged, such as a
                // binding writing back the same state.
                if (value != _eulaSettings.IsEulaAgree)
                {
                    _eulaSettings.IsEulaAgree = value;

                    RaisePropertyChanged(nameof(IsEulaAccepted));
                    // CanAccept depends on this flag, so it is notified as well to keep an enabled
                    // state bound to it current.
                    RaisePropertyChanged(nameof(CanAccept));
                }
            }
        }

        public bool IsPrivacyPolicyAccepted
        {
            get
            {
                return _eulaSettings.IsPrivacyPolicyAgree;
            }

            set
            {
                if (value != _eulaSettings.IsPrivacyPolicyAgree)
                {
                    _eulaSettings.IsPrivacyPolicyAgree = value;

                    RaisePropertyChanged(nameof(IsPrivacyPolicyAccepted));
                    RaisePropertyChanged(nameof(CanAccept));
                }
            }
        }

        public override ICommand Accept { get; }

        public ICommand ShowPrivacyPolicy { get; }
    }
}
