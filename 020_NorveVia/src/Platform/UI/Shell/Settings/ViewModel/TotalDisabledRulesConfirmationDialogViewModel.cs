/*
 * Carries the settings type that the confirmation dialog refers to; it is set once in the
 * constructor and cannot change afterwards.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Platform.UI.Shell.Settings.ViewModel
{
    public sealed class TotalDisabledRulesConfirmationDialogViewModel : SaveDataObject
    {
        public TotalDisabledRulesConfirmationDialogViewModel(SettingsType settingsType) : base()
        {
            SettingsType = settingsType;
        }

        public SettingsType SettingsType { get; }
    }
}
