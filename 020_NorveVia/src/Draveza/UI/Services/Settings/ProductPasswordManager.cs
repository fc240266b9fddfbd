/*
 * Adds backup and parental-control area flags to PasswordManager, turns parental-control
 * confirmation off, and makes ApplyChanges do nothing.
 */
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Kis.UI.Services.Settings
{
    public sealed class ProductPasswordManager : PasswordManager
    {
        public bool PasswordAreaIncludesBackup { get; set; }
        public bool PasswordAreaIncludesParentalControl { get; set; }

        public bool ShouldConfirmPasswordForParentalControl => false;

        public override void ApplyChanges()
        {
        }
    }
}
