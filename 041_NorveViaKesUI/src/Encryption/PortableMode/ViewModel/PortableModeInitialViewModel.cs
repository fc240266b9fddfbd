using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Encryption.PortableMode.ViewModel
{
  /// <summary>
  /// The drive whose portable mode takes its first password, the controller that installs it, and the rules the
  /// password follows.
  /// </summary>
  public class PortableModeInitialViewModel : BaseViewModel
  {
    public PortableModeInitialViewModel(PortableModeController controller, PasswordComplexitySettings passwordComplexitySettings, string driveName)
    {
      Controller = Guard.EnsureArgumentIsNotNull(controller);
      PasswordComplexitySettings = Guard.EnsureArgumentIsNotNull(passwordComplexitySettings);
      DriveName = driveName;
    }

    public PortableModeController Controller { get; }

    public PasswordComplexitySettings PasswordComplexitySettings { get; }

    public string DriveName { get; }
  }
}
