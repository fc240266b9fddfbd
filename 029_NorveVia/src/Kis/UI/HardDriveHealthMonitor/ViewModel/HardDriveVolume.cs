using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel
{
    /// <summary>
    /// A volume of a drive: its label and the paths it is mounted at. A volume with neither has no
    /// name to show.
    /// </summary>
    public sealed class HardDriveVolume
    {
        private HardDriveVolume(string label, IEnumerable<string> mountPoints)
        {
            Label = label;
            MountPoints = mountPoints?.ToList() ?? new List<string>();
        }

        public string Label { get; }

        public IReadOnlyList<string> MountPoints { get; }

        public bool HasLabel => !string.IsNullOrEmpty(Label);

        public bool IsMapped => MountPoints.Count > 0;

        public bool HasName => HasLabel || IsMapped;

        public static HardDriveVolume FromHardDriveHealthVolumeInformation(HardDriveHealthVolumeInformation volume)
        {
            Guard.ArgumentIsNotNull(volume, nameof(volume));
            return new HardDriveVolume(volume.Label, volume.MountPoints);
        }

        public static HardDriveVolume FromVolume(NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor.Volume volume)
        {
            Guard.ArgumentIsNotNull(volume, nameof(volume));
            return new HardDriveVolume(volume.Label, volume.MountPoints);
        }
    }
}
