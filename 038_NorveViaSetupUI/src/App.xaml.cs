/*
 * WPF application class whose constructor only loads the markup of its paired XAML.
 */
using System.Windows;

namespace NorveVia.Setup.UI
{
  public partial class App : Application
  {
    public App()
    {
      InitializeComponent();
    }
  }
}
