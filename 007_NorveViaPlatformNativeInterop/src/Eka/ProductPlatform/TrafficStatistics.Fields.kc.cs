// The two lists of TrafficStatistics that its Equals and its callers (028 NetworkMonitor,
// FirewallStatisticsService) read. The layout is inferred from those callers, not known: after Total
// (two 8-byte numbers), the vectors in the order the code names them, 24 bytes each.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class TrafficStatistics
    {
        public unsafe IList<TrafficByPeriod> TrafficByPeriods
        {
            get
            {
                IList<TrafficByPeriod> result = new TrafficByPeriodList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 16));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<AppTrafficData> AppTaffic
        {
            get
            {
                IList<AppTrafficData> result = new AppTrafficDataList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 40));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
