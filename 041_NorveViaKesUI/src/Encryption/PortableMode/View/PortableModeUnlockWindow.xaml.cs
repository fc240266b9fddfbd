namespace NorveVia.Kes.UI.Encryption.PortableMode.View
{
  /// <summary>
  /// Opens for a removable drive whose portable mode asks to be unlocked.
  /// </summary>
  public partial class PortableModeUnlockWindow
  {
    public PortableModeUnlockWindow()
    {
      InitializeComponent();
    }
  }
}
