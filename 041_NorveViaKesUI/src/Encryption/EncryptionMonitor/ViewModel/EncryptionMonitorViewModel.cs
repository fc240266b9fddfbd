using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Encryption.EncryptionMonitor.ViewModel
{
  /// <summary>
  /// The encryption monitor window.
  /// </summary>
  public class EncryptionMonitorViewModel : BaseViewModel
  {
  }
}
