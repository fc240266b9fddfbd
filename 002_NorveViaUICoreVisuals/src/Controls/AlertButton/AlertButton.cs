using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.Controls.AlertButton
{
    /// <summary>
    /// Button that raises an alert action; its content and command are what the statistics
    /// descriptors report for it.
    /// </summary>
    public class AlertButton : Button
    {
    }
}
