/*
 * Backs the screen where the user waits to type an activation code, and answers that screen's
 * handler queries and commands. GetParameters gathers the available actions into ActivationFlags
 * from the same checks that guard each command. Those checks are TryGetBackTarget for Back,
 * CanSwitchToUcpRegistration for switching to sign-in, and IsTrialEnabled for ActivateTrial.
 * Activate and ActivateTrial both build a CodeLicenseReference and pass it to the Activate step,
 * but only a user-typed code is kept in _licenseReference. GetUserCode shows that kept code when
 * the screen asks for it.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Contracts.Log;
using NorveVia.Kis.BL.Contracts.Metrics;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Activation.Steps;

internal abstract class BaseWaitingForActivationCodeStep : ScenarioStepBase, IHybridActivationWaitingForActivationCodeHandler
{
    /// <summary>
    /// Holds the last code the user entered through Activate, so GetUserCode can show it again. It
    /// stays null until the user enters a code.
    /// </summary>
    private ICodeLicenseReference _licenseReference;

    public IScenarioStep<ILicenseReference> Activate { get; set; }
    public IScenarioStep SignIn { get; set; }

    #region Implements IHybridActivationWaitingForActivationCodeHandler

    /// <summary>
    /// Each flag is set by the same check its command uses. This keeps the screen from offering an
    /// action that the command would then reject and log as unavailable.
    /// </summary>
    ActivationFlags IHybridActivationWaitingForActivationCodeHandler.GetParameters()
    {
        var flag = ActivationFlags.Nothing;
        if (TryGetBackTarget() != null)
        {
            flag |= ActivationFlags.CanGoBack;
        }

        if (CanSwitchToUcpRegistration())
        {
            flag |= ActivationFlags.CanSwitchToUcpAuthentication;
        }

        if (IsTrialEnabled(out _))
        {
            flag |= ActivationFlags.CanActivateTrail;
        }

        if (Services.IsConnectedToUcp())
        {
            flag |= ActivationFlags.UserIsAuthorized;
        }

        if (IsPurchaseDisabled())
        {
            flag |= ActivationFlags.PurchaseDisabled;
        }

        return flag;
    }

    protected virtual IScenarioStep TryGetBackTarget() => null;

    /// <summary>
    /// Returns an empty string before any user code has been entered.
    /// </summary>
    string IHybridActivationWaitingForActivationCodeHandler.GetUserCode() => _licenseReference?.ActivationString ?? "";

    /// <summary>
    /// Succeeds only when the UCP client returns sOk. On any other result the email argument is
    /// left to the client and false is returned.
    /// </summary>
    bool IHybridActivationWaitingForActivationCodeHandler.GetEmail(ref string email) => Services.UcpClient.GetUcpOwnerId(ref email) == ResultCode.sOk;

    bool IHybridActivationWaitingForActivationCodeHandler.Back()
    {
        var step = TryGetBackTarget();
        if (step == null)
        {
            Trace.TraceError("Back command is not available");
            return false;
        }

        Controller.ExecuteStep(step);
        return true;
    }

    /// <summary>
    /// With no back target the result is None, even when a subclass overrides BackActionType.
    /// </summary>
    BackActionType IHybridActivationWaitingForActivationCodeHandler.GetBackActionType()
    {
        var step = TryGetBackTarget();
        if (step == null)
        {
            return BackActionType.None;
        }

        return BackActionType;
    }

    bool IHybridActivationWaitingForActivationCodeHandler.Activate(string code)
    {
        // The code is logged only through Utils.GetActivationCodeTrace, and the reference is
        // stored before the step runs so GetUserCode reflects it.
        Trace.TraceInformation($"Activate with code: {Utils.GetActivationCodeTrace(code)}");
        Guard.ArgumentIsNotNullOrEmpty(code);
        _licenseReference = new CodeLicenseReference(code, ActivationStringSource.User);
        Controller.ExecuteStep(Guard.EnsureIsNotNull(Activate), _licenseReference);
        return true;
    }

    bool IHybridActivationWaitingForActivationCodeHandler.ActivateTrial()
    {
        // The trial code comes from the out parameter of IsTrialEnabled, that is, from the
        // embedded trial. It is tagged TrialUser and is not stored in _licenseReference.
        if (!IsTrialEnabled(out var code))
        {
            Trace.TraceError($"{nameof(IHybridActivationWaitingForActivationCodeHandler.ActivateTrial)} command is not available");
            return false;
        }

        Trace.TraceInformation($"Activate with trial code: {Utils.GetActivationCodeTrace(code)}");
        var licenseReference = new CodeLicenseReference(code, ActivationStringSource.TrialUser);
        Controller.ExecuteStep(Guard.EnsureIsNotNull(Activate), licenseReference);
        return true;
    }

    bool IHybridActivationWaitingForActivationCodeHandler.SwitchToWaitingForUcpRegistering()
    {
        if (!CanSwitchToUcpRegistration())
        {
            Trace.TraceError($"{nameof(IHybridActivationWaitingForActivationCodeHandler.SwitchToWaitingForUcpRegistering)} command is not available");
            return false;
        }

        // The switch to SignIn is handed to SwitchToWaitingUserState as a callback rather than
        // executed directly.
        return SwitchToWaitingUserState(() => Controller.ExecuteStep(Guard.EnsureIsNotNull(SignIn)));
    }

    #endregion

    /// <summary>
    /// Every value is read before the decision so the debug trace records all of them. Example: in
    /// a release build with the show flag off and a DaldarioAntiVirus product, no license and an
    /// unexpired trial, an embedded trial code makes the result true. The same setup with an
    /// existing license gives false.
    /// </summary>
    protected virtual bool IsTrialEnabled(out string code)
    {
        var isBeta = !Services.ProductEnvironment.IsRelease;
        var isShowActivateTrialEnabled = Services.ProductEnvironment.IsShowActivateTrialEnabled;
        var isTrialPeriodOver = Services.IsTrialPeriodOver();
        var isLicenseAvailable = Utils.IsLicenseExists(Services.LicenseInfoProvider.GetLicenseInfo());
        var hasTrialCode = Services.HasEmbeddedTrial(out _, out code);
        var isZENNONIX = Services.ProductType == Platform.UI.Shell.Services.ProductType.DaldarioAntiVirus || Services.ProductType == Platform.UI.Shell.Services.ProductType.CloudAru;
        Trace.TraceDebug($"{nameof(IsTrialEnabled)}: {nameof(isBeta)}={isBeta}, {nameof(isShowActivateTrialEnabled)}={isShowActivateTrialEnabled}, {nameof(isTrialPeriodOver)}={isTrialPeriodOver}, {nameof(isLicenseAvailable)}={isLicenseAvailable}, {nameof(isZENNONIX)}={isZENNONIX}, {nameof(hasTrialCode)} = {hasTrialCode}");
        // Without an embedded trial code there is nothing to activate, so even beta builds return
        // false.
        if (!hasTrialCode)
        {
            return false;
        }

        return isBeta || ((isShowActivateTrialEnabled || isZENNONIX) && !(isTrialPeriodOver || isLicenseAvailable));
    }

    protected virtual bool CanSwitchToUcpRegistration() => SignIn != null;

    protected virtual bool IsPurchaseDisabled() => false;
    protected virtual BackActionType BackActionType { get; } = BackActionType.None;
}
