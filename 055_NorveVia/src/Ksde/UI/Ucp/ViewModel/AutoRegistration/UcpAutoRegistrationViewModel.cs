/*
 * Drives the screen that accepts or discards credentials handed over for automatic UCP
 * registration. SetParameters stores the incoming parameters, and OnNavigatedTo then disables back
 * navigation, stops GUI blocking interruptions and may accept the credentials without user input.
 * Accepting either opens the MyDaldario agreement screen, in a GDPR region where no agreement is
 * accepted yet, or calls the parameters' callback and listens to UcpService.StatusChanged until
 * the account is registered or unregistered. After registration it forces a license info request
 * and then shows a blocking view or finishes. Finish and OnNavigatedFrom both restore back
 * navigation and interruptions. SetParameters must run before navigation, because every accept or
 * discard path guards on the stored parameters.
 */
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.Ksde.UI.Ucp.Service.AutoRegistration;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using ViewNavigation_NavigationControllers = NorveVia.Ksde.UI.Services.ViewNavigation.NavigationControllers;
using ViewNavigation_NavigationController = NorveVia.Ksde.UI.Services.ViewNavigation.NavigationController;
using ViewNavigation_ViewLauncher = NorveVia.Ksde.UI.Services.ViewNavigation.ViewLauncher;
using Ucp_UcpService = NorveVia.Ksde.UI.Ucp.Service.UcpService;
using VpnProviderMode_LicenseRequesterProxy = NorveVia.Ksde.UI.Services.VpnProviderMode.LicenseRequesterProxy;
using Licensing_GuiBlockingChecker = NorveVia.Ksde.UI.Services.Licensing.GuiBlockingChecker;
using Bundle_IBundleService = NorveVia.Ksde.UI.Services.Bundle.IBundleService;
using MyDaldarioAgreement_MyDaldarioAgreementViewModelParameters = NorveVia.Ksde.UI.EULA.ViewModel.MyDaldarioAgreementViewModelParameters;
using NorveVia.UI.Core.Agreements;

#nullable enable

namespace NorveVia.Ksde.UI.Ucp.ViewModel.AutoRegistration;

[UiEventStatistics]
public sealed class UcpAutoRegistrationViewModel : NavigatableViewModel<AutoRegistrationParameters>, IViewModelTechnicalIdModifier
{
    /// <summary>
    /// Backing field for IsAcceptingCredentials. It is true from the moment the callback accepts
    /// the credentials until registration fails or the license request completes.
    /// </summary>
    private bool _isAcceptingCredentials = false;
    /// <summary>
    /// Null until SetParameters runs. The Guard checks in the accept and discard paths depend on it
    /// being set by then.
    /// </summary>
    private AutoRegistrationParameters? _autoRegistrationParameters;

    private readonly AgreementsManager _agreementsManager;
    private readonly ViewNavigation_NavigationController _navigationController;
    private readonly ViewNavigation_ViewLauncher _viewLauncher;
    private readonly Ucp_UcpService _ucpService;
    private readonly VpnProviderMode_LicenseRequesterProxy _licenseRequester;
    private readonly Licensing_GuiBlockingChecker _guiBlockingChecker;
    private readonly Bundle_IBundleService _bundleService;

    /// <summary>
    /// Keeps this screen out of navigation history. BuildOptions copies these options, and
    /// OnNavigatedTo sets KeepInHistory back to false on every arrival.
    /// </summary>
    public NavigationOptions Options { get; } = new()
    {
        KeepInHistory = false
    };

    public UcpAutoRegistrationViewModel(
        AgreementsManager agreementsManager,
        ViewNavigation_NavigationControllers navigationControllers,
        ViewNavigation_ViewLauncher viewLauncher,
        Ucp_UcpService ucpService,
        VpnProviderMode_LicenseRequesterProxy licenseRequester,
        Licensing_GuiBlockingChecker guiBlockingChecker,
        Bundle_IBundleService bundleService)
        : base(NorveVia.Ksde.UI.Log.TraceComponents.Ucp)
    {
        // The controllers collection is only used to look up the main window controller, so it is
        // checked here but not stored.
        Guard.ArgumentIsNotNull(navigationControllers);
        _agreementsManager = Guard.EnsureArgumentIsNotNull(agreementsManager);
        _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
        _ucpService = Guard.EnsureArgumentIsNotNull(ucpService);
        _licenseRequester = Guard.EnsureArgumentIsNotNull(licenseRequester);
        _guiBlockingChecker = Guard.EnsureArgumentIsNotNull(guiBlockingChecker);
        _bundleService = Guard.EnsureArgumentIsNotNull(bundleService);

        // The "MainWindow" controller is the one whose back navigation this screen locks and
        // unlocks. The assert checks that the lookup found one before Value is read.
        var navigationController = navigationControllers.GetController("MainWindow");
        Guard.Assert(navigationController.HasValue, "Cant find navigation controller for region", $"{nameof(navigationController)}.HasValue");
        _navigationController = navigationController.Value;

        // A lambda is needed because AcceptCredentials has an optional parameter, and a method
        // group like that does not convert to a parameterless delegate. Manual acceptance
        // therefore always passes isAutoAccepting = false.
        AcceptUcpAutoRegistrationCommand = new DelegateCommand(() => AcceptCredentials());
        DiscardUcpAutoRegistrationCommand = new DelegateCommand(DiscardCredentials);
    }

    /// <summary>
    /// Set only by SetParameters, which raises the change so bindings pick it up. It also feeds the
    /// technical id and the trace messages.
    /// </summary>
    public AutoRegistrationType AutoRegistrationType { get; private set; }
    public string UcpAccountId { get; private set; }
    /// <summary>
    /// Every assignment traces the new value and raises PropertyChanged, even when the value has
    /// not changed.
    /// </summary>
    public bool IsAcceptingCredentials
    {
        get => _isAcceptingCredentials;
        private set
        {
            _isAcceptingCredentials = value;
            Tracer.TraceInformation($"Set {nameof(IsAcceptingCredentials)} to {_isAcceptingCredentials}");
            RaisePropertyChanged(nameof(IsAcceptingCredentials));
        }
    }
    public ICommand AcceptUcpAutoRegistrationCommand { get; private set; }
    public ICommand DiscardUcpAutoRegistrationCommand { get; private set; }

    /// <summary>
    /// Hands the navigation framework the same options object that OnNavigatedTo adjusts.
    /// </summary>
    public override void BuildOptions(NavigationOptionsBuilder builder)
    {
        builder.CopyFrom(Options);
    }

    /// <summary>
    /// Back navigation is locked and interruptions are stopped before the auto-accept check runs.
    /// This way the user cannot leave the screen, and no blocking prompt appears, while acceptance
    /// may already be under way.
    /// </summary>
    public override void OnNavigatedTo(NavigationContext context)
    {
        _navigationController.BackNavigationIsDisabled = true;
        Options.KeepInHistory = false;
        _guiBlockingChecker.StopInterruptions();
        AutoAcceptCredentialsIfNeeded();
    }

    /// <summary>
    /// Undoes the two settings made on arrival, just as Finish does, for the case where the user
    /// leaves without Finish being called.
    /// </summary>
    public override void OnNavigatedFrom(NavigationContext context)
    {
        _navigationController.BackNavigationIsDisabled = false;
        _guiBlockingChecker.ResumeInterruptions();
    }

    /// <summary>
    /// Copies the type and account id into bindable properties and raises a change for each. The
    /// whole object is kept because the accept path later writes
    /// IsCredentialsAutoAcceptanceScenario on it and passes it to the callback.
    /// </summary>
    public override void SetParameters(AutoRegistrationParameters autoRegistrationParameters)
    {
        _autoRegistrationParameters = autoRegistrationParameters;
        AutoRegistrationType = autoRegistrationParameters.Type;
        UcpAccountId = autoRegistrationParameters.AccountId;
        RaisePropertyChanged(nameof(AutoRegistrationType));
        RaisePropertyChanged(nameof(UcpAccountId));
        Tracer.TraceInformation($"Set auto registration parameters: [{_autoRegistrationParameters}]");
    }

    /// <summary>
    /// Adds the registration type to the technical id, so for example Preinstalled and OtherProduct
    /// produce different ids for this same view model.
    /// </summary>
    public void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
    {
        builder.AppendViewModel(this);
        builder.AppendEnum(AutoRegistrationType);
    }

    /// <summary>
    /// Accepts without user input when either rule below holds. It passes true so that, if the
    /// agreement screen is shown, the parameters record that this is an automatic-acceptance
    /// scenario.
    /// </summary>
    private void AutoAcceptCredentialsIfNeeded()
    {
        Guard.IsNotNull(_autoRegistrationParameters);
        if (IsPreinstalledOrAnonymousCredentialsAutoAcceptanceRequired()
            || IsOtherProductCredentialsAutoAcceptanceRequired())
        {
            Tracer.TraceInformation($"Auto accept {AutoRegistrationType} credentials");
            AcceptCredentials(true);
        }
    }

    /// <summary>
    /// True for Preinstalled or Anonymous outside a GDPR region, or for any type once the
    /// MyDaldario agreement is accepted. For example, OtherProduct with that agreement accepted
    /// gives true.
    /// </summary>
    private bool IsPreinstalledOrAnonymousCredentialsAutoAcceptanceRequired()
    {
        return (AutoRegistrationType.In(AutoRegistrationType.Preinstalled, AutoRegistrationType.Anonymous)
                && !_agreementsManager.IsGdprRegion)
               || _agreementsManager.IsAgreementAccepted(AgreementType.MyDaldario);
    }

    /// <summary>
    /// True for OtherProduct in a GDPR region when the parameters report an accepted agreement or
    /// light FRW is supported. Example: OtherProduct, GDPR, IsAgreementAccepted false,
    /// IsLightFrwSupported true gives true, so AcceptCredentials still shows the agreement screen
    /// with the automatic-acceptance flag set.
    /// </summary>
    private bool IsOtherProductCredentialsAutoAcceptanceRequired()
    {
        return AutoRegistrationType == AutoRegistrationType.OtherProduct
               && _agreementsManager.IsGdprRegion
               && (_autoRegistrationParameters!.IsAgreementAccepted || _bundleService.IsLightFrwSupported);
    }

    /// <summary>
    /// Reached both from the accept command and from the automatic path. Interruptions are stopped
    /// again here, so the command path gets the same setting as arrival.
    /// </summary>
    private void AcceptCredentials(bool isAutoAccepting = false)
    {
        Guard.IsNotNull(_autoRegistrationParameters);
        _guiBlockingChecker.StopInterruptions();

        Tracer.TraceInformation($"Trying to accept {AutoRegistrationType} credentials");
        // In a GDPR region the credentials are held back until an agreement is accepted, either in
        // the parameters or in the agreements manager. The parameters are passed on to the
        // agreement screen instead of to the callback.
        if (_agreementsManager.IsGdprRegion && !_autoRegistrationParameters!.IsAgreementAccepted && !_agreementsManager.IsAgreementAccepted(AgreementType.MyDaldario))
        {
            Tracer.TraceInformation($"MyK is required to accept in GDPR, show it");
            _autoRegistrationParameters.IsCredentialsAutoAcceptanceScenario = isAutoAccepting;
            var myDaldarioAgreementViewModelParameters = new MyDaldarioAgreement_MyDaldarioAgreementViewModelParameters(_autoRegistrationParameters);
            _viewLauncher.ShowMyDaldarioAgreement(myDaldarioAgreementViewModelParameters, true);
        }
        else
        {
            Tracer.TraceInformation($"Accept {AutoRegistrationType} credentials and wait for connection to BRINENO");
            AcceptAndWaitForConnectionStatusChanged();
        }
    }

    /// <summary>
    /// The handler is subscribed before the callback runs, so a status change raised during or
    /// right after the call is not missed. IsAcceptingCredentials is raised first so the view shows
    /// progress while waiting.
    /// </summary>
    private void AcceptAndWaitForConnectionStatusChanged()
    {
        _ucpService.StatusChanged += OnUcpStatusChanged;
        IsAcceptingCredentials = true;
        _autoRegistrationParameters!.Callback.AcceptCredentials(_autoRegistrationParameters);
    }

    /// <summary>
    /// Intermediate statuses are ignored. Only registered or unregistered ends the wait, and the
    /// handling is moved onto the UI thread, where the handler is removed so later status changes
    /// no longer reach it.
    /// </summary>
    private void OnUcpStatusChanged(object? sender, DataEventArgs<ConnectionStatus> eventArgs)
    {
        if (eventArgs.Value.IsRegistered() || eventArgs.Value.IsUnregistered())
        {
            Executers.InUiSync(() =>
            {
                _ucpService.StatusChanged -= OnUcpStatusChanged;
                // On success IsAcceptingCredentials stays true until the license request below
                // completes. On failure it is cleared right away and the screen finishes.
                if (eventArgs.Value.IsRegistered())
                {
                    Tracer.TraceInformation($"{AutoRegistrationType} credentials registered, force request license info on successfull autoregistration");
                    RequestAccountCheckForAvailableVpnProvider();
                }
                else
                {
                    Tracer.TraceInformation($"{AutoRegistrationType} credentials failed to register");
                    IsAcceptingCredentials = false;
                    Finish();
                }
            });
        }
    }

    /// <summary>
    /// The license callback is moved onto the UI thread, and the progress state is cleared whatever
    /// the result. If a blocking view is shown, Finish is skipped, so the main window is not opened
    /// over it. A missing result still finishes the flow.
    /// </summary>
    private void RequestAccountCheckForAvailableVpnProvider()
    {
        _licenseRequester.ForseRequestLicenseInfo(result => Executers.InUiSync(() =>
        {
            IsAcceptingCredentials = false;
            if (result.HasValue)
            {
                Tracer.TraceInformation($"Succesfully recieved license info, check for blocking conditions");
                var isBlockingViewShown = _viewLauncher.TryToShowBlockingView(result.Value, true);
                if (!isBlockingViewShown)
                {
                    Tracer.TraceInformation($"No blocking conditions were met, finish autoregistration");
                    Finish();
                }
            }
            else
            {
                Tracer.TraceWarning($"Failed to receive license info, finish autoregistration");
                Finish();
            }
        }));
    }

    /// <summary>
    /// Tells the callback the credentials are rejected, then leaves the screen at once without
    /// waiting for any status change.
    /// </summary>
    private void DiscardCredentials()
    {
        Guard.IsNotNull(_autoRegistrationParameters);

        Tracer.TraceInformation($"Discard {AutoRegistrationType} credentials");
        _autoRegistrationParameters!.Callback.DiscardCredentials(_autoRegistrationParameters);
        Finish();
    }

    /// <summary>
    /// Restores back navigation and interruptions before opening the main window. All completion
    /// paths except a shown blocking view end here.
    /// </summary>
    private void Finish()
    {
        Tracer.TraceInformation("Finish UCP auto registration");
        _navigationController.BackNavigationIsDisabled = false;
        _guiBlockingChecker.ResumeInterruptions();
        _viewLauncher.ShowMainWindow();
    }
}
