using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Encryption.CryptoContainer.ViewModel
{
  /// <summary>
  /// The controller that creates the encrypted container from its sources, and the rules its password follows.
  /// </summary>
  public class CryptoContainerViewModel : BaseViewModel
  {
    public CryptoContainerViewModel(CryptoContainerController controller, PasswordComplexitySettings passwordComplexitySettings)
    {
      Controller = Guard.EnsureArgumentIsNotNull(controller);
      PasswordComplexitySettings = Guard.EnsureArgumentIsNotNull(passwordComplexitySettings);
    }

    public CryptoContainerController Controller { get; }

    public PasswordComplexitySettings PasswordComplexitySettings { get; }
  }
}
