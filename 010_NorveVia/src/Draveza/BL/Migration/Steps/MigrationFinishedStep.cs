/*
 * Final success step of the migration scenario. Execute flushes the backstage service only when
 * that service is available. The handler answers show no success message and do not switch to
 * waiting activation. Finish returns the controller's Complete result. Subscription content is not
 * expected here, so that call asserts and returns None.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Migration.Steps;

internal sealed class MigrationFinishedStep : BaseMigrationStep,
                                              IHybridActivationSuccessHandler,
                                              IScenarioStep
{
    public bool Finish()
    {
        return Controller.Complete();
    }

    public bool ShouldShowSuccessMessage() => false;

    public Option<RetailToSubscription> GetOptionalSubscriptionContent()
    {
        // Guard.Assert(false) always reports this call, and the method then returns None.
        Guard.Assert(false, "Invalid call for GetOptionalSubscriptionContent from MigrationFinishedStep");
        return Option.None<RetailToSubscription>();
    }

    /// <summary>
    /// As an explicit interface implementation, this method can be called only through
    /// IHybridActivationSuccessHandler.
    /// </summary>
    bool IHybridActivationSuccessHandler.SwitchToWaitingActivation() => false;

    public void Execute()
    {
        if (Services.MigrationScenarioBackstage.IsAvailable)
            Services.MigrationScenarioBackstage.ServiceInstance.Flush();
    }

    protected override HybridLicensingState State => HybridLicensingState.Finish;
}
