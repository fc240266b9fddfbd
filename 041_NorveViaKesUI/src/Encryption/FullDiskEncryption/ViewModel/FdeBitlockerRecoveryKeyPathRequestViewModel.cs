using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Encryption.FullDiskEncryption.ViewModel
{
  /// <summary>
  /// The request for the path where the BitLocker recovery key is saved.
  /// </summary>
  public class FdeBitlockerRecoveryKeyPathRequestViewModel : BaseViewModel
  {
    public FdeBitlockerRecoveryKeyPathRequestViewModel(IRecoveryKeyPathRequest recoveryKeyPathRequest)
    {
      RecoveryKeyPathRequest = Guard.EnsureArgumentIsNotNull(recoveryKeyPathRequest);
    }

    public IRecoveryKeyPathRequest RecoveryKeyPathRequest { get; }
  }
}
