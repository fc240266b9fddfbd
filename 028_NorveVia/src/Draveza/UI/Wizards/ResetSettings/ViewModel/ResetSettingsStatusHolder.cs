using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Draveza.UI.Wizards.ResetSettings.ViewModel
{
    /// <summary>
    /// Single instance: the wizard writes the reset result, and the finish page shows it.
    /// </summary>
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
