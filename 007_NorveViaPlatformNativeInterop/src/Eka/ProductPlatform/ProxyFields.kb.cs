// The fields that the ProxyEndpoint, ProxyCredentials and ProxyCredentialsRequest records of
// Product/Kart/ThreatReport/nativeinterop.cs compare in Equals and do not declare. Port and Password follow a
// 32-byte text at 0, as the code's own comments in the single-class copies say (ProxyEndpoint.cs,
// ProxyCredentials.cs, left out as repeats).
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class ProxyEndpoint
    {
        public unsafe ushort Port
        {
            get
            {
                var r = *(ushort*)((byte*)m_holder.GetValue() + 32);
                System.GC.KeepAlive(this);
                return r;
            }
            set
            {
                *(ushort*)((byte*)m_holder.GetValue() + 32) = value;
                System.GC.KeepAlive(this);
            }
        }
    }

    public partial class ProxyCredentials
    {
        public unsafe IList<byte> Password
        {
            get
            {
                void* ptr = (byte*)m_holder.GetValue() + 32;
                var r = new NativeByteList(new StructHolderFieldReference(m_holder, ptr));
                System.GC.KeepAlive(this);
                return r;
            }
        }
    }

    // ProxyCredentialsRequest: the hint, then the endpoint (a 32-byte text and the port, 40 bytes) and
    // the credentials inline, in the order its Equals names them (layout inferred from callers).
    public partial class ProxyCredentialsRequest
    {
        public unsafe ProxyRequestHint RequestHint
        {
            get
            {
                var r = (ProxyRequestHint)(*(uint*)m_holder.GetValue());
                System.GC.KeepAlive(this);
                return r;
            }
        }

        public unsafe ProxyEndpoint ProxyEndpoint => new ProxyEndpoint(m_holder, (byte*)m_holder.GetValue() + 8);

        public unsafe ProxyCredentials ProxyCredentials => new ProxyCredentials(m_holder, (byte*)m_holder.GetValue() + 48);
    }
}
