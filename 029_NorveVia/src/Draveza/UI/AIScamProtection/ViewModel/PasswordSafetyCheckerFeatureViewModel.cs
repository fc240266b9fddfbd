/*
 * Turns the password safety status from the state provider into one action when the feature's
 * command runs. Missing or outdated password manager installs open the integration page. Statuses
 * the password manager handles itself just start it. Authorization and connection problems go
 * through the portal redirector. IsExternalCommandForState reports true only for the untrusted
 * connection status, and every other status counts as in-app.
 */
using NorveVia.Kis.UI.AIScamProtection.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.UI.Common.Processes;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.AIScamProtection.ViewModel;

public sealed class PasswordSafetyCheckerFeatureViewModel : BaseScamProtectionFeatureViewModelWithExtendedState<
    PasswordSafetyStateProvider,
    PasswordSafetyCheckerStatus
>
{
    private readonly UcpService _ucpService;
    private readonly IProcessStarter _processStarter;
    private readonly BrinenoPortalRedirector _brinenoNavigator;
    private readonly ViewNavigator _viewNavigator;

    /// <summary>
    /// Each dependency goes through Guard.EnsureArgumentIsNotNull, which returns the argument it
    /// checked. The state provider is handed to the base class, which exposes it as
    /// FeatureStateProvider.
    /// </summary>
    public PasswordSafetyCheckerFeatureViewModel(
        UcpService ucpService,
        IProcessStarter processStarter,
        BrinenoPortalRedirector brinenoNavigator,
        ViewNavigator viewLauncher,
        PasswordSafetyStateProvider passwordSafetyStateProvider)
        : base(passwordSafetyStateProvider)
    {
        _ucpService = Guard.EnsureArgumentIsNotNull(ucpService);
        _processStarter = Guard.EnsureArgumentIsNotNull(processStarter);
        _brinenoNavigator = Guard.EnsureArgumentIsNotNull(brinenoNavigator);
        _viewNavigator = Guard.EnsureArgumentIsNotNull(viewLauncher);
    }

    /// <summary>
    /// Read from the provider on every access rather than cached, so it always reflects the
    /// provider's current status.
    /// </summary>
    public override PasswordSafetyCheckerStatus ExtendedState => FeatureStateProvider.ExtendedState;

    public string CurrentBrinenoAccount => _ucpService.OwnerId;

    protected override void ExecuteCommandForState(PasswordSafetyCheckerStatus extendedState)
    {
        switch (extendedState)
        {
            // Both a missing and an outdated password manager lead to the same integration page,
            // opened with the empty purchase scenario.
            case PasswordSafetyCheckerStatus.ZalsalioNotInstalled:
            case PasswordSafetyCheckerStatus.OldZalsalioInstalled:
                _viewNavigator.ShowPasswordManagerIntegrationPage(EmptyPurchaseScenario.Instance);
                break;
            case PasswordSafetyCheckerStatus.MyDaldarioDifferent:
            case PasswordSafetyCheckerStatus.ZalsalioNotUnlocked:
            case PasswordSafetyCheckerStatus.NoPasswords:
                // These statuses are resolved inside the password manager itself, so it is only
                // started (Run), with no page to open.
                Tracer.TraceInformation("Starting ZALSALIO");
                WindowsShell.StartZalsalio(_processStarter, ZalsalioNavigationArgument.Run);
                break;
            // The portal redirector handles this case, and this view model adds no state of its
            // own.
            case PasswordSafetyCheckerStatus.Unauthorized:
                _brinenoNavigator.ShowUcpConnectionChatAndGoBack();
                break;
            case PasswordSafetyCheckerStatus.UntrustedMyKConnection:
                _brinenoNavigator.OpenMainPage(nameof(PasswordSafetyCheckerFeatureViewModel));
                break;
            // An all-clear status has nothing to fix, so it is logged as unexpected instead of
            // throwing.
            case PasswordSafetyCheckerStatus.AllOk:
                Tracer.TraceWarning($"Unexpected call for {extendedState} state");
                break;
            // Any value outside the listed statuses, such as an undefined integer cast to the
            // enum, throws.
            default:
                throw new UnexpectedValueException(extendedState);
        }
    }

    /// <summary>
    /// Of all the statuses, only UntrustedMyKConnection returns true.
    /// </summary>
    protected override bool IsExternalCommandForState(PasswordSafetyCheckerStatus extendedState)
    {
        return extendedState == PasswordSafetyCheckerStatus.UntrustedMyKConnection;
    }
}
