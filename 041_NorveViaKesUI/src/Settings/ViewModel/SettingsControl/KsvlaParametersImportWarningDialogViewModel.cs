using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.SettingsControl
{
    /// <summary>
    /// The notice shown after settings were imported while KSVLA is available. The navigator opens
    /// the dialog with nothing to pass and reads nothing back, so, unlike the export/import error
    /// dialog's view model, it carries no data.
    /// </summary>
    public sealed class KsvlaParametersImportWarningDialogViewModel : BaseViewModel
    {
    }
}
