// The fields of RequestInitiator that its Equals reads besides InitiatorType. The layout is inferred
// from the callers: the real offsets are unknown, so the fields follow InitiatorType (offset 0) in
// the order Equals compares them.
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Common
{
    using System.Collections.Generic;
    using NorveVia.Platform.NativeInterop.Details;

    public partial class RequestInitiator
    {
        /// <summary>A new native record, which the task services fill with the initiator's type.</summary>
        public RequestInitiator() : this(NativePragueStruct.Create(3989434352u))
        {
        }

        public unsafe uint InitiatorId
        {
            get
            {
                uint r = *(uint*)((byte*)this.GetNativeValue() + 4);
                global::System.GC.KeepAlive(this);
                return r;
            }
            set
            {
                *(uint*)((byte*)this.GetNativeValue() + 4) = value;
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe ulong ClientData
        {
            get
            {
                ulong r = *(ulong*)((byte*)this.GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return r;
            }
            set
            {
                *(ulong*)((byte*)this.GetNativeValue() + 8) = value;
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe IList<byte> ClientData2
        {
            get
            {
                var r = new NativeByteList(new StructHolderFieldReference(m_holder, (byte*)this.GetNativeValue() + 16));
                global::System.GC.KeepAlive(this);
                return r;
            }
        }
    }
}
#pragma warning restore 1591
