/*
 * Keeps the embedded browser the same size as its rounded panel by copying the panel's new width
 * and height on every size change.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Ipm.UninstallSurvey.View;

public partial class UninstallSurveyView : UserControl
{
    public UninstallSurveyView()
    {
        InitializeComponent();
    }

    private void RoundedPanel_OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        System.Windows.Size newSize = e.NewSize;
        Browser.Width = newSize.Width;
        Browser.Height = newSize.Height;
    }
}
