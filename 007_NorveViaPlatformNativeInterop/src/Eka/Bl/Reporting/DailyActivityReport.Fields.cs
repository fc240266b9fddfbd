// The field that DailyActivityReport's Equals compares and its file does not hold: the day's aggregated
// events, a native list right after the 8-byte timestamp (offset 8: the layout is inferred).
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{
    public partial class DailyActivityReport
    {
        public unsafe IList<AggregatedActivityEvent> Events
        {
            get { var value = new ReferenceCollectionProxy<AggregatedActivityEvent, global::bl.reporting.AggregatedActivityEvent>(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8)); global::System.GC.KeepAlive(this); return value; }
        }
    }
}
