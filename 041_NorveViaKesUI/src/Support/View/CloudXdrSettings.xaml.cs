/*
 * Code-behind for the CloudXdrSettings control; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Support.View;

public sealed partial class CloudXdrSettings : UserControl
{
    public CloudXdrSettings()
    {
        InitializeComponent();
    }
}
