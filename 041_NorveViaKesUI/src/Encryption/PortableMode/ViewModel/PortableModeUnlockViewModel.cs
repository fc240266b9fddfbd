using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Encryption.PortableMode.ViewModel
{
  /// <summary>
  /// The drive whose portable mode asks to be unlocked, and the access asked for.
  /// </summary>
  public class PortableModeUnlockViewModel : BaseViewModel
  {
    public PortableModeUnlockViewModel(RemovableDriveInfo removableDriveInfo, PortableModeAccess accessMode)
    {
      RemovableDriveInfo = Guard.EnsureArgumentIsNotNull(removableDriveInfo);
      AccessMode = accessMode;
    }

    public RemovableDriveInfo RemovableDriveInfo { get; }

    public PortableModeAccess AccessMode { get; }
  }
}
