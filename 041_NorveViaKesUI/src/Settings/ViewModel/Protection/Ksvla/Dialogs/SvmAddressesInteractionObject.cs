using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.NetworkAddress;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.Dialogs
{
    /// <summary>
    /// Payload of the dialog that adds SVM addresses: the text holds one or more addresses
    /// (separated by line breaks, commas, semicolons or spaces). Confirming checks each with the SVM
    /// address preset; when all are valid the list goes to the callback and the dialog closes,
    /// otherwise the first invalid address is shown and the dialog stays open.
    /// </summary>
    public sealed class SvmAddressesInteractionObject : ConfirmationObject
    {
        private static readonly char[] Separators = { '\r', '\n', ',', ';', ' ', '\t' };

        private readonly ValidatorsFactory _validatorsFactory;
        private readonly Action<List<string>> _onAddAddresses;
        private string _addresses = string.Empty;
        private string _invalidAddress;

        public SvmAddressesInteractionObject(ValidatorsFactory validatorsFactory, Action<List<string>> onAddAddresses)
        {
            _validatorsFactory = validatorsFactory ?? throw new ArgumentNullException(nameof(validatorsFactory));
            _onAddAddresses = onAddAddresses ?? throw new ArgumentNullException(nameof(onAddAddresses));
        }

        public string Addresses
        {
            get => _addresses;
            set
            {
                if (SetProperty(ref _addresses, value ?? string.Empty))
                    InvalidAddress = null;
            }
        }

        public string InvalidAddress
        {
            get => _invalidAddress;
            private set
            {
                if (SetProperty(ref _invalidAddress, value))
                    RaisePropertyChanged(nameof(HasInvalidAddress));
            }
        }

        public bool HasInvalidAddress => InvalidAddress != null;

        protected override void OnConfirmed()
        {
            var addresses = Addresses.Split(Separators, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
            var validator = _validatorsFactory.Presets.SvmAddressValidator;
            InvalidAddress = addresses.FirstOrDefault(address => validator.Validate(address) != NetworkAddressValidationError.Ok);
            if (HasInvalidAddress)
                return;

            _onAddAddresses(addresses);
            Confirm();
        }
    }
}
