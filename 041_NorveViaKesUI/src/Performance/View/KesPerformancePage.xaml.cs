/*
 * WPF code-behind for a user control whose content is defined in XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Performance.View;

public partial class KesPerformancePage : UserControl
{
    public KesPerformancePage()
    {
        // Builds the XAML-declared elements; named elements are null before this call.
        InitializeComponent();
    }
}
