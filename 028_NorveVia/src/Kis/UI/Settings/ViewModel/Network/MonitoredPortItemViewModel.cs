using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    /// <summary>
    /// One row of the monitored ports list: a port number and its description. A new row starts
    /// enabled, as the domain exclusion rows do.
    /// </summary>
    public sealed class MonitoredPortItemViewModel : SwitchableAndCheckableListItemBase
    {
        private uint _port;
        private string _description = string.Empty;

        public MonitoredPortItemViewModel()
        {
            Enabled = true;
        }

        public uint Port
        {
            get => _port;
            set => SetProperty(ref _port, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value ?? string.Empty);
        }

        /// <summary>A TCP/UDP port number: 1 to 65535.</summary>
        public override bool IsValid() => _port > 0 && _port <= ushort.MaxValue;

        public PortSettings ToPortSettings() =>
            new PortSettings
            {
                Enabled = Enabled,
                Port = Port,
                Description = Description,
            };

        public void FromPortSettings(PortSettings settings)
        {
            Guard.ArgumentIsNotNull(settings);

            Port = settings.Port;
            Description = settings.Description;
            Enabled = settings.Enabled;
        }
    }
}
