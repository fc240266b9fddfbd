/*
 * View model with no state or commands beyond an empty constructor.
 */
using NorveVia.UI.Framework.Mvvm;


namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public sealed class WaitingPageViewModel : BaseViewModel
    {
        public WaitingPageViewModel()
        {
        }
    }
}
