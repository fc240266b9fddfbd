/*
 * Holds the extra registration details for a dialog (company, PC count, country, state and phone)
 * and decides when they can be confirmed. The constructor fills the country list from the UI
 * culture, then preselects the country reported by the OS. Changing the country recomputes phone
 * visibility and the state list, and hiding the phone clears the number. Each setter that affects
 * validity re-evaluates ConfirmCommand through RaiseCanExecuteChanged. CanConfirm combines the
 * phone rule with the country check, and OnConfirmed marks the view model as registering after the
 * base confirmation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Kart.UI.Registration.Extensions;
using NorveVia.Kart.UI.Registration.Services;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Localization.EnvironmentServices;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kart.UI.Registration.ViewModel;

public sealed partial class RegistrationDataViewModel : ConfirmationObject
{
    /// <summary>
    /// Created lazily so productEnvironmentFactory runs only on the first read of
    /// IsBusinessEdition, not in the constructor.
    /// </summary>
    private readonly Lazy<ProductEdition> _kartEdition;

    private readonly Lazy<IWebMessageReceiver> _webMessageReceiver;

    private string? _companyName;

    private PcNumber? _pCsNumber;

    private Country? _country;

    private string? _phoneNumber;

    private State? _state;

    private bool _isPhoneVisible;

    private bool _isRegistering;

    public RegistrationDataViewModel(
        Lazy<IWebMessageReceiver> webMessageReceiver,
        Func<ProductEnvironment> productEnvironmentFactory,
        Action<RegistrationDataViewModel> onCloseRegistrationDataDialog)
    {
        Guard.ArgumentIsNotNull(productEnvironmentFactory, nameof(productEnvironmentFactory));
        Guard.ArgumentIsNotNull(onCloseRegistrationDataDialog, nameof(onCloseRegistrationDataDialog));
        _webMessageReceiver = Guard.EnsureArgumentIsNotNull(webMessageReceiver, nameof(webMessageReceiver));
        _kartEdition = new Lazy<ProductEdition>(() => productEnvironmentFactory().KartEdition);
        // Countries must be assigned before SelectedCountry, because GetCountryFromOs falls back
        // to Countries.FirstOrDefault() when the OS lookup throws.
        Countries = GetCountries();
        SelectedCountry = GetCountryFromOs();
        CloseDialogCommand = new DelegateCommand(() => onCloseRegistrationDataDialog(this));
    }

    public ICommand CloseDialogCommand { get; }

    public string? CompanyName { get => _companyName; set => SetProperty(ref _companyName, value); }

    public PcNumber? PCsNumber { get => _pCsNumber; set => SetProperty(ref _pCsNumber, value); }

    public IEnumerable<Country> Countries { get; } 

    public Country? SelectedCountry { get => _country; set => SetProperty(ref _country, value, () =>
    {
        // The phone field is shown when no country is chosen or the country is outside Europe; a
        // European selection hides it, which also empties PhoneNumber.
        IsPhoneVisible = SelectedCountry is null || !SelectedCountry.Value.IsEurope();
        // AvailableStates and HasAnyStates have no backing fields, so their change is announced
        // here together with the country.
        RaisePropertyChanged(nameof(AvailableStates), nameof(HasAnyStates));
        ConfirmCommand.RaiseCanExecuteChanged();
    }); }

    public State[] AvailableStates
    {
        get
        {
            if (SelectedCountry == null)
            {
                return Array.Empty<State>();
            }

            // Each read builds a new array from the country's states, so every call to
            // HasAnyStates, and each use in FillInEmptyFields, makes a fresh copy.
            var availableStates = new List<State>();
            availableStates.AddRange(SelectedCountry.Value.GetStates());
            return availableStates.ToArray();
        }
    }

    public State? State { get => _state; set => SetProperty(ref _state, value); }

    public bool HasAnyStates => AvailableStates.Length > 0;

    public string? PhoneNumber
    {
        get => _phoneNumber;
        set => SetProperty(ref _phoneNumber, value, ConfirmCommand.RaiseCanExecuteChanged);
    }

    public bool IsBusinessEdition => _kartEdition.Value == ProductEdition.Business;


    public bool IsPhoneVisible
    {
        get => _isPhoneVisible;
        private set => SetProperty(ref _isPhoneVisible, value, () =>
        {
            if (IsPhoneVisible is false)
            {
                PhoneNumber = string.Empty;
            }

            ConfirmCommand.RaiseCanExecuteChanged();
        });
    }

    /// <summary>
    /// Passes when the phone is hidden; otherwise the number must be non-empty and made only of
    /// digits, so "5551234" passes while "555-1234" or "" fails.
    /// </summary>
    public bool IsPhoneNumberValid => !IsPhoneVisible || (PhoneNumber.IsNotNullOrEmpty() && PhoneNumber.All(char.IsDigit));

    public IWebMessageReceiver WebMessageReceiver => _webMessageReceiver.Value;

    public bool IsRegistering
    {
        get => _isRegistering;
        set => SetProperty(ref _isRegistering, value);
    }

    /// <summary>
    /// Overwrites the company name with the given value, sets the PC count to PcNumber._25, clears
    /// the phone and selects the first state of the current country, or null when it has none.
    /// </summary>
    public void FillInEmptyFields(string? companyName)
    {
        CompanyName = companyName;
        PCsNumber = PcNumber._25;
        PhoneNumber = string.Empty;
        State = HasAnyStates ? AvailableStates.First() : null;
    }

    protected override void OnConfirmed()
    {
        base.OnConfirmed();
        // Set only after the base confirmation has run.
        IsRegistering = true;
    }


    protected override bool CanConfirm()
    {
        return IsPhoneNumberValid && IsCountryValid;
    }

    private Country[] GetCountries()
    {
        // A culture name starting with "ru" limits the list to a fixed set of eleven countries;
        // any other culture gets every value of Country.
        if (LocalizationPropertiesManager.Culture.StartsWith("ru"))
        {
            return new[]
            {
                Country.Russia,
                Country.Azerbaijan,
                Country.Armenia,
                Country.Belarus,
                Country.Georgia,
                Country.Kazakhstan,
                Country.Kyrgyzstan,
                Country.Mongolia,
                Country.Tajikistan,
                Country.Turkmenistan,
                Country.Uzbekistan
            };
        }


        return Enum.GetValues<Country>();
    }

    private Country GetCountryFromOs()
    {
        try
        {
            // Asks GetUserGeoID for the user's nation-level geo ID and maps it to Country through
            // FromSystemCountry.
            var geoId = Kernel32Dll.GetUserGeoID(SysGeoClass.GEOCLASS_NATION);
            Tracer.TraceInformation($"Get User GeoID: [{geoId}]");
            return geoId.FromSystemCountry();
        }
        catch (Exception exception)
        {
            Tracer.TraceError($"Failed to get user country from OS with exception{exception}");
            // Any failure, whether in the native call or the mapping, is logged and replaced by
            // the first entry of the list built by GetCountries.
            return Countries.FirstOrDefault();
        }
    }
}
