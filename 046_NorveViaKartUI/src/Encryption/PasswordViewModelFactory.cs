/*
 * Supplies password view models by creating a new NewPasswordViewModel with its parameterless
 * constructor on every call.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.UI.Services.Password;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Kart.UI.Encryption
{
    public sealed class PasswordViewModelFactory : IPasswordViewModelFactory
    {
        public NewPasswordViewModel CreatePasswordViewModel(PasswordComplexitySettings complexitySettings)
        {
            return new NewPasswordViewModel();
        }
    }
}
