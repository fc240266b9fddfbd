// The fields that OpenPortsData.cs compares in Equals and does not declare. The native layout is
// inferred from callers: after NetworkId (text at 0) the fields follow in the order Equals reads
// them (texts 32 bytes, the scan time 8 bytes of Unix seconds, the port vector).
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    public partial class OpenPortsData
    {
        public string HashedNetworkId => F.Text(this, 32);
        public string NetworkName => F.Text(this, 64);
        public string DeviceId => F.Text(this, 96);
        public string DeviceName => F.Text(this, 128);
        public DateTime LastNetworkScanTime => F.Time(this, 160);
        public unsafe IList<ushort> OpenedPorts => new UShortList(new StructHolderFieldReference(m_holder, F.At(this, 168)));
    }
}
