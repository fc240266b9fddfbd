namespace NorveVia.Kes.UI.Encryption.RemovableDrive.View
{
  /// <summary>
  /// Shows the progress of a removable drive being encrypted or decrypted.
  /// </summary>
  public partial class RemovableDriveProgressView
  {
    public RemovableDriveProgressView()
    {
      InitializeComponent();
    }
  }
}
