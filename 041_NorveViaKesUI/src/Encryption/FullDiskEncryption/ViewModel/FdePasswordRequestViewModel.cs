using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Encryption.FullDiskEncryption.ViewModel
{
  /// <summary>
  /// The user whose full disk encryption password is asked for, and the rules the password follows.
  /// </summary>
  public class FdePasswordRequestViewModel : BaseViewModel
  {
    public FdePasswordRequestViewModel(UserInfo user, PasswordComplexitySettings passwordComplexitySettings)
    {
      User = Guard.EnsureArgumentIsNotNull(user);
      PasswordComplexitySettings = Guard.EnsureArgumentIsNotNull(passwordComplexitySettings);
    }

    public UserInfo User { get; }

    public PasswordComplexitySettings PasswordComplexitySettings { get; }
  }
}
