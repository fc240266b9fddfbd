using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Integration.ViewModel.StateViewModel
{
    /// <summary>
    /// Has no state or commands; the type alone marks this step.
    /// </summary>
    public sealed class InstallingViewModel : BaseViewModel
    {
    }
}
