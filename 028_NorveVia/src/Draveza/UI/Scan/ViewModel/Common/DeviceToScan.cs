/*
 * Mutable holder for a drive and its device type to scan; both start as their defaults.
 */
using NorveVia.UI.Core.Services.Drives;

namespace NorveVia.Kis.UI.Scan.ViewModel.Common
{
    public class DeviceToScan
    {
        public DeviceToScan()
        {
        }

        public DeviceType DeviceType { get; set; }
        public IDriveInfo Drive { get; set; }
    }
}
