using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    /// The licence was renewed: whether the user is connected to the portal (055's balloon and toast
    /// read it). The construct factory wraps it by this id (ContructFactory.cs). Inferred layout (no
    /// native layout is here): the flag at 0.
    /// </summary>
    [NativeStructInfo(Id = 3611369621u)]
    public class LicenseRenewedEventData : EkaStruct, IUnknownStruct
    {
        internal LicenseRenewedEventData(IStructHolder holder)
            : base(holder, 3611369621u)
        {
        }

        internal unsafe LicenseRenewedEventData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3611369621u)
        {
        }

        public unsafe bool IsUcpConnected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)m_holder.GetValue() != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as LicenseRenewedEventData;
            bool result = other != null && IsUcpConnected == other.IsUcpConnected;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
