#region Using

using System.Windows.Controls;

#endregion

namespace NorveVia.UI.Platform.Ipm.Common.View;

/// <summary>
/// Interaction logic for IpmPage.xaml
/// </summary>
public partial class IpmPage : UserControl
{
    #region .ctor

    /// <summary>
    /// Empty page control; its XAML declares no content, so the constructor only loads the markup.
    /// </summary>
    public IpmPage()
    {
        InitializeComponent();
    }

    #endregion
}
