/*
 * Holds one application's traffic counters for the network monitor view and rates byte counts on a
 * four-level usage scale. The constructor fixes the id, name and icon. UpdateTraffic later
 * replaces the counters and raises change notifications for them and for every value computed from
 * them. A separate comparer matches entries by Id alone.
 */
using System.Windows.Media;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    public sealed class ApplicationTraffic : BaseViewModel
    {
        public ApplicationTraffic(ulong applicationId, string applicationName, ulong bytesIn, ulong bytesOut, ImageSource icon)
        {
            Guard.ArgumentIsNotNull(applicationName, null, "applicationName");
            this.Id = applicationId;
            this.ApplicationName = applicationName;
            this.BytesIn = bytesIn;
            this.BytesOut = bytesOut;
            this.Icon = icon;
        }

        public ulong Id { get; private set; }

        public string ApplicationName { get; private set; }

        public ImageSource Icon { get; private set; }

        public ulong BytesIn { get; private set; }

        public ulong BytesOut { get; private set; }

        /// <summary>
        /// Computed on every read with no backing field, so bound views only refresh it because
        /// UpdateTraffic raises its name.
        /// </summary>
        public ulong BytesTotal { get { return this.BytesIn + this.BytesOut; } }

        public TrafficUsage InputTrafficUsage { get { return CalculateTrafficUsage(this.BytesIn); } }

        public TrafficUsage OutputTrafficUsage { get { return CalculateTrafficUsage(this.BytesOut); } }

        public TrafficUsage TotalTrafficUsage { get { return CalculateTrafficUsage(this.BytesTotal); } }

        public void UpdateTraffic(ulong bytesIn, ulong bytesOut)
        {
            this.BytesIn = bytesIn;
            this.BytesOut = bytesOut;
            // The derived totals and ratings have no setters of their own, so their names must be
            // raised here too or views would keep showing stale values.
            this.RaisePropertyChanged("BytesIn");
            this.RaisePropertyChanged("BytesOut");
            this.RaisePropertyChanged("BytesTotal");
            this.RaisePropertyChanged("InputTrafficUsage");
            this.RaisePropertyChanged("OutputTrafficUsage");
            this.RaisePropertyChanged("TotalTrafficUsage");
        }

        /// <summary>
        /// Each threshold excludes its boundary: 1024 bytes or fewer is Unused, up to 1048576 is
        /// Low, up to 1073741824 is Medium, and anything above is High. For example, 5000000 bytes
        /// passes the first check and exceeds 1048576, giving Medium.
        /// </summary>
        public static TrafficUsage CalculateTrafficUsage(ulong bytes)
        {
            return bytes <= 1073741824UL
                       ? bytes > 1048576UL ? TrafficUsage.Medium :
                         bytes > 1024UL ? TrafficUsage.Low :
                         TrafficUsage.Unused
                       : TrafficUsage.High;
        }

        private const int KiloByte = 1024;
        private const int MegaByte = 1024*KiloByte;
        private const int GigaByte = 1024*MegaByte;
    }


    /// <summary>
    /// Name, icon and counters are ignored. The hash comes from Id as well, so it agrees with
    /// Equals, and both methods guard their arguments against null.
    /// </summary>
    public sealed class ApplicationTrafficIdEqualityComparer : System.Collections.Generic.IEqualityComparer<ApplicationTraffic>
    {
        public bool Equals(ApplicationTraffic x, ApplicationTraffic y)
        {
            Guard.ArgumentIsNotNull(x, null, "x");
            Guard.ArgumentIsNotNull(y, null, "y");
            return x.Id == y.Id;
        }

        public int GetHashCode(ApplicationTraffic applicationTraffic)
        {
            Guard.ArgumentIsNotNull(applicationTraffic, null, "applicationTraffic");
            return applicationTraffic.Id.GetHashCode();
        }
    }
}
