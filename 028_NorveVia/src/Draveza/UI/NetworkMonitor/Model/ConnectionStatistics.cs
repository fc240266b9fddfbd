/*
 * Holds average per-second transfer rates for a connection, computed once from its byte totals and
 * active time.
 */
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NetworkMonitor.Model
{
    public struct ConnectionStatistics
    {
        private readonly ulong _downloadSpeedBytesPerSec;
        private readonly ulong _uploadSpeedBytesPerSec;

        public ConnectionStatistics(FwConnection fwConnection)
        {
            Guard.ArgumentIsNotNull(fwConnection, nameof(fwConnection));

            // With zero active time, the raw byte totals stand in as the rate to avoid dividing by
            // zero.
            if (fwConnection.ActiveTime == 0)
            {
                _downloadSpeedBytesPerSec = fwConnection.InBytes;
                _uploadSpeedBytesPerSec = fwConnection.OutBytes;
            }
            else
            {
                // Integer division truncates; for example, 1000 bytes over 3 time units gives 333.
                _downloadSpeedBytesPerSec = fwConnection.InBytes / fwConnection.ActiveTime;
                _uploadSpeedBytesPerSec = fwConnection.OutBytes / fwConnection.ActiveTime;
            }
        }

        public ulong DownloadSpeedBytesPerSec => _downloadSpeedBytesPerSec;

        public ulong UploadSpeedBytesPerSec => _uploadSpeedBytesPerSec;
    }
}
