// The fields of the traffic processing records that their Equals and their callers read: EnabledUrl's flag, the
// anti-phishing cloud analyzer flag, the EVC domain list size. The layouts are inferred from the callers: the field
// each wrapper already reads at offset 0 first (Value, UseHeuristicAnalyzer, DecodeProhibited), then the fields in the
// order the Equals methods touch them. EnabledUrl and the EVC domain settings have fixed opaque sizes
// (src/traffic_processing: 56 and 8 bytes), so their trailing fields are read at the offsets those sizes leave: the
// enabled flag after the 48-byte url text, the list size after the 4-byte-aligned decode flag.
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    public partial class EnabledUrl
    {
        /// <summary>A new native record, filled through the setters (the url list items make them so).</summary>
        public EnabledUrl()
        {
        }

        public unsafe bool Enabled
        {
            get
            {
                bool result = *((byte*)AsNativePointer() + 48) != 0;
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                *((byte*)AsNativePointer() + 48) = value ? (byte)1 : (byte)0;
                System.GC.KeepAlive(this);
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Webav
{
    public partial class AntiPhishingSettings
    {
        public unsafe bool UseCloudAnalyzer
        {
            get
            {
                bool result = ToAntiPhishingNativePointer()->use_cloud_analyzer != 0;
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                ToAntiPhishingNativePointer()->use_cloud_analyzer = value ? (byte)1 : (byte)0;
                System.GC.KeepAlive(this);
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.EvcDomains
{
    public partial class Settings
    {
        public unsafe uint MaxDomainListSize
        {
            get
            {
                uint result = *(uint*)((byte*)ToNativePointer() + 4);
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace traffic_processing.product_features.webav
{
    public unsafe partial struct AntiPhishingSettings
    {
        internal byte use_heuristic_analyzer;
        internal byte use_cloud_analyzer;
    }
}
