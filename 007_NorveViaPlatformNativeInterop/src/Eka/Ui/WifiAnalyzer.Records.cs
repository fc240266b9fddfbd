// The records IWifiAnalyzer hands out, with the fields their callers read (the channel and range providers, the
// access point view model). The code gives no native struct id for them, so they are views over records the native
// side fills and take none of their own. Their sizes are those of the native layouts in ui/ui.cs (channel and range
// 12 bytes, access point 240, adapter 104); the offsets are inferred in the order the callers read the fields
// (numbers and enums 4 bytes, a flag 1, texts 32, vectors 16, the nested channel 12, a guid 16; the adapter's
// band vector at the next 8-byte place after its flag).
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    /// <summary>A Wi-Fi channel: its number, its centre frequency and its band.</summary>
    public partial class WifiChannel : EkaStruct, IUnknownStruct
    {
        protected internal unsafe WifiChannel(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public uint Number => F.U32(this, 0);

        public uint CenterFrequencyMHz => F.U32(this, 4);

        public WifiBand Band => (WifiBand)F.U32(this, 8);
    }

    /// <summary>A range of Wi-Fi channels of one band, first to last.</summary>
    public partial class WifiRange : EkaStruct, IUnknownStruct
    {
        protected internal unsafe WifiRange(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public uint First => F.U32(this, 0);

        public uint Last => F.U32(this, 4);

        public WifiBand Band => (WifiBand)F.U32(this, 8);
    }

    /// <summary>A Wi-Fi access point one adapter sees.</summary>
    public partial class WifiAccessPointInfo : EkaStruct, IUnknownStruct
    {
        protected internal unsafe WifiAccessPointInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public bool IsConnected => F.Flag(this, 0);

        public unsafe WifiChannel Channel => new WifiChannel(m_holder, F.At(this, 4), 0);

        public int Rssi => (int)F.U32(this, 16);

        public uint OverlappingAccessPoints => F.U32(this, 20);

        public WifiSecurity Security => (WifiSecurity)F.U32(this, 24);

        public string Ssid => F.Text(this, 32);

        public uint ChannelWidthMHz => F.U32(this, 64);

        public uint SameChannelAccessPoints => F.U32(this, 68);

        public unsafe IList<byte> MacAddress
        {
            get
            {
                ByteVectorWrapper result = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, F.At(this, 72)));
                GC.KeepAlive(this);
                return result;
            }
        }

        public string NetworkRoaming => F.Text(this, 88);

        public string VendorName => F.Text(this, 120);

        public WifiStandard WifiStandard => (WifiStandard)F.U32(this, 152);

        public uint LinkSpeedRxMbps => F.U32(this, 156);

        public uint LinkSpeedTxMbps => F.U32(this, 160);

        public uint MaxRouterRateMbps => F.U32(this, 164);

        public uint MinRouterRateMbps => F.U32(this, 168);
    }

    /// <summary>A wireless adapter: its id (a native guid), its name, whether it is connected and the bands it
    /// supports (the adapter view model reads them in this order).</summary>
    public partial class WlanAdapterInfo : EkaStruct, IUnknownStruct
    {
        protected internal unsafe WlanAdapterInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public unsafe Guid AdapterId => new Guid(new ReadOnlySpan<byte>(F.At(this, 0), 16));

        public string AdapterName => F.Text(this, 16);

        public bool IsConnected => F.Flag(this, 48);

        public unsafe IList<WifiBand> SupportedBands
        {
            get
            {
                WifiBandList result = new WifiBandList(new StructHolderFieldReference(m_holder, F.At(this, 56)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
