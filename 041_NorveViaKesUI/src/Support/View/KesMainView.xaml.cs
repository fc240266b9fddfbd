/*
 * Code-behind for the main support view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Support.View;

public partial class KesMainView : UserControl
{
    public KesMainView()
    {
        InitializeComponent();
    }
}
