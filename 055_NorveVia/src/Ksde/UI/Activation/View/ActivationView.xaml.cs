/*
 * Code-behind for a WPF user control that loads its XAML and implements INavigatableInBlockedMode,
 * which adds no code here.
 */
using System.Windows.Controls;
using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.Activation.View
{
    public partial class ActivationView : UserControl, INavigatableInBlockedMode
    {
        public ActivationView()
        {
            InitializeComponent();
        }
    }
}
