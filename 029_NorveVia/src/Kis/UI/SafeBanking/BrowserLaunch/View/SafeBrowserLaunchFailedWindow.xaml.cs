using System.Windows;

namespace NorveVia.Kis.UI.SafeBanking.BrowserLaunch.View;

/// <summary>
/// Interaction logic for SafeBrowserLaunchFailedWindow.xaml
/// </summary>
public partial class SafeBrowserLaunchFailedWindow : Window
{
    public SafeBrowserLaunchFailedWindow()
    {
        InitializeComponent();
    }
}
