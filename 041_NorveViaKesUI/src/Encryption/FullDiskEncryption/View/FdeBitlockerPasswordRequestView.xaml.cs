namespace NorveVia.Kes.UI.Encryption.FullDiskEncryption.View
{
  /// <summary>
  /// Asks for the BitLocker password.
  /// </summary>
  public partial class FdeBitlockerPasswordRequestView
  {
    public FdeBitlockerPasswordRequestView()
    {
      InitializeComponent();
    }
  }
}
