/*
 * Code-behind for the window that lists challenges; its constructor only calls
 * InitializeComponent, so the class adds no logic beyond loading its markup.
 */
using System.Windows;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;
using System.Windows.Controls;
using NorveVia.Kes.UI.Encryption.ChallengeResponse.ViewModel;

namespace NorveVia.Kes.UI.Encryption.ChallengeResponse.View
{
  /// <summary>
  /// Interaction logic for ChallengeResponseWindow.xaml
  /// </summary>
  public partial class ChallengeResponseWindow
  {
    public ChallengeResponseWindow()
    {
      InitializeComponent();
    }
  }
}
