/*
 * Checks at the start of activation whether a Free, Trial or chargeable license can be reused, and
 * passes it to Done as an option. A license counts only outside beta builds, and an account-based
 * key counts only while connected to UCP. If a license is found but migration is required, the
 * step sets the migration flag and reports LicenseNotFound with itself as handler. It then stops
 * without calling Done. Its handler methods can then switch to the migration path or to code
 * entry. The license info read by Execute is kept for GetOtherLicenseInfo.
 */
using System.ComponentModel;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Eka.Optional;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// Проверка наличия действующей лицензии.
    /// </summary>
    internal sealed class HandleActiveLicenseStep : ScenarioStepBase, IScenarioStep, IHybridActivationFoundValidLicenseForAnotherProductHandler
    {
        /// <summary>
        /// Вызывается при наличии Free, Trial или коммерческой лицензии. 
        /// <see cref="Option.None"/> когда действующая лицензия не найдена.
        /// </summary>
        public required IScenarioStep<Option<ILicenseReference>> Done { get; init; }
        
        [Description("Current license is LicenseOnlyForMigration")]
        public required IScenarioStep DoneWithMigration { get; set; }

        [Description("LicenseOnlyForMigration - enter activation code")]
        public required IScenarioStep EnterActivationCodeStep { get; set; }
        
        /// <summary>
        /// Holds the license info last read by Execute. It starts as a default CheckInfo, so
        /// GetOtherLicenseInfo called before Execute returns that default.
        /// </summary>
        private CheckInfo _activeLicenseInfo = new();
        
        /// <summary>
        /// Handler callback: switches the scenario to migration, runs DoneWithMigration and always
        /// reports the request as handled.
        /// </summary>
        public bool ActivateOtherTierLicense()
        {
            ExecuteDoneWithMigration();
            return true;
        }

        /// <summary>
        /// Handler callback: runs EnterActivationCodeStep and always reports the request as
        /// handled.
        /// </summary>
        public bool EnterActivationCode()
        {
            Controller.ExecuteStep(EnterActivationCodeStep);
            return true;
        }

        public void Execute()
        {
            _activeLicenseInfo = Services.LicenseInfoProvider.GetLicenseInfo();
            ILicenseReference? onActive = null;
            // Beta builds never reuse an existing license; otherwise a chargeable, free or trial
            // license qualifies.
            if (!Services.ProductEnvironment.IsBeta && ( (_activeLicenseInfo.IsLicenseChargable() || _activeLicenseInfo.IsFree()) || _activeLicenseInfo.IsTrial())) {
                // A key that is not account based is reused as is. An account-based key needs a
                // UCP connection; without one the license is ignored and onActive stays null.
                if (Services.IsConnectedToUcp() || !_activeLicenseInfo.KeyInfo.IsAccountBased)
                {
                    // In the ActivateLicenseForMigration scenario, the reused license is passed on
                    // with ShouldShowSuccessMessage set to false.
                    var shouldShowSuccessMessage = ExecutionContext.ActivationContext.Scenario != ActivationScenarioType.ActivateLicenseForMigration;
                    Trace.TraceInformation($"Free, Trial or chargable license already exists, shouldShowSuccessMessage={shouldShowSuccessMessage}");
                    // Wraps a ReactivationLicenseReference together with the license info just
                    // read.
                    onActive = new ResolvedLicenseReference(new ReactivationLicenseReference(), _activeLicenseInfo, null) { ShouldShowSuccessMessage = shouldShowSuccessMessage };
                }
                else
                {
                    Trace.TraceInformation("Ignoring existing AB license because product is not connected to brineno");
                }
            }

            // do not combine ifs above into one, because ucp client may want to manage license on demand
            if (onActive is null)
            {
                Trace.TraceInformation("Preinstalled active license not found");
            }
            else if (Services.IsMigrationRequired())
            {
                // Migration is checked only when a reusable license was found; with no license,
                // the step goes straight to Done with None.
                SetScenarioFlag(ActivationScenarioFlags.MigrationRequired);
                var isDowngrade = Services.IsDowngrade(_activeLicenseInfo.FeatureSet);
                Trace.TraceInformation($"Migration is required, isDowngrade = {isDowngrade}");
                // This step is passed as handler for the LicenseNotFound state, and the return
                // below skips Done, so the next move comes through the handler callbacks.
                ReportState(HybridLicensingState.LicenseNotFound, this);
                // здесь сознательно нет перехода через Execute автомата. экспериментальным путем определено, что портальный кейс с лицензией для миграции
                // не переживет задержки между вызвовами, потому что по какой-то причине не срабатывает обработчик события Ucp.Updated.
                return;
            }

            // Done receives None when no reusable license was found, otherwise the resolved
            // reference.
            Controller.ExecuteStep(Done, Option.FromReference(onActive));
        }

        void ExecuteDoneWithMigration()
        {
            // Setting the scenario before DoneWithMigration runs means the following steps see
            // ActivateLicenseForMigration.
            ExecutionContext.ActivationContext.Scenario = ActivationScenarioType.ActivateLicenseForMigration;
            Controller.ExecuteStep(DoneWithMigration);
        }

        public CheckInfo GetOtherLicenseInfo() => _activeLicenseInfo;
    }
}
