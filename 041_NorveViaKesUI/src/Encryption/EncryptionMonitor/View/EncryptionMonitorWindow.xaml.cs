namespace NorveVia.Kes.UI.Encryption.EncryptionMonitor.View
{
  /// <summary>
  /// Shows the encryption monitor.
  /// </summary>
  public partial class EncryptionMonitorWindow
  {
    public EncryptionMonitorWindow()
    {
      InitializeComponent();
    }
  }
}
