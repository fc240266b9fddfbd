/*
 * Code-behind that only loads the control's XAML and declares the INavigatableInBlockedMode
 * interface, without adding any members of its own.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.Licensing.View
{
    /// <summary>
    /// Interaction logic for DeviceLimitReachedWarning.xaml
    /// </summary>
    public partial class DeviceLimitReachedWarning : UserControl, INavigatableInBlockedMode
    {
        public DeviceLimitReachedWarning()
        {
            InitializeComponent();
        }
    }
}
