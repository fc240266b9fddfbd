namespace NorveVia.Kes.UI.Encryption.PortableMode.View
{
  /// <summary>
  /// Opens for a removable drive whose portable mode asks for its first password.
  /// </summary>
  public partial class PortableModeInitialWindow
  {
    public PortableModeInitialWindow()
    {
      InitializeComponent();
    }
  }
}
