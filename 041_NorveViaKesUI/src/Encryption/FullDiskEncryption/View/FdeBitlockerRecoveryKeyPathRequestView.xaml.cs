namespace NorveVia.Kes.UI.Encryption.FullDiskEncryption.View
{
  /// <summary>
  /// Asks where the BitLocker recovery key is to be saved.
  /// </summary>
  public partial class FdeBitlockerRecoveryKeyPathRequestView
  {
    public FdeBitlockerRecoveryKeyPathRequestView()
    {
      InitializeComponent();
    }
  }
}
