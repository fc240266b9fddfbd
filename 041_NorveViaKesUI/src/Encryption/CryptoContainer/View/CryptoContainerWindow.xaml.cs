namespace NorveVia.Kes.UI.Encryption.CryptoContainer.View
{
  /// <summary>
  /// Opens to create an encrypted container from the files the tray hands on.
  /// </summary>
  public partial class CryptoContainerWindow
  {
    public CryptoContainerWindow()
    {
      InitializeComponent();
    }
  }
}
