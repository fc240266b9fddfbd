/*
 * Holds one secure-input site rule as a bindable list item: its address, whether it covers the
 * whole site, whether it is an exclusion or a forced enable, its creation time and its settings
 * type. The constructor builds a URL validator and takes its address and whole-site defaults from
 * a fresh UrlMasksListItem. IsValid accepts only an address the validator reports as Ok, while
 * AddressIsValidOrEmpty also accepts an empty one. Setters go through SetProperty, and two of them
 * also raise change notifications for the derived properties that read their field. Equality and
 * the hash both use the same four fields, which leave out SettingsType.
 */
using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput
{
    /// <summary>
    /// Модель исключения для менеджера сайтов.
    /// </summary>
    public class SecureInputExclusionItem: CheckableListItemBase
    {
        private string _address;
        private bool _isOnWholeWebsite;
        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;
        private bool _isExclusion = true;
        private DateTime _creationDateTime;

        /// <summary>
        /// Инициализирует экземпляр класса <see cref="SecureInputExclusionItem"/>.
        /// </summary>
        public SecureInputExclusionItem(
            ValidatorsFactory validatorsFactory)
        {
            Guard.EnsureArgumentIsNotNull(validatorsFactory);
            // The validator is built once per item. The chain lets the address omit its protocol,
            // allows the "*" mask and requires support for HTTPS.
            _urlValidator = validatorsFactory
                .Url()
                .ProtocolMaybeUnspecified()
                .AllowMask("*")
                .MustSupportProtocols(NetworkProtocol.Https);

            // This default can be replaced after construction, as MakeNewExclusion does.
            // ExtendedExclusionState maps every value other than VirtualKeyboard to the
            // hardware-assisted states.
            SettingsType = SecureInputSettingsType.VirtualKeyboard;

            // Writing the fields directly, rather than through the properties, keeps change
            // notifications from firing during construction.
            var defaultUrlMasksItem = new UrlMasksListItem();
            _address = defaultUrlMasksItem.UrlMask;
            _isOnWholeWebsite = defaultUrlMasksItem.ApplyToWholeDomain;
        }

        /// <summary>
        /// Получает или задает, какой тип исключения/настройки создается.
        /// </summary>
        public SecureInputSettingsType SettingsType {get; set;}

        /// <inheritdoc />
        public string Address
        {
            get => _address;
            // AddressIsValidOrEmpty is recomputed from _address on each read, so a binding to it
            // refreshes only because of this extra notification.
            set => SetProperty(ref _address, value, () => RaisePropertyChanged(nameof(AddressIsValidOrEmpty)));
        }

        /// <summary>
        /// Получает значение, указывающее, является ли установленный адрес допустимым или пустым.
        /// </summary>
        public bool AddressIsValidOrEmpty =>
            _urlValidator.Validate(_address)
                is UrlValidationError.Ok
                or UrlValidationError.EmptyUrl;

        /// <inheritdoc />
        public bool IsOnWholeWebsite
        {
            get => _isOnWholeWebsite;
            set => SetProperty(ref _isOnWholeWebsite, value);
        }

        /// <summary>
        /// Получает или задает значение типа исключения. True - исключение, false - принудительное включение
        /// </summary>
        public bool IsExclusion
        {
            get => _isExclusion;
            // ExtendedExclusionState combines this flag with SettingsType. For example,
            // VirtualKeyboard with false gives VirtualKeyboardExclusionDisabled. SettingsType
            // raises no notification of its own.
            set => SetProperty(ref _isExclusion, value, () => RaisePropertyChanged(nameof(ExtendedExclusionState)));
        }

        /// <summary>
        /// Получает значение состояния расширенного исключения.
        /// </summary>
        public SecureInputExclusionItemState ExtendedExclusionState =>
            SettingsType switch
            {
                SecureInputSettingsType.VirtualKeyboard => _isExclusion ? SecureInputExclusionItemState.VirtualKeyboardExclusionEnabled : SecureInputExclusionItemState.VirtualKeyboardExclusionDisabled,
                _ => _isExclusion ? SecureInputExclusionItemState.HardwareAssistedExclusionEnabled : SecureInputExclusionItemState.HardwareAssistedExclusionDisabled
            };

        /// <summary>
        /// Получает или задает значение, какая дата была при создании правила.
        /// Важно в случае сортировки.
        /// </summary>
        public DateTime CreationDateTime
        {
            get => _creationDateTime;
            set => SetProperty(ref _creationDateTime, value);
        }

        /// <inheritdoc />
        public override bool IsValid() => _urlValidator.Validate(_address) == UrlValidationError.Ok;

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            // SettingsType is not compared. Two items that differ only in type are equal, so
            // CanCommit treats a type-only change as no change.
            return obj is SecureInputExclusionItem secureInputExclusionItem
                   && Address == secureInputExclusionItem.Address
                   && IsOnWholeWebsite == secureInputExclusionItem.IsOnWholeWebsite
                   && IsExclusion == secureInputExclusionItem.IsExclusion
                   && CreationDateTime == secureInputExclusionItem.CreationDateTime;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Each field's hash is folded in as hash * prime + fieldHash, in the same order as
            // Equals compares them. A null Address contributes 0.
            const int prime = -1521134295;
            var hash = -2111951105;

            // Overflow during the multiply is expected. The unchecked block lets it wrap instead
            // of throwing in a checked build.
            unchecked
            {
                hash = hash * prime + (Address == null ? 0 : EqualityComparer<string>.Default.GetHashCode(Address));
                hash = hash * prime + IsOnWholeWebsite.GetHashCode();
                hash = hash * prime + IsExclusion.GetHashCode();
                hash = hash * prime + CreationDateTime.GetHashCode();
            }

            return hash;
        }
    }
}
