// The fields that WeakSettingsGroupData.cs compares in Equals and does not declare. The native
// layout is inferred from callers: after the count (at 0) a one-byte flag, then the vector of the
// group's weak settings.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    public partial class WeakSettingsGroupData
    {
        public bool CouldBeFixed => F.Flag(this, 4);
        public unsafe IList<WeakSettingInfo> WeakSettingsInGroup => new WeakSettingInfoList(new StructHolderFieldReference(m_holder, F.At(this, 8)));
    }
}
