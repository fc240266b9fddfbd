/*
 * User control for the feedback confirmation; construction only loads the XAML markup and adds no
 * behaviour.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SafeBanking.Feedback.View;

/// <summary>
/// Interaction logic for SafeBankingFeedbackConfirmationView.xaml
/// </summary>
public partial class SafeBankingFeedbackConfirmationView : UserControl
{
    public SafeBankingFeedbackConfirmationView()
    {
        InitializeComponent();
    }
}
