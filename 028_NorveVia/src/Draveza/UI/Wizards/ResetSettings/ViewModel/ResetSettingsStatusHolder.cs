/*
 * Shared holder for the reset outcome. Value is set through SetProperty with its name, so bound
 * views can observe each change.
 */
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel
{
    public sealed class ResetSettingsStatusHolder : BaseViewModel
    {
        private ResetSettingsStatus _value;

        public ResetSettingsStatus Value
        {
            get => _value;
            set => SetProperty(ref _value, value, nameof(Value));
        }
    }
}
