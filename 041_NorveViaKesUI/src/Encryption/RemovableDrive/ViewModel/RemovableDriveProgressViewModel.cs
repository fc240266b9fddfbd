using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Encryption.RemovableDrive.ViewModel
{
  /// <summary>
  /// The removable drive being converted, the kind of encryption and whether it is encrypted or decrypted.
  /// </summary>
  public class RemovableDriveProgressViewModel : BaseViewModel
  {
    public RemovableDriveProgressViewModel(RemovableEncryptionType encryptionType, DriveConversionOperation processType, RemovableDriveInfo removableDriveInfo)
    {
      EncryptionType = encryptionType;
      ProcessType = processType;
      RemovableDriveInfo = Guard.EnsureArgumentIsNotNull(removableDriveInfo);
    }

    public RemovableEncryptionType EncryptionType { get; }

    public DriveConversionOperation ProcessType { get; }

    public RemovableDriveInfo RemovableDriveInfo { get; }
  }
}
