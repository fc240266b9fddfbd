using System;
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.DoNotTrack
{
    /// <summary>
    /// Dialog for adding or editing one anti-tracking exclusion address. A null original value
    /// means a new entry is being created.
    /// </summary>
    public sealed class DoNotTrackExclusionInteractionObject : CommitableInteractionObject
    {
        public DoNotTrackExclusionInteractionObject(
            string originalExclusion,
            Action<string> commitAction,
            ValidatorsFactory validatorsFactory)
        {
            _originalExclusion = originalExclusion;
            _commitAction = Guard.EnsureArgumentIsNotNull(commitAction, nameof(commitAction));
            _urlValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory))
                .Url()
                .ProtocolMaybeUnspecified()
                .AllowMask("*")
                .MustSupportProtocols(NetworkProtocol.Http);

            _value = originalExclusion ?? string.Empty;
            IsCreatingNew = originalExclusion == null;
        }

        /// <summary>
        /// True when a new exclusion is created, false when an existing one is edited.
        /// </summary>
        public bool IsCreatingNew { get; }

        public string Value
        {
            get => _value;
            set => SetProperty(
                ref _value,
                value,
                () =>
                {
                    RaisePropertyChanged(nameof(HasError));
                    RaiseCanCommitChanged();
                },
                nameof(Value)
            );
        }

        /// <summary>
        /// An empty field shows no error, though CanCommit still rejects it.
        /// </summary>
        public bool HasError => _value.Length > 0 && _urlValidator.Validate(_value) != UrlValidationError.NoError;

        protected override bool CanCommit => !_value.Equals(_originalExclusion, StringComparison.Ordinal) &&
            _urlValidator.Validate(_value) == UrlValidationError.NoError;

        protected override void OnCommit() => _commitAction(Value);

        private readonly string _originalExclusion;

        private readonly Action<string> _commitAction;

        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;

        private string _value;
    }
}
