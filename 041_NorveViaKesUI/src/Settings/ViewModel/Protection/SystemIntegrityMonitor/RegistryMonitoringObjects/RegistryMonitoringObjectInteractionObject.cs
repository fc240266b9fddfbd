/*
 * Holds the editable state of one registry monitoring entry (key name, parameter name and object
 * type) next to the values it was created with. Each key or parameter edit re-runs the key name
 * validator chosen at construction and raises change notifications, commit availability included.
 * Commit is allowed only for a non-empty, valid key that differs in some field from the original,
 * and OnCommit hands the three values to the caller's callback.
 */
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Registry;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor.RegistryMonitoringObjects
{
    public sealed class RegistryMonitoringObjectInteractionObject : CommitableInteractionObject
    {
        private string _keyName;
        private string _parameterName;
        private RegistryMonitoringObjectType _objectType;

        private readonly string _originalKeyName;
        private readonly string _originalParameterName;
        private readonly RegistryMonitoringObjectType _originalObjectType;
        private readonly Action<string, string, RegistryMonitoringObjectType> _commitAction;
        private readonly IValidatorBuilder<RegistryKeyValidationError> _validator;

        public RegistryMonitoringObjectInteractionObject(
            string keyName,
            string parameterName,
            RegistryMonitoringObjectType objectType,
            ValidatorsFactory validatorsFactory,
            bool isOnDemanRule,
            Action<string, string, RegistryMonitoringObjectType> commitAction)
        {
            _commitAction = Guard.EnsureArgumentIsNotNull(commitAction);

            ValidationPresets presets = Guard.EnsureArgumentIsNotNull(validatorsFactory).Presets;

            // The on-demand flag picks which preset validator checks the key name for the whole
            // life of this object.
            _validator = isOnDemanRule
                ? presets.SimOnDemandRegistryKeyNameValidator
                : presets.SimRegistryKeyNameValidator;

            IsNewItem = string.IsNullOrWhiteSpace(keyName);

            _originalKeyName = keyName;
            _keyName = keyName;

            // Normalizing null to empty lets a later empty parameter compare equal to the original
            // in CanCommit instead of counting as a change.
            parameterName ??= string.Empty;
            _originalParameterName = parameterName;
            _parameterName = parameterName;

            // Set through the property so notifications fire, and the original type is read back
            // from the field that was just set.
            ObjectType = objectType;
            _originalObjectType = ObjectType;

            // Computes the error for the starting key, so validity is known before any edit.
            UpdateKeyNameError();
        }

        public bool IsNewItem { get; }

        public RegistryMonitoringObjectType ObjectType
        {
            get => _objectType;
            set => SetProperty(ref _objectType, value, () =>
            {
                RaisePropertyChanged(nameof(IsUsingParameter));
                RaiseCanCommitChanged();
            });
        }

        public bool IsUsingParameter
        {
            get => ObjectType == RegistryMonitoringObjectType.Value;
            set
            {
                // Turning the parameter off always selects Recursive, whatever type the entry had
                // before.
                ObjectType = value ? RegistryMonitoringObjectType.Value : RegistryMonitoringObjectType.Recursive;
                RaisePropertyChanged(nameof(IsUsingParameter));
            }
        }

        public string KeyName
        {
            get => _keyName;
            set => SetProperty(ref _keyName, value, UpdateKeyNameError);
        }

        public string ParameterName
        {
            get => _parameterName;
            // The validator checks only KeyName; re-running it here refreshes commit availability
            // after a parameter edit.
            set => SetProperty(ref _parameterName, value, UpdateKeyNameError);
        }

        /// <summary>
        /// True for an empty key even though CanCommit rejects it, so an empty key is not reported
        /// as invalid.
        /// </summary>
        public bool IsKeyNameValidOrEmpty => IsKeyNameEmpty || IsKeyNameValid();

        public RegistryKeyValidationError KeyNameError { get; private set; }

        protected override bool CanCommit
        {
            get
            {
                bool isKeyNameIncorrect = IsKeyNameEmpty || !IsKeyNameValid();

                if (isKeyNameIncorrect)
                {
                    return false;
                }

                // Editing the key from "HKLM\A" to "HKLM\B" and back to "HKLM\A" leaves nothing
                // changed, so commit is disabled again.
                return _originalKeyName != _keyName
                       || _originalParameterName != _parameterName
                       || _originalObjectType != _objectType;
            }
        }

        protected override void OnCommit()
        {
            // A parameter name typed earlier is dropped unless the type is Value, so other types
            // never pass one on.
            if (ObjectType != RegistryMonitoringObjectType.Value)
            {
                _parameterName = string.Empty;
            }

            _commitAction(_keyName, _parameterName, ObjectType);
        }

        private void UpdateKeyNameError()
        {
            KeyNameError = _validator.Validate(KeyName);

            RaisePropertyChanged(nameof(KeyNameError));
            RaisePropertyChanged(nameof(IsKeyNameValidOrEmpty));
            RaiseCanCommitChanged();
        }

        private bool IsKeyNameValid()
        {
            return KeyNameError == RegistryKeyValidationError.Ok;
        }

        private bool IsKeyNameEmpty => string.IsNullOrEmpty(KeyName);
    }
}
