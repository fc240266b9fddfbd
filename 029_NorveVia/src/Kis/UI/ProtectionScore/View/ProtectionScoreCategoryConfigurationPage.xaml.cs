/*
 * Code-behind for the protection score category configuration page; it adds no logic beyond
 * building the XAML-defined content in its constructor.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.ProtectionScore.Converters;
using NorveVia.Kis.UI.ProtectionScore.ViewModel;

namespace NorveVia.Kis.UI.ProtectionScore.View;

/// <summary>
/// Логика взаимодействия для ProtectionScoreCategoryConfigurationPage.xaml
/// </summary>
public partial class ProtectionScoreCategoryConfigurationPage : UserControl
{
  public ProtectionScoreCategoryConfigurationPage()
  {
    InitializeComponent();
  }
}
