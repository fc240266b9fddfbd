/*
 * Base view model for editing one site entry: its address, comment and browser start action. The
 * constructor stores the starting values, builds a URL validator and computes validity and change
 * state once. After that, every setter reruns the relevant update, so HasChanges always compares
 * the current values against the initial ones, and IsAddressValid combines the validator result
 * with a forbidden-character check. Derived classes read HasChanges and IsAddressValid and share
 * the back-navigation service, which CancelCommand also uses.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel
{
    public abstract class UrlViewModelBase : BaseViewModel
    {
        /// <summary>
        /// These characters make an address invalid even when the URL validator accepts it.
        /// </summary>
        private static readonly char[] _forbiddenSymbols = { '#', '\"' };

        protected readonly BackNavigationService _backNavigationService;
        private readonly string _initialAddress;

        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;
        private readonly string                                _initialComment;
        private readonly StartAction                           _initialStartAction;

        private bool _hasChanges;

        private bool _isAddressValid;

        private string _address;
        private string _comment;

        private StartAction _startAction;

        protected UrlViewModelBase(
            string address,
            string comment,
            StartAction startAction,
            BackNavigationService backNavigationService,
            ValidatorsFactory validatorsFactory)
        {
            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService, null, nameof(backNavigationService));
            // The chain lets the protocol be omitted, allows * as a mask, and names HTTPS as the
            // protocol that must be supported.
            _urlValidator = Guard
                            .EnsureArgumentIsNotNull(validatorsFactory, null, nameof(validatorsFactory))
                            .Url()
                            .ProtocolMaybeUnspecified()
                            .AllowMask("*")
                            .MustSupportProtocols(NetworkProtocol.Https);

            // The initial address is stripped of its protocol prefix like the setter's value, but
            // it is not trimmed, so an initial value with surrounding spaces counts as changed
            // once it is set again.
            _initialAddress = _address = address.RemoveProtocolPrefix();
            _initialComment = _comment = comment;
            _startAction = _initialStartAction = startAction;

            // Cancel only navigates back; it does not reset the edited fields.
            CancelCommand = new DelegateCommand(() => _backNavigationService.GoBack());

            // This runs once so that validity reflects the initial address; HasChanges starts
            // false because every field equals its initial copy.
            UpdateAddressValidity();
            UpdatePresenceOfChanges();
        }

        /// <summary>
        /// Gets or sets the site's address.
        /// </summary>
        /// <remarks>
        /// The property raises <see cref="INotifyPropertyChanged.PropertyChanged"/> event.
        /// </remarks>
        public string Address
        {
            get => _address;
            // The value loses its protocol prefix and is trimmed before SetProperty compares it,
            // so input that differs only by surrounding spaces counts as the same address.
            set => SetProperty(ref _address, value.RemoveProtocolPrefix().Trim(), OnAdressChanged);
        }

        /// <summary>
        /// Only UpdateAddressValidity sets this, and it raises the change notification itself
        /// because this auto-property does not.
        /// </summary>
        public bool AddressContainsForbiddenSymbols { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the address is valid or empty.
        /// </summary>
        public bool IsAddressValidOrEmpty => (string.IsNullOrWhiteSpace(Address) || IsAddressValid);

        /// <summary>
        /// Gets or sets the site's comment.
        /// </summary>
        /// <remarks>
        /// The property raises <see cref="INotifyPropertyChanged.PropertyChanged"/> event.
        /// </remarks>
        public string Comment
        {
            get => _comment;
            set => SetProperty(ref _comment, value, UpdatePresenceOfChanges);
        }

        /// <summary>
        /// Joins the two characters with a comma, giving #," for binding.
        /// </summary>
        public string ForbiddenSymbols { get; } = string.Join(",", _forbiddenSymbols);

        /// <summary>
        /// Gets or sets the browser's startup action.
        /// </summary>
        /// <remarks>
        /// The property raises <see cref="INotifyPropertyChanged.PropertyChanged"/> event.
        /// </remarks>
        public StartAction StartAction
        {
            get => _startAction;
            set => SetProperty(ref _startAction, value, UpdatePresenceOfChanges);
        }

        /// <summary>
        /// Gets the command to cancel current operation.
        /// </summary>
        [NotNull]
        public ICommand CancelCommand { get; }

        /// <summary>
        /// The private setters mean only the update methods change these values; derived classes
        /// can only read them.
        /// </summary>
        protected bool HasChanges
        {
            get => _hasChanges;
            private set => SetProperty(ref _hasChanges, value);
        }

        protected bool IsAddressValid
        {
            get => _isAddressValid;
            private set => SetProperty(ref _isAddressValid, value);
        }

        /// <summary>
        /// The address affects both validity and change state, whereas Comment and StartAction only
        /// affect HasChanges.
        /// </summary>
        private void OnAdressChanged()
        {
            UpdateAddressValidity();
            UpdatePresenceOfChanges();
        }

        [UsedImplicitly]
        private bool IsAddressWellFormedAndSecure()
        {
            // Any result other than Ok makes the address invalid.
            return _urlValidator.Validate(Address) == UrlValidationError.Ok;
        }

        private void UpdatePresenceOfChanges()
        {
            // This uses plain string equality, so editing the comment from "a" to "b" and back to
            // "a" returns HasChanges to false.
            HasChanges = Address != _initialAddress || Comment != _initialComment || StartAction != _initialStartAction;
        }

        [UsedImplicitly]
        private void UpdateAddressValidity()
        {
            // For example, "a.com/#x" contains '#', so it is flagged here.
            AddressContainsForbiddenSymbols = Address.Any(symbol => _forbiddenSymbols.Contains(symbol));

            // The forbidden flag must be computed first because validity depends on it; a flagged
            // address is invalid even if the validator returns Ok.
            IsAddressValid = IsAddressWellFormedAndSecure() && !AddressContainsForbiddenSymbols;

            // These are raised manually because neither property notifies on its own, and
            // IsAddressValidOrEmpty must refresh after both Address and IsAddressValid are
            // current.
            RaisePropertyChanged(nameof(AddressContainsForbiddenSymbols));
            RaisePropertyChanged(nameof(IsAddressValidOrEmpty));
        }
    }
}
