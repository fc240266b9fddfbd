/*
 * Code-behind for the protection page user control; its constructor only loads the XAML markup,
 * and the class holds no state or logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

using NorveVia.Kart.UI.Protection.Service;
using NorveVia.Kart.UI.Protection.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kart.UI.Protection.View
{
  /// <summary>
  /// Логика взаимодействия для ProtectionPage.xaml
  /// </summary>
  public sealed partial class ProtectionPage : UserControl
  {
    public ProtectionPage()
    {
      InitializeComponent();
    }
  }
}
