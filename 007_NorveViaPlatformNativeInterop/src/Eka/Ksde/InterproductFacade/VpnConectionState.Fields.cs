using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade
{
    // The fields of VpnConectionState that its Equals compares besides RegionId (native text at 0, 32 bytes).
    // The native layout gives no offsets: they are inferred in the order Equals names them, enums 4 bytes each.
    public partial class VpnConectionState
    {
        public VpnConectionState() : base(NativePragueStruct.Create(2473387556u), 2473387556u)
        {
        }

        public ConnectionState Status
        {
            get { ConnectionState result = (ConnectionState)m_holder.Read<uint>(32, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write((uint)value, 32, 4); GC.KeepAlive(this); }
        }

        public ActionInitiator ActionInitiator
        {
            get { ActionInitiator result = (ActionInitiator)m_holder.Read<uint>(36, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write((uint)value, 36, 4); GC.KeepAlive(this); }
        }
    }
}
