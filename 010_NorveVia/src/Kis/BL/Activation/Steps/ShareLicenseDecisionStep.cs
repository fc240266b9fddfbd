/*
 * Sends a resolved license reference to one of three follow-up steps. Account-based licenses go
 * straight to ActivateAb. Otherwise, if the device already holds a license, the step reports
 * AttemptToHaveTwoSubscriptions with itself as handler and stops; the UI's Continue call then
 * resumes the same non-account-based path. That path picks the connected or offline step by
 * checking connectivity at the moment of the decision.
 */
namespace NorveVia.Kis.BL.Activation.Steps
{
    using Platform.NativeInterop.Eka.Bl;
    using Platform.NativeInterop.Eka.Bl.Activation;
    using Contracts;
    using Contracts.HybridLicensing;
    using Contracts.HybridLicensing.Handlers;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Eka.Optional;

    using UI.Services;

    /// <summary>
    /// Степ <see cref="IScenarioStep{T}"/> который определяет выбор лицензии в зависимости от её типа и подключения
    /// 1) Все в норме - подключены, короткий путь ConnectedNonAccountBased
    /// 2) Карта ЛИ, но нет сети NoConnectionNonAccountBased
    /// 3) Лицензия на основе аккаунта ActivateAb
    /// 4) На устройстве уже есть подписка, запрос продолжить, если соглашается идем ConnectedNonAccountBased
    /// или NoConnectionNonAccountBased
    /// </summary>
    internal sealed class ShareLicenseDecisionStep : ScenarioStepBase,
        IScenarioStep<IResolvedLicenseReference>,
        IHybridActivationContinueHandler
    {
        /// <summary>
        /// Set only when the two-subscription prompt is shown, so calling Continue before that
        /// fails the guard.
        /// </summary>
        private IResolvedLicenseReference? _licenseReference;

        public required IScenarioStep<IResolvedLicenseReference> ConnectedNonAccountBased { get; set; }
        public required IScenarioStep<IResolvedLicenseReference> NoConnectionNonAccountBased { get; set; }
        public required IScenarioStep<IResolvedLicenseReference> ActivateAb { get; set; }

        public void Execute(IResolvedLicenseReference licenseReference)
        {
            Guard.ArgumentIsNotNull(licenseReference);

            // Account-based licenses skip the existing-license check and the connectivity check
            // entirely.
            if (licenseReference.LicenseInfo.IsAccountBased())
            {
                Controller.ExecuteStep(ActivateAb, licenseReference);
                return;
            }
            
            CheckInfo info = Services.LicenseInfoProvider.GetLicenseInfo();
            // The reference is stored before the state is reported, so Continue can resume with
            // it.
            if (info.HasLicense())
            {
                _licenseReference = licenseReference;
                ReportState(HybridLicensingState.AttemptToHaveTwoSubscriptions, this);
                return;
            }

            ProcessNonAbLicense(licenseReference);
        }

        /// <inheritdoc />
        bool IHybridActivationContinueHandler.Continue()
        {
            // The check for an existing license is not repeated here; the stored reference goes
            // straight to the connectivity choice, and true marks the action as handled.
            ProcessNonAbLicense(Guard.EnsureIsNotNull(_licenseReference));
            return true;
        }

        private void ProcessNonAbLicense(IResolvedLicenseReference licenseReference)
        {
            // Connectivity is read on each call, so the branch reflects the state at decision
            // time, not at Execute time.
            if (Services.IsConnectedToUcp())
            {
                Controller.ExecuteStep(ConnectedNonAccountBased, licenseReference);
            }
            else
            {
                Controller.ExecuteStep(NoConnectionNonAccountBased, licenseReference);
            }
        }
    }
}
