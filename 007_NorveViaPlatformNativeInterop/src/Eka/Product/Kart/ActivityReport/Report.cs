// The activity totals of a period (IActivityReport.GetReport): the fields its callers read. The layout is
// inferred, the fields lying in the order listed, numbers 4 bytes and the scanned-files counter 8; the code
// gives no struct id and callers never make one, so it declares no NativeStructInfo.
using System;
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport
{
    public partial class Report : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe Report(IStructHolder owner, void* pointer) : base(owner, pointer, 0u)
        {
        }

        public UInt64 ScannedFiles => F.U64(this, 0);
        public UInt32 ScannedProcesses => F.U32(this, 8);
        public UInt32 LocalThreats => F.U32(this, 12);
        public UInt32 RemoteThreats => F.U32(this, 16);
        public UInt32 MalwareScanThreats => F.U32(this, 20);
        public UInt32 VulnScanThreats => F.U32(this, 24);
        public UInt32 RolledBackFiles => F.U32(this, 28);
        public UInt32 BlockedApps => F.U32(this, 32);
        public UInt32 BlockedNetworkSessions => F.U32(this, 36);

        public override bool Equals(object obj)
        {
            var result = obj is Report other && ScannedFiles == other.ScannedFiles && ScannedProcesses == other.ScannedProcesses
                && LocalThreats == other.LocalThreats && RemoteThreats == other.RemoteThreats
                && MalwareScanThreats == other.MalwareScanThreats && VulnScanThreats == other.VulnScanThreats
                && RolledBackFiles == other.RolledBackFiles && BlockedApps == other.BlockedApps
                && BlockedNetworkSessions == other.BlockedNetworkSessions;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        public override int GetHashCode() => HashCode.Combine(ScannedFiles, LocalThreats, RemoteThreats, BlockedApps);
    }
}
