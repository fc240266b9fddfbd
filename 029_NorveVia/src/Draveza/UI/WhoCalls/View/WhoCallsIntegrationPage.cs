/*
 * Code-behind for a WPF user control whose only work is to load its XAML-defined content through
 * the generated InitializeComponent call in its constructor.
 */
namespace NorveVia.Kis.UI.WhoCalls.View
{
    #region Using Directives

    using System.Windows;
    using System.Windows.Controls;
    using System.Diagnostics.CodeAnalysis;

    #endregion

    [SuppressMessage("Common Static Analysis (C#)", "CA1053:Static holder types should not have default constructors")]
    public partial class WhoCallsIntegrationPage : UserControl
    {
        public WhoCallsIntegrationPage()
        {
            InitializeComponent();
        }
    }
}
