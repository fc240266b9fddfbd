using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    /// The VPN traffic limit changed: the new limit in bytes and whether it grew (055's balloon and
    /// toast read them). The construct factory wraps it by this id (ContructFactory.cs). Inferred
    /// layout (no native layout is here): the 8-byte limit at 0, the flag at 8.
    /// </summary>
    [NativeStructInfo(Id = 3431718133u)]
    public class TrafficLimitsChangedEventData : EkaStruct, IUnknownStruct
    {
        internal TrafficLimitsChangedEventData(IStructHolder holder)
            : base(holder, 3431718133u)
        {
        }

        internal unsafe TrafficLimitsChangedEventData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3431718133u)
        {
        }

        public unsafe ulong TrafficLimitBytes
        {
            get
            {
                ulong result = *(ulong*)m_holder.GetValue();
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool TrafficWasIncreased
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((nint)m_holder.GetValue() + 8L) != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as TrafficLimitsChangedEventData;
            bool result = other != null && TrafficLimitBytes == other.TrafficLimitBytes && TrafficWasIncreased == other.TrafficWasIncreased;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
