/*
 * Code-behind for the activation result window; its constructor only loads the window's
 * XAML-defined layout through InitializeComponent.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Markup;

namespace NorveVia.Kes.UI.Encryption.ChallengeResponse.View
{
  /// <summary>
  /// Interaction logic for ChallengeActivationResultWindow.xaml
  /// </summary>
  public partial class ChallengeActivationResultWindow
  {
    public ChallengeActivationResultWindow()
    {
      InitializeComponent();
    }
  }
}
