/*
 * Holds one startup entry's display details, filled by StartupApplicationInfoSource and copied
 * into StartupApplicationViewModel. Text properties start empty rather than null.
 */
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using System.Windows.Media;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputerLaunch
{
    public class StartupApplicationInfo
    {
        public StartupApplicationInfo()
        {
            FullPath = string.Empty;
            ApplicationName = string.Empty;
            StartupImpact = string.Empty;
            VendorName = string.Empty;
            FileIconSmall = null;
            // Fully qualified because inside this class the name StartupImpact refers to the
            // string property. Medium is kept until the source sets the real impact.
            ImpactValue = NorveVia.Platform.NativeInterop.Eka.PerformanceTools.StartupImpact.Medium;
        }

        public string FullPath { get; set; }

        public string ApplicationName { get; set; }

        public string StartupImpact { get; set; }

        public string VendorName { get; set; }

        public StartupImpact ImpactValue { get; set; }

        public ImageSource FileIconSmall { get; set; }
    }
}
