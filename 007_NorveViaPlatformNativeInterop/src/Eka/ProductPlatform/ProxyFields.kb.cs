// The fields that the ProxyEndpoint and ProxyCredentials records of Product/Kart/ThreatReport/nativeinterop.cs
// compare in Equals and do not declare. Offsets from the code's own comments in the single-class copies
// (ProxyEndpoint.cs, ProxyCredentials.cs, left out as repeats): Port and Password follow a 32-byte text at 0.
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
}
