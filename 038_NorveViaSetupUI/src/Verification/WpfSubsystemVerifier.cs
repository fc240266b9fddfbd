/*
 * Forces the WPF and System.Xaml assemblies to load by touching their static members, so load
 * failures surface from Verify.
 */
using System.Windows;
using System.Xaml;

namespace NorveVia.Setup.UI.Verification
{
  public class WpfSubsystemVerifier
  {
    public void Verify()
    {
      _holder = new object[] { XamlLanguage.Object, UIElement.MouseWheelEvent, Application.Current, DependencyProperty.UnsetValue };
    }
    private object[] _holder;
  }
}
