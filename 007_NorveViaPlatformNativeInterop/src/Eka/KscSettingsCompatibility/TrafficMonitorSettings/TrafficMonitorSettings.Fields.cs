using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings
{
    // The fields of the traffic monitor settings records that their Equals and the settings views read.
    // The native layouts give no offsets: the layout is inferred from the callers, fields in the order
    // that Equals names them. A bool policy value (PolicyValuea0fc73cf: value, Mandatory, Locked) takes
    // 4 bytes, an int or enum policy value 8, a list policy value 24 (16-byte list, the two flags, aligned
    // to 8), a native text 32 bytes (read as CustomRootCA.Name reads its one).

    public partial class Settings
    {
        public unsafe TrafficDecodingSettings TrafficDecoding
        {
            get
            {
                TrafficDecodingSettings result = new TrafficDecodingSettings(m_holder, (byte*)GetNativeValue() + 64);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe CustomRootCASettings CustomRootCA
        {
            get
            {
                CustomRootCASettings result = new CustomRootCASettings(m_holder, (byte*)GetNativeValue() + 160);
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class PortsMonitoringSettings
    {
        public unsafe PolicyValue5650b08a Ports
        {
            get
            {
                PolicyValue5650b08a result = new PolicyValue5650b08a(m_holder, (byte*)GetNativeValue() + 8);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IncludesSettings IncludesSettings
        {
            get
            {
                IncludesSettings result = new IncludesSettings(m_holder, (byte*)GetNativeValue() + 32);
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class IncludesSettings
    {
        public unsafe PolicyValuea0fc73cf Enabled
        {
            get
            {
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 4);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe PolicyValue146af12 Includes
        {
            get
            {
                PolicyValue146af12 result = new PolicyValue146af12(m_holder, (byte*)GetNativeValue() + 8);
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class IncludeSettings
    {
        /// <summary>A new native record, filled through the setters (the monitored applications view makes them so).</summary>
        public IncludeSettings()
        {
        }

        public string ImagePath
        {
            get => TrafficMonitorFields.Text(this, 8);
            set { m_holder.SetString(value, 8, 32); GC.KeepAlive(this); }
        }

        public string Description
        {
            get => TrafficMonitorFields.Text(this, 40);
            set { m_holder.SetString(value, 40, 32); GC.KeepAlive(this); }
        }
    }

    public partial class PortSettings
    {
        public unsafe uint Port
        {
            get { uint ret = *(uint*)((byte*)GetNativeValue() + 4); GC.KeepAlive(this); return ret; }
            set { *(uint*)((byte*)GetNativeValue() + 4) = value; GC.KeepAlive(this); }
        }

        public string Description
        {
            get => TrafficMonitorFields.Text(this, 8);
            set { m_holder.SetString(value, 8, 32); GC.KeepAlive(this); }
        }

        /// <summary>A new native record, filled through the setters (the monitored ports view makes them so).</summary>
        public PortSettings()
        {
        }
    }

    public partial class DomainExclusion
    {
        /// <summary>
        /// A new native record, filled through the setters (the domain exclusions view makes them so).
        /// </summary>
        public DomainExclusion()
        {
        }

        public string Domain
        {
            get => TrafficMonitorFields.Text(this, 8);
            set { m_holder.SetString(value, 8, 32); GC.KeepAlive(this); }
        }
    }

    public partial class CustomRootCA
    {
        /// <summary>A new native record, which the custom root CA list fills (its view models create one per certificate).</summary>
        public CustomRootCA() { }

        public unsafe IList<byte> Certificate
        {
            get
            {
                ByteVectorWrapper result = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class TrafficDecodingSettings
    {
        public unsafe PolicyValueedcf0bc1 InvalidCertificateAction => new PolicyValueedcf0bc1(m_holder, TrafficMonitorFields.At(this, 8));
        public unsafe PolicyValuebf7e2eb5 DecodingErrorAction => new PolicyValuebf7e2eb5(m_holder, TrafficMonitorFields.At(this, 16));
        public unsafe PolicyValuea9a6c88e DomainExclusions => new PolicyValuea9a6c88e(m_holder, TrafficMonitorFields.At(this, 24));
        public unsafe PolicyValuea0fc73cf BreakSSLv2Connections => new PolicyValuea0fc73cf(m_holder, TrafficMonitorFields.At(this, 48));
        public unsafe PolicyValuea0fc73cf DecodeSslWithEvCertificate => new PolicyValuea0fc73cf(m_holder, TrafficMonitorFields.At(this, 52));
        public unsafe PolicyValuea0fc73cf LimitTraffic => new PolicyValuea0fc73cf(m_holder, TrafficMonitorFields.At(this, 56));
        public unsafe PolicyValuea0fc73cf EmbededScript => new PolicyValuea0fc73cf(m_holder, TrafficMonitorFields.At(this, 60));
        public unsafe PolicyValuea0fc73cf CheckMozillaProduct => new PolicyValuea0fc73cf(m_holder, TrafficMonitorFields.At(this, 64));
        public unsafe StorageModePolicy CertificateStorage => new StorageModePolicy(m_holder, TrafficMonitorFields.At(this, 68));
        public unsafe PolicyValuea0fc73cf BreakSSLv3Connections => new PolicyValuea0fc73cf(m_holder, TrafficMonitorFields.At(this, 76));
        public unsafe PolicyValuea0fc73cf BreakTLSv1Connections => new PolicyValuea0fc73cf(m_holder, TrafficMonitorFields.At(this, 80));
        public unsafe PolicyValuea0fc73cf CheckJavaApplications => new PolicyValuea0fc73cf(m_holder, TrafficMonitorFields.At(this, 84));
        public unsafe StorageModePolicy CertificateStorageForJavaApps => new StorageModePolicy(m_holder, TrafficMonitorFields.At(this, 88));
    }

    internal static unsafe class TrafficMonitorFields
    {
        internal static byte* At(EkaStruct record, int offset) => (byte*)record.NativeValue + offset;

        internal static string Text(EkaStruct record, int offset)
        {
            string value = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)At(record, offset)));
            GC.KeepAlive(record);
            return value;
        }
    }
}
