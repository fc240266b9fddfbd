/*
 * Declares a factory that builds a NewPasswordViewModel from PasswordComplexitySettings, so
 * callers need not construct the view model themselves.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Platform.UI.Services.Password
{
    public interface IPasswordViewModelFactory
    {
        NewPasswordViewModel CreatePasswordViewModel( PasswordComplexitySettings complexitySettings );
    }
}
