using System.Windows.Controls;

namespace NorveVia.Kart.UI.Scan.View;

/// <summary>
/// The scan page in the main window (the menu's scan item); its view model comes with it from the container.
/// </summary>
public sealed partial class ScanTaskManagerView : UserControl
{
    public ScanTaskManagerView() => InitializeComponent();
}
