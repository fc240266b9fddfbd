// The fields of RequestInformation that its Equals reads besides Initiator, and the native copy of
// a RequestInitiator that the Initiator setter calls. The layout is inferred from the callers: the
// real offsets are unknown, so the fields follow the Initiator record (offset 0, 48 bytes as
// RequestInitiator.ic8.cs lays it out) in the order Equals compares them.
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Common
{
    using System.Collections.Generic;
    using NorveVia.Platform.NativeInterop.Details;

    public partial class RequestInformation
    {
        public unsafe IList<byte> InitiatiorSecurityId
        {
            get
            {
                var r = new NativeByteList(new StructHolderFieldReference(m_holder, (byte*)this.GetNativeValue() + 48));
                global::System.GC.KeepAlive(this);
                return r;
            }
        }

        public unsafe ulong IssuedTime
        {
            get
            {
                ulong r = *(ulong*)((byte*)this.GetNativeValue() + 80);
                global::System.GC.KeepAlive(this);
                return r;
            }
            set
            {
                *(ulong*)((byte*)this.GetNativeValue() + 80) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
#pragma warning restore 1591

internal partial class Module1
{
    /// <summary>
    /// Native copy of one RequestInitiator record into another (native code of this mixed-mode
    /// assembly, declared as Module1.19 declares its native helpers).
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignRequestInitiator(app_core.common.RequestInitiator* to, app_core.common.RequestInitiator* from);
}
