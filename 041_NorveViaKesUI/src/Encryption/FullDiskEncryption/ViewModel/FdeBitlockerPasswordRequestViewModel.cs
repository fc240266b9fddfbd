using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Encryption.FullDiskEncryption.ViewModel
{
  /// <summary>
  /// The BitLocker password request to answer, and the rules the password follows.
  /// </summary>
  public class FdeBitlockerPasswordRequestViewModel : BaseViewModel
  {
    public FdeBitlockerPasswordRequestViewModel(IPasswordInputRequest passwordInputRequest, PasswordComplexitySettings passwordComplexitySettings)
    {
      PasswordInputRequest = Guard.EnsureArgumentIsNotNull(passwordInputRequest);
      PasswordComplexitySettings = Guard.EnsureArgumentIsNotNull(passwordComplexitySettings);
    }

    public IPasswordInputRequest PasswordInputRequest { get; }

    public PasswordComplexitySettings PasswordComplexitySettings { get; }
  }
}
