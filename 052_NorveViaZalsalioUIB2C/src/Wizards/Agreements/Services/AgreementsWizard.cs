/*
 * Decides which agreement screens the agreements wizard shows, as a chain of three stages: EULA,
 * then the privacy policy (DPDP), then marketing, then the final state. Each stage has an entry
 * predicate built from the agreements provider, plus one settings flag that allows the privacy
 * policy to appear without a new EULA. The EULA predicate stores its result in a field that the
 * privacy policy predicate reads, so the policy stage opens whenever the EULA stage did and a
 * policy exists. The controller properties reuse the same predicates to report new or rejected
 * agreements.
 */
using NorveVia.Zalsalio.UI.Agreements.Services;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.Wizards.Agreements.Services;
using NorveVia.Zalsalio.UI.Wizards.StateMachine;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Zalsalio.UI.B2C.Wizards.Agreements.Services
{
    public class AgreementsWizard : AgreementsWizardBase, IAgreementsWizardController
    {
        private readonly ISettingsManager _settingsManager;
        private bool _canEnterEulaCached;

        public AgreementsWizard(
            IAgreementsWizardViewLauncher agreementsWizardViewLauncher,
            IUiAgreementsProvider uiAgreementsProvider,
            ISettingsManager settingsManager)
            : base(agreementsWizardViewLauncher, uiAgreementsProvider)
        {
            // The settings manager is assigned before BuildWorkflow registers the stages whose
            // predicates read it.
            _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
            BuildWorkflow();
        }

        /// <summary>
        /// True when the EULA or marketing agreement is new, or when the settings flag is on and a
        /// privacy policy exists at all, whether or not that policy is new.
        /// </summary>
        bool IAgreementsWizardController.HasNewAgreements => HasNewEula() || HasNewMarketing() ||
            (CanShowDpdpWithoutEula() && IsDpdpExists());

        bool IAgreementsWizardController.HasRejectedAgreements => HasRejectedEula() || HasRejectedMarketing() || HasRejectedDpdp();

        protected override void BuildWorkflow()
        {
            AddStage(AgreementsWizardState.ShowEulaAgreements, CanEnterEula, ShowEulaAsync, Transition.To(AgreementsWizardState.ShowDpdpAgreements));
            // Entered only if a privacy policy exists and at least one of these holds: the EULA
            // stage was entered, the policy or EULA was rejected, or the settings flag is on.
            // Example: no new or rejected EULA, an accepted policy and the flag off give false.
            AddStage(AgreementsWizardState.ShowDpdpAgreements,
                () => IsDpdpExists() && (_canEnterEulaCached || HasRejectedDpdp() || HasRejectedEula() || CanShowDpdpWithoutEula()),
                ShowDpdpAsync, Transition.To(AgreementsWizardState.ShowMarketingAgreements));
            AddStage(AgreementsWizardState.ShowMarketingAgreements,
                () => HasNewMarketing() || HasRejectedMarketing(), ShowMarketingAsync,
                Transition.ToFinal<AgreementsWizardState>());
        }

        private bool HasNewMarketing()
            => UiAgreementsProvider.HasNewAgreements(AgreementType.Marketing);

        private bool IsDpdpExists()
            => UiAgreementsProvider.AgreementExists(AgreementType.PrivacyPolicy);
 
        private bool HasRejectedMarketing()
            => UiAgreementsProvider.GetLatestAgreement(AgreementType.Marketing).State == AcceptanceState.Rejected;

        /// <summary>
        /// Existence is checked first, so the latest privacy policy is only fetched when one
        /// exists.
        /// </summary>
        private bool HasRejectedDpdp()
            => IsDpdpExists() && UiAgreementsProvider.GetLatestAgreement(AgreementType.PrivacyPolicy).State == AcceptanceState.Rejected;

        private bool CanEnterEula()
        {
            // Cached for the privacy policy stage's predicate. The field stays false until this
            // predicate has run.
            _canEnterEulaCached = HasNewEula() || HasRejectedEula();
            return _canEnterEulaCached;
        }

        private bool CanShowDpdpWithoutEula()
            => _settingsManager.GetSetting<bool>("NeedToShowDpdpWithoutEulaUpdate");
    }
}
