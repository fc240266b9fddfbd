using System;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.UI.Core.Enums.PasswordValidation;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Platform.Views.PasswordProtection.ViewModel
{
    /// <summary>
    /// A new password and its confirmation: checks the password against the quality settings and
    /// the confirmation against the password, and tells when either changes.
    /// </summary>
    public class NewPasswordViewModel : BaseViewModel
    {
        private string _password = string.Empty;
        private string _passwordConfirmation = string.Empty;
        private PasswordState _passwordState = PasswordState.Empty;

        public NewPasswordViewModel()
        {
            PasswordQualitySettings = new PasswordQualitySettings();
        }

        /// <summary>
        /// Raised after the password or its confirmation has changed and the state is updated.
        /// </summary>
        public event EventHandler PasswordConfirmedChanged;

        public PasswordQualitySettings PasswordQualitySettings { get; }

        /// <summary>
        /// The rules a policy sets (Kes); when the list holds any, the password must meet each of
        /// them instead of the default length rules.
        /// </summary>
        public ObservableCollection<PasswordQualityRule> PasswordQualityRules { get; } = new ObservableCollection<PasswordQualityRule>();

        /// <summary>
        /// When set, the confirmation is not compared with the password.
        /// </summary>
        public bool SkipPasswordConfirmation { get; set; }

        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value ?? string.Empty, UpdatePasswordState); }
        }

        public string PasswordConfirmation
        {
            get { return _passwordConfirmation; }
            set { SetProperty(ref _passwordConfirmation, value ?? string.Empty, UpdatePasswordState); }
        }

        public PasswordState PasswordState
        {
            get { return _passwordState; }
            private set
            {
                if (SetProperty(ref _passwordState, value))
                    RaisePropertyChanged(nameof(IsPasswordValid));
            }
        }

        public bool IsPasswordValid => PasswordState == PasswordState.Valid;

        /// <summary>
        /// Set by <see cref="ShowPasswordRules"/>: the rules stay shown beside the fields.
        /// </summary>
        public bool ArePasswordRulesShown { get; private set; }

        /// <summary>
        /// Shows the rules the password must meet, as a save with an unacceptable password does.
        /// </summary>
        public void ShowPasswordRules()
        {
            ArePasswordRulesShown = true;
            RaisePropertyChanged(nameof(ArePasswordRulesShown));
        }

        /// <summary>
        /// The rules the password meets, <see cref="PasswordQualityCategory.Confirmed"/> included.
        /// </summary>
        public PasswordQualityCategory GetPasswordQuality()
        {
            var quality = PasswordQualityCategory.None;
            var categories = _password.Select(letter => letter.GetLetterCategory()).ToList();

            if (_password.Length >= PasswordQualitySettings.MinimumPasswordLength)
                quality |= PasswordQualityCategory.AtLeastXLetters;
            if (_password.Length <= PasswordQualitySettings.MaximumPasswordLength)
                quality |= PasswordQualityCategory.NoMoreXLetters;
            if (categories.Any(category => category.HasFlag(LetterCategory.Digit)))
                quality |= PasswordQualityCategory.AtLeastOneDigit;
            if (categories.Any(category => category.HasFlag(LetterCategory.SpecialSymbol)))
                quality |= PasswordQualityCategory.AtLeastOneSpecialSymbol;
            if (categories.Any(category => category.HasFlag(LetterCategory.CapitalLetter)))
                quality |= PasswordQualityCategory.AtLeastOneUppercase;
            if (categories.Any(category => category.HasFlag(LetterCategory.CapitalLetter))
                && categories.Any(category => category.HasFlag(LetterCategory.SmallLetter)))
                quality |= PasswordQualityCategory.UppercaseAndLowercaseLetters;
            if (_password.Length > 0 && categories.All(category => category == LetterCategory.Digit))
                quality |= PasswordQualityCategory.HasDigitsOnly;
            if (categories.All(category => (category & (LetterCategory.CyrillicSymbol | LetterCategory.Other)) == 0))
                quality |= PasswordQualityCategory.AllowedLettersOnly;
            if (!_password.Any(char.IsWhiteSpace))
                quality |= PasswordQualityCategory.NoSpaces;
            if (SkipPasswordConfirmation || _password == _passwordConfirmation)
                quality |= PasswordQualityCategory.Confirmed;

            return quality;
        }

        private PasswordQualityCategory RequiredQuality
        {
            get
            {
                if (PasswordQualityRules.Count > 0)
                    return PasswordQualityRules.Aggregate(PasswordQualityCategory.None, (all, rule) => all | rule.Category);

                var required = PasswordQualityCategory.AtLeastXLetters | PasswordQualityCategory.NoMoreXLetters;
                // An account password also needs a digit and letters of both cases.
                if (PasswordQualitySettings.IsPasswordForUcpAccount)
                    required |= PasswordQualityCategory.AtLeastOneDigit | PasswordQualityCategory.UppercaseAndLowercaseLetters;
                return required;
            }
        }

        private void UpdatePasswordState()
        {
            var quality = GetPasswordQuality();
            if (_password.Length == 0 && _passwordConfirmation.Length == 0)
                PasswordState = PasswordState.Empty;
            else if ((quality & RequiredQuality) != RequiredQuality)
                PasswordState = PasswordState.NotMatchRules;
            else if (!quality.HasFlag(PasswordQualityCategory.Confirmed))
                PasswordState = PasswordState.DoNotCoincide;
            else
                PasswordState = PasswordState.Valid;

            PasswordConfirmedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
