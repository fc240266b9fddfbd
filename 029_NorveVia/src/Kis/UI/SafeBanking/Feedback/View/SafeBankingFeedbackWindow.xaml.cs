using System.Windows;

namespace NorveVia.Kis.UI.SafeBanking.Feedback.View;

/// <summary>
/// Interaction logic for SafeBankingFeedbackWindow.xaml
/// </summary>
public partial class SafeBankingFeedbackWindow : Window
{
    /// <summary>
    /// Code-behind only loads the XAML-defined window through InitializeComponent.
    /// </summary>
    public SafeBankingFeedbackWindow()
    {
        InitializeComponent();
    }
}
