using System;
using System.Windows.Media;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Applications
{
    /// <summary>
    /// One program's row in the usage statistics and report: its id, name and icon, its share of the
    /// period's total time in percent, and the time it ran.
    /// </summary>
    public class ApplicationUsageItem
    {
        public ulong Id { get; set; }

        public string Name { get; set; }

        public ImageSource Icon { get; set; }

        public double UsagePercent { get; set; }

        public TimeSpan Usage { get; set; }
    }
}
