using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Platform.Views.Quarantine.ViewModel
{
    /// <summary>
    /// The data context of the restore-error dialog, which IQuarantineViewLauncher hands the
    /// launcher's window. No file reads a member of it and the dialog binds none, so it holds none.
    /// </summary>
    public sealed class QuarantineActionStatisticsViewModel : BaseViewModel
    {
    }
}
