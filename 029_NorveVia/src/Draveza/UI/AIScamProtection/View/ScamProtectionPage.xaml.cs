/*
 * Code-behind for the scam protection page view, whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.AIScamProtection.View;

public sealed partial class ScamProtectionPage : UserControl
{
    public ScamProtectionPage()
    {
        InitializeComponent();
    }
}
