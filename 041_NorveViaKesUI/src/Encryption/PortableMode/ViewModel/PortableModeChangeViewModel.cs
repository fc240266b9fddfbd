using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Encryption.PortableMode.ViewModel
{
  /// <summary>
  /// The drive whose portable-mode password changes, the controller that changes it, and the rules of the change.
  /// </summary>
  public class PortableModeChangeViewModel : BaseViewModel
  {
    public PortableModeChangeViewModel(PortableModeController controller, PasswordChangeSettings passwordChangeSettings, string driveName)
    {
      Controller = Guard.EnsureArgumentIsNotNull(controller);
      PasswordChangeSettings = Guard.EnsureArgumentIsNotNull(passwordChangeSettings);
      DriveName = driveName;
    }

    public PortableModeController Controller { get; }

    public PasswordChangeSettings PasswordChangeSettings { get; }

    public string DriveName { get; }
  }
}
