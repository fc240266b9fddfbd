// The fields of the traffic statistics records that their Equals and their callers (028 NetworkMonitor,
// FirewallStatisticsService) read, TrafficStatistics's lists aside (TrafficStatistics.Fields.kc.cs). The layout is inferred from those callers, not known: fields in the
// order the code names them, each number in an 8-byte slot, texts 32 bytes, vectors 24.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class TrafficAmount
    {
        public unsafe ulong BytesOut
        {
            get
            {
                long l = *(long*)((byte*)GetNativeValue() + 8);
                GC.KeepAlive(this);
                return (ulong)l;
            }
            set
            {
                *(long*)((byte*)GetNativeValue() + 8) = (long)value;
                GC.KeepAlive(this);
            }
        }
    }

    public partial class TrafficByPeriod
    {
        internal TrafficByPeriod(IStructHolder holder) : base(holder, 3729376782u)
        {
        }

        internal unsafe TrafficByPeriod(IStructHolder owner, void* pointer) : base(owner, pointer, 3729376782u)
        {
        }

        /// <summary>
        /// Start of the sub-period, read as seconds from the Unix epoch like the other native times.
        /// </summary>
        public unsafe DateTime PeriodStart
        {
            get
            {
                ulong value = *(ulong*)((byte*)GetNativeValue() + 16);
                GC.KeepAlive(this);
                return global::Module1.FromUnixSeconds(value);
            }
        }

        public unsafe ulong SerId
        {
            get
            {
                ulong value = *(ulong*)((byte*)GetNativeValue() + 24);
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class AppTrafficData
    {
        public unsafe string AppName
        {
            get
            {
                string result = new string(global::Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8)));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string AppPath
        {
            get
            {
                string result = new string(global::Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40)));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe TrafficAmount Total
        {
            get
            {
                TrafficAmount result = new TrafficAmount(m_holder, (byte*)GetNativeValue() + 72);
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
