/*
 * Completes a successful activation. It reads the current license and builds a resolved reference
 * from its activation code, marked as coming from UCP and set to show a success message. It then
 * marks the reserved portal success scenario as completed and passes the reference to Done.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps
{
    internal sealed class HandleSuccessfulActivationStep : ScenarioStepBase, IScenarioStep
    {
        /// <summary>
        /// Вызывается после успешной активации
        /// </summary>
        public required IScenarioStep<IResolvedLicenseReference> Done { get; init; }
        
        public void Execute()
        {
            var checkInfo = Services.LicenseInfoProvider.GetLicenseInfo();
            Guard.Assert(checkInfo.IsLicenseExists(), "License should exist");
            var activationCode = Guard.EnsureIsNotNull(checkInfo).KeyInfo.ActivationCode;
            Trace.TraceInformation($"Handling active license successful activation with code: {Utils.GetActivationCodeTrace(activationCode)}");
            // The CodeLicenseReference carries the code from the freshly read license, not from
            // any earlier step's input.
            var resolvedLicense = new ResolvedLicenseReference(new CodeLicenseReference(activationCode, ActivationStringSource.Ucp), checkInfo,  null) { ShouldShowSuccessMessage = true };
            // Marked completed before Done runs, so the next step already sees the finished portal
            // scenario.
            Services.ReservedPortalLicenseActivation.SetSuccessScenarioCompleted();
            Controller.ExecuteStep(Done, resolvedLicense);
        }
    }
}
