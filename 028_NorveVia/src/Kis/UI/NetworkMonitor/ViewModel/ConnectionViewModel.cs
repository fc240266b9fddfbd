using System;
using System.Globalization;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.Kis.UI.NetworkMonitor.Model;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Firewall;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    /// <summary>
    /// Defines a connection info view model
    /// </summary>
    public sealed class ConnectionViewModel : BaseViewModel
    {
        /// <summary>
        /// This is the only state that changes after construction. Everything else is read from
        /// Connection, which is set once.
        /// </summary>
        private ConnectionStatistics _connectionStatistics;

        /// <summary>
        /// Defines a connection info view model constructor
        /// </summary>
        public ConnectionViewModel(Connection connection, ConnectionStatistics connectionStatistics, ProcessInfoViewModel processInfoViewModel, ApplicationInfoViewModel applicationInfoViewModel)
        {
            // Connection, process and application are checked here. Every forwarding property
            // below reads Connection, and the open-ports comparer reads Process.
            Connection = connection.EnsureArgumentIsNotNull();

            // The constructor sets the field directly, so no change notification fires during
            // construction.
            _connectionStatistics = connectionStatistics;

            Process = processInfoViewModel.EnsureArgumentIsNotNull();
            Application = applicationInfoViewModel.EnsureArgumentIsNotNull();
        }

        /// <summary>
        /// Defines connection
        /// </summary>
        public Connection Connection { get; }

        /// <summary>
        /// Defines if a connection is local or external.
        /// </summary>
        public bool IsLocalConnection => Connection.IsLocal;

        /// <summary>
        /// Defines a connection protocol
        /// </summary>
        public NetworkProtocol Protocol => Connection.Protocol;

        /// <summary>
        /// Defines a connection direction
        /// </summary>
        public Direction Direction => Connection.Direction;

        /// <summary>
        /// Defines a connection remote port
        /// </summary>
        public ushort RemotePort => Connection.RemotePort;

        /// <summary>
        /// Defines a connection local port
        /// </summary>
        public ushort LocalPort => Connection.LocalPort;

        /// <summary>
        /// Defines a connection remote ip
        /// </summary>
        public string RemoteIp => Connection.RemoteIp;

        /// <summary>
        /// Defines a connection local ip
        /// </summary>
        public string LocalIp => Connection.LocalIp;

        /// <summary>
        /// Defines local port in invariant culture
        /// </summary>
        public string LocalPortInvariant => string.Format(CultureInfo.InvariantCulture, $"{LocalPort}");

        /// <summary>
        /// Defines local ip in invariant culture
        /// </summary>
        public string LocalIpInvariant => string.Format(CultureInfo.InvariantCulture, $"{LocalIp}");

        /// <summary>
        /// Defines remote port in invariant culture
        /// </summary>
        public string RemotePortInvariant => string.Format(CultureInfo.InvariantCulture, $"{RemotePort}");

        /// <summary>
        /// Defined remote ip in invariant culture
        /// </summary>
        public string RemoteIpInvariant => string.Format(CultureInfo.InvariantCulture, $"{RemoteIp}");

        /// <summary>
        /// Defines a connection duration
        /// </summary>
        public TimeSpan Duration => DateTimeConverter.DateTimeFrom(Connection.Duration).TimeOfDay;

        /// <summary>
        /// Defines a connection statistics
        /// </summary>
        public ConnectionStatistics ConnectionStatistics
        {
            get => _connectionStatistics;
            set
            {
                // Replacing the statistics notifies the speed and traffic properties below. Any new
                // property derived from the statistics needs its own RaisePropertyChanged here to
                // refresh in the view.
                _connectionStatistics = value;
                RaisePropertyChanged(nameof(DownloadSpeedBytesPerSec));
                RaisePropertyChanged(nameof(UploadSpeedBytesPerSec));
                RaisePropertyChanged(nameof(IsDownloading));
                RaisePropertyChanged(nameof(IsUploading));
            }
        }

        /// <summary>
        /// Defines a connection downloading speed in bytes per seconds
        /// </summary>
        public ulong DownloadSpeedBytesPerSec => _connectionStatistics.DownloadSpeedBytesPerSec;

        /// <summary>
        /// Defines a connection uploading speed in bytes per seconds
        /// </summary>
        public ulong UploadSpeedBytesPerSec => _connectionStatistics.UploadSpeedBytesPerSec;

        /// <summary>
        /// Defines if there is downloading traffic within a connection
        /// </summary>
        public bool IsDownloading => _connectionStatistics.DownloadSpeedBytesPerSec != 0;

        /// <summary>
        /// Defines if there is uploading traffic within a connection
        /// </summary>
        public bool IsUploading => _connectionStatistics.UploadSpeedBytesPerSec != 0;

        /// <summary>
        /// <see cref="ApplicationInfoViewModel"/>
        /// </summary>
        public ApplicationInfoViewModel Application { get; private set; }

        /// <summary>
        /// <see cref="ProcessInfoViewModel"/>
        /// </summary>
        public ProcessInfoViewModel Process { get; private set; }

        /// <inheritdoc />
        public override string ToString() => $"{{Connection {Connection}, Application {Application}, Process {Process}}}";
    }
}
