/*
 * Backs the dialog that creates or edits one anti-fingerprinting exclusion. The constructor builds
 * a URL validator that accepts a missing protocol and a "*" mask and requires HTTP support. The
 * Value setter re-raises HasError and commit availability on every change, and a commit passes the
 * current text to the caller's callback.
 */
using System;
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiFingerprinting
{
    public sealed class AfpExclusionEditDialogViewModel : CommitableInteractionObject
    {
        public AfpExclusionEditDialogViewModel(
            string originalExclusion,
            Action<string> commitAction,
            ValidatorsFactory validatorsFactory
        )
        {
            // A null original marks a new exclusion and is kept as null for CanCommit to compare
            // against, while the editable text starts as an empty string.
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
        /// Определяет, что создается новое исключение.
        /// Если <c>false</c>, то редактируется существующее.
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
        /// Empty text never shows an error, so a blank field stays unmarked even when it cannot be
        /// committed.
        /// </summary>
        public bool HasError => _value.Length > 0 && _urlValidator.Validate(_value) != UrlValidationError.Ok;

        /// <summary>
        /// Commit needs text that differs ordinally from the original and passes the validator.
        /// Reopening "*.site" and leaving it unchanged blocks commit, while a case-only edit such
        /// as "*.Site" counts as a change.
        /// </summary>
        protected override bool CanCommit => !_value.Equals(_originalExclusion, StringComparison.Ordinal) &&
            _urlValidator.Validate(_value) == UrlValidationError.Ok;

        protected override void OnCommit() => _commitAction(Value);

        private readonly string _originalExclusion;

        private readonly Action<string> _commitAction;

        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;

        private string _value;
    }
}
