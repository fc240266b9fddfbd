/*
 * Runs the preparation phase of a license migration as a scenario step. It blocks system shutdown,
 * then on a background task either starts activating a new license or changes the product directly
 * through the migration backstage service. Activation progress comes back through the ReportState
 * override. On Finished it refreshes the migration context's license from the success handler,
 * changes the product, installs the license and clears old product storages. A successful product
 * change hands off to PerformMigrationStep with the silent flag and the latest result code, while
 * failures restore the NeedsHelloMessage flag, unblock shutdown and go to MigrationFailedStep.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using NorveVia.Kis.BL;
using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Activation.Steps;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Contracts.Steps.Champ;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UnitConverters;
using NorveVia.UI.Platform.Elements;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.License;
using NorveVia.Platform.NativeInterop.Eka.Licensing.LicenseCheck;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Migration;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Migration.Enum;
using NorveVia.Platform.NativeInterop.Eka.Services;
using IHybridActivationSuccessHandler = NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationSuccessHandler;

namespace NorveVia.Kis.BL.Migration.Steps
{
    /// <summary>
    /// Prepares to migration:
    /// 1. Activate new license if need
    /// 2. Change product
    /// </summary>
    sealed class PrepareMigrationStep : BaseActivationControllerStep, IMigrationPreparingHandler, IScenarioStep<PrepareMigrationStepArgs>
    {
        /// <summary>
        /// _isSilentMode is set by SwitchToSilentMode and cleared by Restore, and
        /// _needsHelloMessage records whether OnTransitioned removed the NeedsHelloMessage flag, so
        /// that failure paths can put it back.
        /// </summary>
        bool _isSilentMode, _needsHelloMessage;
        /// <summary>
        /// Set by Execute. Every later reader goes through Guard.EnsureIsNotNull, so ChangeProduct,
        /// GetLicenseInfo, RetryStep or the context update fail the guard if called before Execute.
        /// </summary>
        PrepareMigrationStepArgs? _args;

        [Description("Ready to restart")]
        public required PerformMigrationStep PerformMigrationStep { get; set; }

        [Description("Error")]
        [DotSecondaryBranch]
        public required MigrationFailedStep MigrationFailedStep { get; set; }

        /// <summary>
        /// Only raises the flag and always reports success.
        /// </summary>
        public bool SwitchToSilentMode()
        {
            _isSilentMode = true;
            return true;
        }

        /// <summary>
        /// Outside silent mode it returns false without calling the base. Otherwise it leaves
        /// silent mode first, then defers to the base restore.
        /// </summary>
        public override bool Restore()
        {
            if (!_isSilentMode)
            {
                return false;
            }

            _isSilentMode = false;
            return base.Restore();
        }

        public void Execute(PrepareMigrationStepArgs args)
        {
            Guard.ArgumentIsNotNull(args);
            _args = args;
            // Only RestoreStateOnFailure unblocks this in the class, so on the success path the
            // block is still in place when control passes to PerformMigrationStep.
            Services.SystemShutdownBlocker.Block(ShutdownBlockReason.Migration);
            // The work runs on a separate task, so Execute returns before activation or migration
            // has happened.
            Task.Factory.StartNew(() =>
            {
                if (NeedActivate())
                {
                    Trace.TraceInformation("Starting activation");

                    // The activation path cannot run without a resolved reference. The code
                    // returned by ActivateLicense is ignored here, because the outcome arrives
                    // later through ReportState.
                    Guard.IsNotNull(args.ResolvedLicenseReference,
                        "Resolved license reference must have value for activation");
                    ActivateLicense(args.ResolvedLicenseReference);
                }
                else
                {
                    var resultCode = ChangeProduct();
                    if (resultCode == ResultCode.sOk)
                    {
                        Controller.ExecuteStep(PerformMigrationStep, new PerformMigrationStepArgs(_isSilentMode, resultCode));
                    }
                    else
                    {
                        // In silent mode the hybrid activation scenario is started again with no
                        // flags before the failure step runs.
                        if (_isSilentMode)
                        {
                            Services.HybridActivationScenarioStarter.StartScenario(ExecutionContext.ActivationContext.Scenario, ActivationScenarioFlags.None);
                        }
                        RestoreStateOnFailure();
                        Controller.ExecuteStep(MigrationFailedStep, (int)resultCode);
                    }
                }
            });
        }

        /// <summary>
        /// Activation is skipped for forced migration, for a trial-to-free downgrade and for the
        /// five listed scenario types; any other scenario activates first. For example,
        /// MigrationWithinHybrid returns false, so Execute goes straight to ChangeProduct.
        /// </summary>
        private bool NeedActivate()
        {
            if (IsForcedMigration() || IsDowngradeTrialToFree())
            {
                return false;
            }

            return ExecutionContext.ActivationContext.Scenario switch
            {
                ActivationScenarioType.ForcedMigration or 
                ActivationScenarioType.DowngradeToFree or 
                ActivationScenarioType.MigrationOnLicenseExpiration or 
                ActivationScenarioType.MigrationFromSubscription or 
                ActivationScenarioType.MigrationWithinHybrid => false,
                _ => true,
            };
        }

        /// <summary>
        /// StartActivation yields a handler and a canceller, and the base Start tracks them so that
        /// progress reaches ReportState. The start code is returned for RetryStep.
        /// </summary>
        private ResultCode ActivateLicense(IResolvedLicenseReference licenseReference)
        {
            Guard.ArgumentIsNotNull(licenseReference);

            ResultCode resultCode = licenseReference.StartActivation(Services, this, out var handler, out var canceller);
            Start(handler, canceller, resultCode, licenseReference);

            return resultCode;
        }

        private ResultCode ChangeProduct()
        {
            Trace.TraceInformation("Change product begins");
            // After activation, the MigrationContext passed here already carries the license set
            // by UpdateMigrationContextAfterActivation.
            var resultCode = Services.MigrationScenarioBackstage.ServiceInstance.Migrate(Guard.EnsureIsNotNull(_args).MigrationContext);
            if (resultCode == ResultCode.sOk)
            {
                Trace.TraceInformation("Changing product succeeded");
            }
            else
            {
                Trace.TraceInformation($"Changing product failed with result: {resultCode}");
            }

            return resultCode;
        }

        protected override void ReportState(HybridLicensingState state, IActivationHandler handler)
        {
            switch (state)
            {
                // These intermediate states are only logged.
                case HybridLicensingState.InProgress:
                case HybridLicensingState.LicenseChecked:
                case HybridLicensingState.Started:
                    Trace.TraceInformation($"Ignore {state}");
                    break;
                case HybridLicensingState.Finished:
                    Trace.TraceInformation("Activation completed");
                    // The follow-up runs on a new task so that the state callback returns at once.
                    Task.Factory.StartNew(() =>
                    {
                        // The cast goes through object because the handler's static type is
                        // IActivationHandler. A handler not implementing the success interface
                        // throws InvalidCastException.
                        UpdateMigrationContextAfterActivation((IHybridActivationSuccessHandler)(object)handler);
                        var resultCode = ChangeProduct();
                        if (resultCode == ResultCode.sOk)
                        {
                            var successHandler = (IHybridActivationSuccessHandler)(object)handler;
                            
                            // The install result replaces the migration result, so
                            // PerformMigrationStep receives the install code, and old storages are
                            // cleared only when the install returns sOk.
                            resultCode = InstallActiveLicense(successHandler);
                            Trace.TraceInformation($"License install result: {resultCode}");
                            if (resultCode == ResultCode.sOk)
                            {
                                // Clear old storages after successful activation and migration, as we do not need them anymore.
                                Trace.TraceInformation("Clearing old storages before migration");
                                Services.LicensingFacade.ClearOldProductSecureStorages();
                            }

                            // we need check silent mode after license activation,
                            // because in case scenario on non-hybrid, silent mode changes in PerformLicenseActivationWithActivationCode step
                            Controller.ExecuteStep(PerformMigrationStep, new PerformMigrationStepArgs(_isSilentMode, resultCode));
                        }
                        else
                        {
                            if (_isSilentMode)
                            {
                                Services.HybridActivationScenarioStarter.StartScenario(ExecutionContext.ActivationContext.Scenario, ActivationScenarioFlags.None);
                            }
                            RestoreStateOnFailure();
                            Controller.ExecuteStep(MigrationFailedStep, (int)resultCode);
                        }
                    });
                    break;
                // Waiting, retrying and cancellation are left to the base handling.
                case HybridLicensingState.WaitingForUserAction:
                case HybridLicensingState.Retrying:
                case HybridLicensingState.Cancelled:
                    base.ReportState(state, handler);
                    break;
                // Any other state is treated as a failure. The code comes from the handler when it
                // is an IActivationErrorHandler, and otherwise falls back to a fixed code.
                default:
                    {
                        RestoreStateOnFailure();
                        Trace.TraceInformation($"Activation failed: {state}");
                        var resultCode = (handler as IActivationErrorHandler)?.GetResult() ?? -2147483573;
                        Controller.ExecuteStep(MigrationFailedStep, resultCode);
                    }
                    break;
            }
        }

        /// <summary>
        /// Requests a reboot if one is needed, and removes NeedsHelloMessage while remembering
        /// whether it was present so that it can be restored on failure.
        /// </summary>
        public override void OnTransitioned()
        {
            SetScenarioFlag(ActivationScenarioFlags.RebootMachineIfNeeded);
            _needsHelloMessage = RemoveScenarioFlag(ActivationScenarioFlags.NeedsHelloMessage);

            // Reports Activated with itself as handler to the scenario's callback (the step is no
            // IActivationHandler, so this is ContextBoundStep's overload, not the override above).
            ReportState(HybridLicensingState.Activated, this);
        }

        /// <summary>
        /// Returns the migration context's license to install, which is replaced by the activated
        /// license once activation finishes.
        /// </summary>
        public CheckInfo GetLicenseInfo()
        {
            return Guard.EnsureIsNotNull(_args).MigrationContext.LicenseToInstall;
        }

        /// <summary>
        /// Retries the activation with the same resolved reference, and ActivateLicense rejects a
        /// null one.
        /// </summary>
        protected override ResultCode RetryStep()
        {
            return ActivateLicense(Guard.EnsureIsNotNull(_args).ResolvedLicenseReference);
        }

        /// <summary>
        /// Restores the hello-message flag and unblocks shutdown before the base cancellation runs.
        /// </summary>
        public override void OnCancelled()
        {
            RestoreStateOnFailure();
            base.OnCancelled();
        }


        /// <summary>
        /// The flag is set back only when OnTransitioned actually removed it.
        /// </summary>
        private void RestoreNeedsHelloMessage()
        {
            if (!_needsHelloMessage)
            {
                return;
            }
            SetScenarioFlag(ActivationScenarioFlags.NeedsHelloMessage);
        }

        /// <summary>
        /// Shared by the failure branches and by cancellation.
        /// </summary>
        private void RestoreStateOnFailure()
        {
            RestoreNeedsHelloMessage();
            Services.SystemShutdownBlocker.Unblock();
        }

        void UpdateMigrationContextAfterActivation(IHybridActivationSuccessHandler handler)
        {
            // The context's license is overwritten only when the handler reports success;
            // otherwise the earlier value stays.
            var license = new CheckInfo();
            if (handler.GetLicenseInfo(ref license))
            {
                Guard.EnsureIsNotNull(_args).MigrationContext.LicenseToInstall = license;
            }
        }
    }
}
