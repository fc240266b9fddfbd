using NorveVia.UI.Core.Enums.PasswordValidation;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Platform.Views.PasswordProtection.ViewModel
{
    /// <summary>
    /// One rule of a new password's policy: the quality it asks for, whether the rule list shows it,
    /// and whether the password meets it now.
    /// </summary>
    public class PasswordQualityRule : BaseViewModel
    {
        private readonly NewPasswordViewModel _owner;

        public PasswordQualityRule(PasswordQualityCategory category, NewPasswordViewModel owner)
        {
            Category = category;
            _owner = owner;
            _owner.PasswordConfirmedChanged += (sender, args) => RaisePropertyChanged(nameof(IsMet));
        }

        public PasswordQualityCategory Category { get; }

        public bool IsVisible { get; set; } = true;

        public bool IsMet => _owner.GetPasswordQuality().HasFlag(Category);
    }
}
