/*
 * Window code-behind that only loads its XAML-defined content on construction.
 */
using System.Windows;

namespace NorveVia.Kis.UI.SafeBanking.Feedback.View;

public partial class FeedbackTechnicalInformationView : Window
{
    public FeedbackTechnicalInformationView()
    {
        InitializeComponent();
    }
}
