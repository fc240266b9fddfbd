/*
 * Wraps a vault path creation result so a view can bind to it; the value is fixed at construction.
 */
namespace NorveVia.Kis.UI.Encryption.ViewModel
{
    using NorveVia.UI.Framework.Mvvm;

    using NorveVia.Kis.UI.Encryption.Services;
    public class CreateVaultPathResultMessageViewModel : BaseViewModel
    {
        public CreateVaultPathResultMessageViewModel(CreateVaultPathResult state)
        {
            PathCreationResult = state;
        }

        public CreateVaultPathResult PathCreationResult { get; private set; }
    }
}
