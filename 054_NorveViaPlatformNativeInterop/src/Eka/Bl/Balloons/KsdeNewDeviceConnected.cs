using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
{
    /// <summary>
    /// A device took a licence slot: the busy and total slot counts (055's balloon and toast read
    /// them). The construct factory wraps it by this id (ContructFactory.cs). Inferred layout (no
    /// native layout is here): two 4-byte counts, busy at 0, total at 4.
    /// </summary>
    [NativeStructInfo(Id = 1242307906u)]
    public class KsdeNewDeviceConnected : EkaStruct, IUnknownStruct
    {
        internal KsdeNewDeviceConnected(IStructHolder holder)
            : base(holder, 1242307906u)
        {
        }

        internal unsafe KsdeNewDeviceConnected(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1242307906u)
        {
        }

        public unsafe uint BusySlots
        {
            get
            {
                uint result = *(uint*)m_holder.GetValue();
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint TotalSlots
        {
            get
            {
                uint result = *(uint*)((nint)m_holder.GetValue() + 4L);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as KsdeNewDeviceConnected;
            bool result = other != null && BusySlots == other.BusySlots && TotalSlots == other.TotalSlots;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
