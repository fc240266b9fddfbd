/*
 * Installs a reserved license locally. When the key is account based and the device is connected
 * to UCP, it also adds the reserve code to the current account. A failed install clears the
 * acquired flag and goes to the fallback action or to cancellation. Whether the account request
 * succeeds, fails or cannot start, the flow ends in DoneAfterLocalInstall. This object also serves
 * the success and error screens, offering switches only to steps that are wired.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ipm.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Guards;
using AddLicenseByActivationCode = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode;

namespace NorveVia.Kis.BL.Activation.Steps;

[UsedImplicitly]
internal class InstallReserveCodeStep : ScenarioStepBase,
    IScenarioStep<ResolvedLicenseReference>,
    IHybridActivationSuccessHandler,
    IHybridActivationErrorHandler,
    IAddLicenseByActivationCodeCallback
{
    /// <summary>
    /// Set by Execute and read afterwards by the callbacks and the handler methods.
    /// </summary>
    private ResolvedLicenseReference _licenseReference;

    /// <summary>
    /// Holds the install result; GetResult converts it, so the error screen reports the install
    /// failure.
    /// </summary>
    private ResultCode _errorCode;

    [DotSecondaryBranch]
    public IScenarioStep SwitchToWaitingActivation { get; set; }
        
    [DotSecondaryBranch]
    public IScenarioStep SwitchUser { get; set; }

    [DotSecondaryBranch]
    public IScenarioStep<ReservedLicenseReference> ActivateReservedLicense { get; set; }

    public IScenarioStep<ResolvedLicenseReference> Done { get; set; }

    /// <summary>
    /// Non-null only while the add-to-account request runs. Both callbacks clear it, and
    /// OnCancelled cancels it.
    /// </summary>
    private IAsyncOperationController _cancellable;

    public void Execute(ResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);

        _licenseReference = licenseReference;

        ReportState(HybridLicensingState.RequestInstallationOfReservedLicense, this);
        Trace.TraceInformation($"Installing reserved license {_licenseReference}");

        // Raised before installing and reset on failure, so it stays true only when the reserved
        // license was installed.
        ExecutionContext.IsActivationAcquired = true;
        
        // The install runs through the success handler carried by the resolved reference.
        _errorCode = licenseReference.SuccessHandler.Value.InstallReservedLicense();
        if (_errorCode == ResultCode.sOk)
        {
            TryStartAddReserveCodeToAccount(licenseReference);
        }
        else
        {
            ExecutionContext.IsActivationAcquired = false;

            // A fallback action takes precedence over cancelling. The error is stored on the
            // reference first, so the action can read it.
            if (licenseReference.ActivationErrorFallbackAction != null)
            {
                Trace.TraceError($"Failed to install reserved code: {_errorCode}");
                licenseReference.ActivationError = _errorCode;
                licenseReference.ActivationErrorFallbackAction();
            }
            else
            {
                ReportState(HybridLicensingState.Cancelled, this);
            }
        }
    }

    public override void OnCancelled()
    {
        // Cancels any pending account request before the base cancellation handling.
        Cancel(ref _cancellable);
        base.OnCancelled();
    }

    #region IAddLicenseByActivationCodeCallback handlers implementation
    bool IAddLicenseByActivationCodeCallback.OnRequestAddLicenseByActivationCodeComplete(AddLicenseByActivationCodeResult info)
    {
        _cancellable = null;

        // Clears any earlier binding error, because the code is now bound to the account.
        _licenseReference.BindLicenseToUcpAccountError = null; 
        Trace.TraceInformation($"Added reserve code to current UCP account");

        DoneAfterLocalInstall(_licenseReference);

        return true;
    }

    bool IAddLicenseByActivationCodeCallback.OnRequestAddLicenseByActivationCodeError(int result, AddLicenseByActivationCode.RequestError info)
    {
        _cancellable = null;

        Trace.TraceError($"Can not add reserve code to UCP account: {result:X}");
        // IMPORTANT: not cancel!
        DoneAfterLocalInstall(_licenseReference);

        return true;
    }
    #endregion

    #region IHybridActivationErrorHandler handlers implementation

    bool IHybridActivationErrorHandler.GetActivationString(out string activationString) => _licenseReference.GetActivationString(out activationString);
    bool IHybridActivationErrorHandler.GetActivationStringSource(ref ActivationStringSource activationStringsSource) => _licenseReference.GetActivationStringSource(out activationStringsSource);

    int IHybridActivationErrorHandler.GetResult()
    {
        return _errorCode.ConvertEnumToResult();
    }

    bool IHybridActivationErrorHandler.SwitchToWaitingActivation()
    {
        // Returns false when no step is wired, so the caller knows the switch is unavailable.
        if (SwitchToWaitingActivation == null)
        {
            Trace.TraceError("Command SwitchToWaitingActivation is not available");
            return false;
        }

        Controller.ExecuteStep(SwitchToWaitingActivation);
        return true;
    }

    bool IHybridActivationErrorHandler.SwitchUser()
    {
        if (SwitchUser == null)
        {
            Trace.TraceError("Command SwitchUser is not available");
            return false;
        }

        // The step switch is passed as a delegate to the base helper, and the helper's result is
        // returned.
        return SwitchToWaitingUserState(delegate
            {
                Controller.ExecuteStep(SwitchUser);
            });
    }

    /// <summary>
    /// Unlike the code-check step, this handler asks not to switch to waiting activation on cancel.
    /// </summary>
    bool IHybridActivationErrorHandler.ShouldSwitchToWaitingActivationOnCancel() => false;

    /// <summary>
    /// The success screen offers the same switch as the error screen.
    /// </summary>
    bool IHybridActivationSuccessHandler.SwitchToWaitingActivation() => ((IHybridActivationErrorHandler)this).SwitchToWaitingActivation();
    #endregion

    #region IHybridActivationSuccessHandler handlers implementation

    bool IHybridActivationSuccessHandler.ActivateReservedLicense()
    {
        if (ActivateReservedLicense == null)
        {
            Trace.TraceError("Command ActivateReservedLicense is not available");
            return false;
        }

        // A fresh reserved reference has no signature, so the next step activates the reserve
        // already on the device.
        var licenseReference = new ReservedLicenseReference();

        Controller.ExecuteStep(ActivateReservedLicense, licenseReference);
        return true;
    }

    CheckInfo IHybridActivationSuccessHandler.GetLicenseInfo() => _licenseReference.LicenseInfo;

    /// <summary>
    /// Completes the whole controller scenario and returns the controller's result to the screen.
    /// </summary>
    bool IHybridActivationSuccessHandler.Finish() => Controller.Complete();

    bool IHybridActivationSuccessHandler.ShouldShowSuccessMessage() => true;

    /// <summary>
    /// No retail-to-subscription content is ever offered from this step.
    /// </summary>
    public Option<RetailToSubscription> GetOptionalSubscriptionContent()
    {
        return Option.None<RetailToSubscription>();
    }
    #endregion

    private void TryStartAddReserveCodeToAccount(ResolvedLicenseReference licenseReference)
    {
        // Both conditions must hold; LicenseInfo is cast to the facade CheckInfo to read the
        // account-based flag. Example: an account-based key on a disconnected device skips the
        // request and goes straight to DoneAfterLocalInstall.
        var shouldAddReserveCode = ((NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo)licenseReference.LicenseInfo).KeyInfo.IsAccountBased && Services.IsConnectedToUcp();
        if (shouldAddReserveCode)
        {
            // When the request starts, the step returns and waits; one of the two callbacks later
            // calls DoneAfterLocalInstall.
            var addReserveCodeResult = licenseReference.AddLicenseByActivationCode(Services, this, out _cancellable);
            if (addReserveCodeResult == ResultCode.sOk)
            {
                return;
            }
            else
            {
                // A failed start is only logged. The local install still stands and the flow
                // continues.
                Trace.TraceError($"Can not start add reserve code to UCP account: {addReserveCodeResult:X}");
            }
        }

        DoneAfterLocalInstall(licenseReference);
    }

    private void DoneAfterLocalInstall(ResolvedLicenseReference licenseReference)
    {
        // Without a Done step the scenario ends here, reporting Finished with this step as success
        // handler.
        if (Done != null)
        {
            Controller.ExecuteStep(Done, licenseReference);
        }
        else
        {
            ReportState(HybridLicensingState.Finished, this);
        }
    }
}
