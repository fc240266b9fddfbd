/*
 * Drives the activation start page, where the user enters an activation code, picks a key file, or
 * starts beta or trial activation. Each action is a command that marks the page busy, records the
 * scenario in the shared activation context where one applies, and hands off to the activation
 * controller. On navigation to the page it subscribes to license state changes and recomputes two
 * things: which options are offered, and whether a preinstalled or reserved code replaces manual
 * entry. When a valid preinstalled code exists, the field shows it masked and activation uses it
 * instead of the typed text.
 */
using NorveVia.Kes.UI.Activation.Services;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.StandaloneMode;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Services.Activation;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;
using System;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Activation.ViewModel;

public sealed class KesActivationStartPageViewModel : KesLicenseActivationPageViewModelBase, INavigationAware
{
    /// <summary>
    /// Text typed by the user. It is kept while a valid preinstalled code is shown, but activation
    /// ignores it then.
    /// </summary>
    private string? _activationCode;
    /// <summary>
    /// Preinstalled or reserved code taken from the license state, or an empty string when lookup
    /// is suppressed or nothing is found.
    /// </summary>
    private string? _preinstalledActivationCode;
    private bool _isInvalidActivationCode;
    private bool _hasValidPreinstalledCode;
    private bool _isBetaActivationAvailable;
    private bool _isTrialActivationAvailable;
    
    private readonly IProductLicensing _productLicensing;
    private readonly KesLicenseStateProvider _licenseStateProvider;
    private readonly KesActivationController _activationController;
    private readonly KesLicenseActivationContext _context;
    private readonly KesActivationStartPageParameters _parameters;
    /// <summary>
    /// Wrapping the factory in Lazy means the purchase service is created only on the first
    /// purchase request.
    /// </summary>
    private readonly Lazy<PurchaseService> _purchaseService;
    private readonly bool _isRelease;
    private readonly bool _isStandalone;

    public KesActivationStartPageViewModel(IProductLicensing productLicensing,
                                           ProductEnvironment productEnvironment,
                                           KesLicenseStateProvider licenseStateProvider,
                                           KesActivationController activationController,
                                           KesLicenseActivationContext context,
                                           KesActivationStartPageParameters parameters,
                                           Func<PurchaseService> purchaseService,
                                           StandaloneModeProvider standaloneModeProvider)
    {
        Guard.ArgumentIsNotNull(productLicensing);
        Guard.ArgumentIsNotNull(productEnvironment);
        Guard.ArgumentIsNotNull(licenseStateProvider);
        Guard.ArgumentIsNotNull(activationController);
        Guard.ArgumentIsNotNull(context);
        Guard.ArgumentIsNotNull(parameters);
        Guard.ArgumentIsNotNull(purchaseService);
        Guard.ArgumentIsNotNull(standaloneModeProvider);

        _productLicensing = productLicensing;
        _licenseStateProvider = licenseStateProvider;
        _activationController = activationController;
        _context = context;
        _parameters = parameters;
        _purchaseService = new Lazy<PurchaseService>(purchaseService);
        _isRelease = productEnvironment.IsRelease;
        _isStandalone = standaloneModeProvider.IsStandalone;
        
        // Prefills the field only when preinstalled lookup is suppressed. The setter runs
        // validation through _productLicensing, so this must stay after the fields are assigned.
        if (_parameters.SuppressPreinstalledCodeActivation && !String.IsNullOrWhiteSpace(_parameters.ActivationCode))
        {
            ActivationCode = _parameters.ActivationCode;
        }

        InitializeCommands();
    }
    
    public String? ActivationCode
    {
        // The getter depends on HasValidPreinstalledCode, while the setter always writes
        // _activationCode. So typing while a valid preinstalled code exists changes the stored
        // text but not what is displayed.
        get => HasValidPreinstalledCode ? KesLicensingHelper.MaskActivationCode(_preinstalledActivationCode) : _activationCode;
        set
        {
            if (_activationCode != value)
            {
                _activationCode = value;
                RaisePropertyChanged(nameof(ActivationCode));
                ValidateActivationCode();
            }
        }
    }

    public Boolean IsInvalidActivationCode
    {
        get => _isInvalidActivationCode;
        private set
        {
            if (_isInvalidActivationCode != value)
            {
                _isInvalidActivationCode = value;
                RaisePropertyChanged(nameof(IsInvalidActivationCode));
            }
        }
    }
    
    public Boolean HasValidPreinstalledCode
    {
        get => _hasValidPreinstalledCode;
        // The setter also raises ActivationCode because its displayed value switches between
        // masked and typed. It revalidates because a valid preinstalled code forces
        // IsInvalidActivationCode to false.
        private set
        {
            if (_hasValidPreinstalledCode != value)
            {
                _hasValidPreinstalledCode = value;
                RaisePropertyChanged(nameof(HasValidPreinstalledCode));
                RaisePropertyChanged(nameof(ActivationCode));
                ValidateActivationCode();
            }
        }
    }
    
    public Boolean IsBetaActivationAvailable
    {
        get => _isBetaActivationAvailable;
        private set
        {
            if (_isBetaActivationAvailable != value)
            {
                _isBetaActivationAvailable = value;
                RaisePropertyChanged(nameof(IsBetaActivationAvailable));
            }
        }
    }

    public Boolean IsTrialActivationAvailable
    {
        get => _isTrialActivationAvailable;
        private set
        {
            if (_isTrialActivationAvailable != value)
            {
                _isTrialActivationAvailable = value;
                RaisePropertyChanged(nameof(IsTrialActivationAvailable));
            }
        }
    }
    
    /// <summary>
    /// Assigned in InitializeCommands, which the constructor calls; null! only satisfies
    /// nullability until then.
    /// </summary>
    public ICommand PurchaseLicenseCommand { get; private set; } = null!;
    
    public ICommand ActivateCodeCommand { get; private set; } = null!;
    
    public ICommand SelectKeyFileCommand { get; private set; } = null!;
    
    public ICommand ActivateBetaCommand { get; private set; } = null!;
    
    public ICommand ActivateTrialCommand { get; private set; } = null!;

    public void OnNavigatedTo(NavigationContext navigationContext)
    {
        // Clears a busy state left by an earlier activation attempt. If the value changes,
        // OnBusyChanged makes the commands requery their availability.
        IsBusy = false;
            
        // Paired with the unsubscribe in OnNavigatedFrom so the page stops reacting to license
        // changes while it is not shown.
        _licenseStateProvider.Changed += OnLicenseStateChanged;

        var checkLicensesInfo = _licenseStateProvider.GetLicenseState();
            
        // RefreshLicense runs first, so the availability flags read _hasValidPreinstalledCode as
        // it was before RefreshPreinstalledCode updates it.
        RefreshLicense(checkLicensesInfo);
        RefreshPreinstalledCode(checkLicensesInfo);
    }
    
    public Boolean IsNavigationTarget(NavigationContext navigationContext) => true;

    public void OnNavigatedFrom(NavigationContext navigationContext)
    {
        _licenseStateProvider.Changed -= OnLicenseStateChanged;
    }

    /// <summary>
    /// Availability of these four commands depends on IsBusy. The casts rely on InitializeCommands
    /// having created them as RelayCommand; PurchaseLicenseCommand is not refreshed here.
    /// </summary>
    protected override void OnBusyChanged()
    {
        ((RelayCommand)ActivateCodeCommand).RaiseCanExecuteChanged();
        ((RelayCommand)SelectKeyFileCommand).RaiseCanExecuteChanged();
        ((RelayCommand)ActivateBetaCommand).RaiseCanExecuteChanged();
        ((RelayCommand)ActivateTrialCommand).RaiseCanExecuteChanged();
    }

    private void InitializeCommands()
    {
        // Created without a can-execute check, so purchasing stays available while the page is
        // busy.
        PurchaseLicenseCommand = new DelegateCommand(PurchaseLicense);
        ActivateCodeCommand = new RelayCommand(ActivateCode, CanActivateCode);
        SelectKeyFileCommand = new RelayCommand(SelectKeyFile, CanSelectKeyFile);
        ActivateBetaCommand = new RelayCommand(ActivateBeta, CanActivateBeta);
        ActivateTrialCommand = new RelayCommand(ActivateTrial, CanActivateTrial);
    }

    private void PurchaseLicense() => _purchaseService.Value.Purchase("LicenseActivationWizard");

    private void ActivateCode()
    {
        AssertIsNotBusyAndExecute(() =>
        {
            // Exactly one of the two values passed to the context is the code in use: the
            // preinstalled code when it is valid, otherwise the typed code.
            var activationCode = _hasValidPreinstalledCode ? null : _activationCode;
            var preinstalledActivationCode = _hasValidPreinstalledCode ? _preinstalledActivationCode : null;
            
            _context.StartCodeActivationScenario(activationCode, preinstalledActivationCode);
            
            // The null-forgiving operators rely on CanActivateCode, which enables this command
            // without a valid preinstalled code only when the typed code is non-blank.
            _activationController.ActivateCode(_hasValidPreinstalledCode ? _preinstalledActivationCode! : _activationCode!);
        });
    }

    /// <summary>
    /// A valid preinstalled code alone enables the command. Otherwise the typed code must be
    /// non-blank, pass the length check and not be flagged invalid, and the page must not be busy.
    /// </summary>
    private Boolean CanActivateCode() => _hasValidPreinstalledCode || (!String.IsNullOrWhiteSpace(_activationCode) && ActivationCodeChecker.IsCodeLengthValid(_activationCode) && !IsInvalidActivationCode && !IsBusy);

    private void SelectKeyFile()
    {
        // Unlike the other actions, this does not start a scenario in the context before calling
        // the controller.
        AssertIsNotBusyAndExecute(() => _activationController.SelectKeyFile());
    }
    
    private Boolean CanSelectKeyFile() => !IsBusy;
    
    private void ActivateBeta()
    {
        AssertIsNotBusyAndExecute(() =>
        {
            _context.StartBetaActivationScenario();
            
            _activationController.ActivateBeta();
        });
    }

    private Boolean CanActivateBeta() => IsBetaActivationAvailable && !IsBusy;
    
    private void ActivateTrial()
    {
        AssertIsNotBusyAndExecute(() =>
        {
            _context.StartTrialActivationScenario();
            _activationController.ActivateTrial();
        });
    }

    private Boolean CanActivateTrial() => IsTrialActivationAvailable && !IsBusy;

    /// <summary>
    /// An explicit preinstalled code wins. Otherwise a reserved code is looked for only when the
    /// aggregate state carries a reserved commercial, reserved subscription or beta flag. The
    /// primary instance is checked first, then the secondary instances, and an empty string means
    /// nothing was found.
    /// </summary>
    private static String? GetPreinstalledActivationCode(CheckLicensesInfo checkLicensesInfo)
    {
        if (!String.IsNullOrWhiteSpace(checkLicensesInfo.PreinstalledActivationCode))
        {
            KesActivationTracer.TraceInformation("Found preinstalled activation code");
            return checkLicensesInfo.PreinstalledActivationCode;
        }

        var licensingState = checkLicensesInfo.LicenseState;

        // This aggregate-flag check avoids scanning the instances when none of them can carry a
        // reserved code.
        if (!licensingState.HasFlag(LicensingState.LicensingReservedCommercial)
            && !licensingState.HasFlag(LicensingState.LicensingReservedSubscription)
            && !licensingState.HasFlag(LicensingState.LicensingBeta))
        {
            return String.Empty;
        }

        if (TryGetReservedActivationCode(checkLicensesInfo.PrimaryLicenseInstanceInfo, out var reservedActivationCode))
        {
            KesActivationTracer.TraceInformation("Treat primary reserved code as preinstalled");
            return reservedActivationCode;
        }

        // Secondary instances are scanned in list order and the first one flagged reserved or beta
        // wins; the list index serves as the slot id in the trace.
        for (var slotId = 0; slotId < checkLicensesInfo.SecondaryLicenseInstancesInfo.Count; slotId++)
        {
            if (TryGetReservedActivationCode(checkLicensesInfo.SecondaryLicenseInstancesInfo[slotId], out reservedActivationCode))
            {
                KesActivationTracer.TraceInformation($"Treat secondary reserved code with SlotId = {slotId} as preinstalled");
                return reservedActivationCode;
            }
        }

        return String.Empty;
    }

    /// <summary>
    /// The out value is set to empty first so callers get a defined value when false is returned.
    /// True is returned on any of the three flags even if the code is blank, and
    /// RefreshPreinstalledCode validates it afterwards.
    /// </summary>
    private static Boolean TryGetReservedActivationCode(CheckLicenseInstanceInfo checkLicenseInstanceInfo, out String reservedActivationCode)
    {
        reservedActivationCode = String.Empty;

        var licenseState = checkLicenseInstanceInfo.LicensingState;

        if (licenseState.HasFlag(LicensingState.LicensingReservedCommercial)
            || licenseState.HasFlag(LicensingState.LicensingReservedSubscription)
            || licenseState.HasFlag(LicensingState.LicensingBeta))
        {
            reservedActivationCode = checkLicenseInstanceInfo.ReserveLicenseCheckInfo.KeyInfo.ActivationCode;
            
            return true;
        }

        return false;
    }

    private void RefreshLicense(CheckLicensesInfo checkLicensesInfo)
    {
        var hasReserveLicense = checkLicensesInfo.HasReserveLicense();
        var isActiveLicenseCommercial = checkLicensesInfo.IsActiveLicenseCommercial();
        var isActiveLicenseSubscription = checkLicensesInfo.IsActiveLicenseSubscription();
        var isActiveLicenseBeta = checkLicensesInfo.IsActiveLicenseBeta();
        var isActiveLicenseTrial = checkLicensesInfo.IsActiveLicenseTrial();
        var isTrialPeriodOver = checkLicensesInfo.PrimaryLicenseInstanceInfo.IsTrialPeriodOver;
        var trialActivationCodeAvailable = _activationController.IsTrialCodeAvailable();

        // Beta is offered only in non-release builds with no reserve license, no active beta or
        // subscription license, and no valid preinstalled code. For example, a release build never
        // offers beta, whatever the license state.
        IsBetaActivationAvailable = _isRelease == false && hasReserveLicense == false && isActiveLicenseBeta == false && isActiveLicenseSubscription == false && _hasValidPreinstalledCode == false;
        // Trial needs all of these: a release build, a trial code available from the controller,
        // not standalone, no active commercial, subscription or trial license, a trial period not
        // over, and no valid preinstalled code.
        IsTrialActivationAvailable = _isRelease && trialActivationCodeAvailable && _isStandalone == false && isActiveLicenseCommercial == false && isActiveLicenseSubscription == false && isActiveLicenseTrial == false && isTrialPeriodOver == false && _hasValidPreinstalledCode == false;
    }

    private void RefreshPreinstalledCode(CheckLicensesInfo checkLicensesInfo)
    {
        // Lookup is skipped when the parameters suppress it or in standalone mode, and the empty
        // string then makes HasValidPreinstalledCode false.
        _preinstalledActivationCode = !_parameters.SuppressPreinstalledCodeActivation && !_isStandalone ? GetPreinstalledActivationCode(checkLicensesInfo) : String.Empty;

        ActivationCodeType activationCodeType = default;

        // Valid means non-blank, of acceptable length, and of a type the licensing call reports
        // successfully and that is not Unknown.
        HasValidPreinstalledCode = !String.IsNullOrWhiteSpace(_preinstalledActivationCode)
                                   && ActivationCodeChecker.IsCodeLengthValid(_preinstalledActivationCode)
                                   && _productLicensing.GetActivationCodeType(_preinstalledActivationCode, ref activationCodeType)
                                   && activationCodeType != ActivationCodeType.Unknown;
    }

    private void ValidateActivationCode()
    {
        ActivationCodeType activationCodeType = default;
        
        // A code is flagged only when it is checkable, meaning non-blank and of valid length, and
        // the licensing call succeeds but reports Unknown. A short or blank code is not flagged;
        // it just leaves ActivateCodeCommand disabled.
        IsInvalidActivationCode = !_hasValidPreinstalledCode
                                  && !String.IsNullOrWhiteSpace(_activationCode)
                                  && ActivationCodeChecker.IsCodeLengthValid(_activationCode)
                                  && _productLicensing.GetActivationCodeType(_activationCode, ref activationCodeType)
                                  && activationCodeType == ActivationCodeType.Unknown;
    }

    /// <summary>
    /// Repeats the refresh done in OnNavigatedTo using the current info carried by the event, but
    /// leaves IsBusy unchanged.
    /// </summary>
    private void OnLicenseStateChanged(Object? sender, NorveVia.UI.Core.Events.DataEventArgs<CheckLicensesResult> e)
    {
        var checkLicensesInfo = e.Value.CurrentCheckLicensesInfo;
            
        RefreshLicense(checkLicensesInfo);
        RefreshPreinstalledCode(checkLicensesInfo);
    }
}
