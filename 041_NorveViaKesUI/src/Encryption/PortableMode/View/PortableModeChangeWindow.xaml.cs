namespace NorveVia.Kes.UI.Encryption.PortableMode.View
{
  /// <summary>
  /// Opens for a removable drive whose portable-mode password is to change.
  /// </summary>
  public partial class PortableModeChangeWindow
  {
    public PortableModeChangeWindow()
    {
      InitializeComponent();
    }
  }
}
