/*
 * Code-behind for the protection score categories page; its constructor only builds the
 * XAML-defined content through InitializeComponent.
 */
using NorveVia.Kis.UI.ProtectionScore.ViewModel;

using System.Windows.Controls;

namespace NorveVia.Kis.UI.ProtectionScore.View;

/// <summary>
/// Логика взаимодействия для ProtectionScoreCategoriesPage.xaml
/// </summary>
public partial class ProtectionScoreCategoriesPage : UserControl
{
  public ProtectionScoreCategoriesPage()
  {
    InitializeComponent();
  }
}
