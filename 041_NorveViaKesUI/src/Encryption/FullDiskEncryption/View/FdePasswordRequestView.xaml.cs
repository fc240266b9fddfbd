namespace NorveVia.Kes.UI.Encryption.FullDiskEncryption.View
{
  /// <summary>
  /// Asks for the full disk encryption password of a user.
  /// </summary>
  public partial class FdePasswordRequestView
  {
    public FdePasswordRequestView()
    {
      InitializeComponent();
    }
  }
}
