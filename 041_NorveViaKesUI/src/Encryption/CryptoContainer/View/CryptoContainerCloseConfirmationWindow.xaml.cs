namespace NorveVia.Kes.UI.Encryption.CryptoContainer.View
{
  /// <summary>
  /// Asks whether the crypto container window may be closed.
  /// </summary>
  public partial class CryptoContainerCloseConfirmationWindow
  {
    public CryptoContainerCloseConfirmationWindow()
    {
      InitializeComponent();
    }
  }
}
