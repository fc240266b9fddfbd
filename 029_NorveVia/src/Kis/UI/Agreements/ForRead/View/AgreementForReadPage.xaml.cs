using System.Windows.Controls;

namespace NorveVia.Kis.UI.Agreements.ForRead.View
{
  /// <summary>
  /// Part of the form for reading the license agreement.
  /// </summary>
  public partial class AgreementForReadPage : UserControl
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public AgreementForReadPage()
    {
      // Builds the controls declared in this page's XAML.
      InitializeComponent();
    }
  }
}
