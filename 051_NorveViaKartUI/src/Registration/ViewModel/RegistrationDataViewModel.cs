/*
 * Holds the company, seat count, country, state and phone entered on the second registration step,
 * and decides when that step may be confirmed. The country list depends on the UI culture. The
 * starting country comes from the OS geo setting, or from the first listed country if that lookup
 * fails. Changing the country recomputes phone visibility, the state list and the confirm
 * command's state. Hiding the phone clears the number, which makes the phone rule pass again.
 * Confirming requires a valid phone and a valid country, and then sets IsRegistering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kart.UI.Registration.Extensions;
using NorveVia.Kart.UI.Registration.Services;
using NorveVia.Kart.UI.Services.ProductEdition;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Common;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Interaction;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.NativeMethods.Api;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Validation;

namespace NorveVia.Kart.UI.Registration.ViewModel
{
    /// <summary>
    /// Обязательные поля: Страна. Телефон обязательный для пользователей стран не из Европы.
    /// </summary>
    public sealed partial class RegistrationDataViewModel : ConfirmationObject
    {
        /// <summary>
        /// Created only when WebMessageReceiver is first read, not in the constructor.
        /// </summary>
        private readonly Lazy<IWebMessageReceiver>   _webMessageReceiver;
        private string                               _companyName;
        private PcNumber?                            _pCsNumber;
        private Country?                             _country;
        private string                               _phoneNumber;
        private State?                               _state;
        private bool                                 _isPhoneVisible;
        private bool                                 _isRegistering;

        public RegistrationDataViewModel(Lazy<IWebMessageReceiver> webMessageReceiver,
                                         IProductEdition           productEdition,
                                         Action<RegistrationDataViewModel> onCloseRegistrationDataDialog)
        {
            // Checked up front, so a null callback is rejected at construction rather than when
            // the close command later runs its lambda.
            Guard.ArgumentIsNotNull(onCloseRegistrationDataDialog);

            _webMessageReceiver = webMessageReceiver.EnsureArgumentIsNotNull();

            // Read once from the edition service and fixed for the view model's lifetime.
            IsBusinessEdition = productEdition.EnsureArgumentIsNotNull().ProductEdition ==
                                ProductEdition.Business;
            // Countries must be assigned before SelectedCountry, because GetCountryFromOs falls
            // back to Countries.FirstOrDefault(). The SelectedCountry setter then also sets
            // IsPhoneVisible for the starting country.
            Countries         = GetCountries();
            SelectedCountry   = GetCountryFromOs();

            CloseDialogCommand = new DelegateCommand(() => onCloseRegistrationDataDialog(this));
        }

        public ICommand CloseDialogCommand { get; }

        /// <summary>
        /// Название компании
        /// </summary>
        public string CompanyName
        {
            get => _companyName;
            set => SetProperty(ref _companyName, value);
        }

        /// <summary>
        /// Количество рабочих мест.
        /// </summary>
        public PcNumber? PCsNumber
        {
            get => _pCsNumber;
            set => SetProperty(ref _pCsNumber, value);
        }

        public IEnumerable<Country> Countries { get; }

        /// <summary>
        /// Выбранная страна.
        /// </summary>
        public Country? SelectedCountry
        {
            get => _country;
            set => SetProperty(ref _country,
                               value,
                               () =>
                               {
                                   // The phone is shown when no country is selected or the
                                   // selected one is outside Europe. For example, picking a
                                   // country whose IsEurope() is true hides the phone, and the
                                   // IsPhoneVisible setter then clears PhoneNumber.
                                   IsPhoneVisible = SelectedCountry is not { } selected || !selected.IsEurope();
                                   // AvailableStates and HasAnyStates are computed from
                                   // SelectedCountry, so they are raised here by hand. State
                                   // itself is not reset when the country changes.
                                   RaisePropertyChanged(nameof(AvailableStates), nameof(HasAnyStates));
                                   // Country validity is part of CanConfirm, so the confirm
                                   // command must be re-evaluated on every country change.
                                   ConfirmCommand.RaiseCanExecuteChanged();
                               });
        }

        /// <summary>
        /// Доступные штаты для выбранной страны.
        /// </summary>
        public State[] AvailableStates => SelectedCountry is not { } country ? [] : country.GetStates().ToArray();

        /// <summary>
        /// Выбранный штат.
        /// </summary>
        public State? State
        {
            get => _state;
            set => SetProperty(ref _state, value);
        }

        /// <summary>
        /// Имеет ли выбранная страна штаты.
        /// </summary>
        public bool HasAnyStates => AvailableStates.Length != 0;

        /// <summary>
        /// Номер телефона.
        /// </summary>
        public string PhoneNumber
        {
            get => _phoneNumber;
            // Re-evaluating can-execute on every edit keeps the confirm command in step with
            // IsPhoneNumberValid, which accepts only a non-empty string of digits. For example,
            // "79991234567" passes, while "+7 999" fails on the plus sign and the space.
            set => SetProperty(ref _phoneNumber, value, ConfirmCommand.RaiseCanExecuteChanged);
        }

        public bool IsBusinessEdition { get; }

        /// <summary>
        /// Требуется ли пользователю ввести телефон из-за выбранного региона.
        /// </summary>
        public bool IsPhoneVisible
        {
            get => _isPhoneVisible;
            private set => SetProperty(ref _isPhoneVisible,
                                       value, 
                                       () =>
                                       {
                                           // A number typed for a non-European country is not kept
                                           // after switching to a European one. The cleared value
                                           // also shows up in the statistics as an unfilled phone.
                                           if (!IsPhoneVisible)
                                           {
                                               PhoneNumber = string.Empty;
                                           }
                                           ConfirmCommand.RaiseCanExecuteChanged();
                                       });
        }

        /// <summary>
        /// Если телефон является обязательным и не задан, то пользователь не может перейти к следующему шагу регистрации.
        /// </summary>
        public bool IsPhoneNumberValid => !IsPhoneVisible || (PhoneNumber.IsNotNullOrEmpty() && PhoneNumber.All(char.IsDigit));

        public IWebMessageReceiver WebMessageReceiver => _webMessageReceiver.Value;

        public bool IsRegistering
        {
            get => _isRegistering;
            set => SetProperty(ref _isRegistering, value);
        }

        /// <summary>
        /// Заполнение пустых полей
        /// </summary>
        public void FillInEmptyFields(string companyName)
        {
            // Every field is assigned, not only the empty ones. The company comes from the
            // argument, the seat count becomes _25, the phone is cleared, and the state becomes
            // the first available one, or null when the country has no states.
            CompanyName = companyName;
            PCsNumber    = PcNumber._25;
            PhoneNumber = string.Empty;
            // HasAnyStates and AvailableStates each build a new array from GetStates(), so the
            // country's states are read twice here.
            State       = HasAnyStates ? AvailableStates.First() : null;
        }

        protected override void OnConfirmed()
        {
            // The base confirmation runs before IsRegistering is set. RegistrationViewModel uses
            // the reverse order.
            base.OnConfirmed();
            IsRegistering    = true;
        }

        /// <summary>
        /// The phone rule and IsCountryValid must both hold. The phone rule is met automatically
        /// whenever the phone is hidden.
        /// </summary>
        protected override bool CanConfirm() => IsPhoneNumberValid && IsCountryValid;

        private Country[] GetCountries()
        {
            // A culture name starting with "ru", such as "ru-RU", gets a fixed list of eleven
            // countries with Russia first. Any other culture gets every Country value in enum
            // order.
            if (LocalizationPropertiesManager.Culture.StartsWith("ru"))
            {
                return [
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
                       ];
            }
            return Enum.GetValues<Country>();
        }

        /// <summary>
        /// В веб-форме выбран регион, соответствующий региону ОС.
        /// Если регион ОС получить не удалось, выбирается первая страна из списка.
        /// </summary>
        private Country GetCountryFromOs()
        {
            try
            {
                // Asks Windows for the user's nation-level geo ID. FromSystemCountry then maps
                // that ID to a Country.
                var geoid = Kernel32Dll.GetUserGeoID(SysGeoClass.Nation);
                Tracer.TraceInformation($"Get User GeoID: [{geoid}]");

                return geoid.FromSystemCountry();
            }
            catch (Exception ex)
            {
                Tracer.TraceError($"Failed to get user country from OS with exception{ex}");
                // Any exception, including one from the mapping, falls back to the first listed
                // country. Under a "ru" culture that is Russia.
                return Countries.FirstOrDefault();
            }
        }
    }
}
