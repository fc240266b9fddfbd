/*
 * Code-behind for a dialog whose constructor only loads its XAML layout.
 */
using System.Windows;

namespace NorveVia.Pure.RestoreTool.View;

public partial class StatisticsDialog
{
    public StatisticsDialog()
    {
        InitializeComponent();
    }
}
