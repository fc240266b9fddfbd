/*
 * Code-behind that only loads the auto-registration view's XAML. It also implements
 * INavigatableInBlockedMode, which adds no members here.
 */
using System.Windows.Controls;
using NorveVia.Ksde.UI.Services.ViewNavigation;

#nullable enable

namespace NorveVia.Ksde.UI.Ucp.View;

public partial class UcpAutoRegistrationView : UserControl, INavigatableInBlockedMode
{
    public UcpAutoRegistrationView()
    {
        InitializeComponent();
    }
}
