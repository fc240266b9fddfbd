// The fields that WeakSettings.cs's records compare in Equals and do not declare, and the two
// enums their callers name. The native layout is inferred from callers: after the nested item (an
// 8-byte slot at 0) the fields follow in the order Equals reads them (numbers 4 bytes, a flag 1,
// texts 32, vectors 16). Enum members are those the callers name, in the order they name them:
// the native values are not here.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings
{
    public enum WeakSettingStatus : uint
    {
        NotFixed,
        Fixed,
        Ignored,
        CouldNotBeFixed,
        Active,
        Excluded
    }

    public enum WeakSettingSeverity : uint
    {
        Low
    }

    public partial class ProcessingResult
    {
        public unsafe ProcessingExtraInfo AdditionalInfo => new ProcessingExtraInfo(m_holder, F.At(this, 8));
    }

    public partial class RuleProcessingResult
    {
        public unsafe ProcessingResult Result => new ProcessingResult(m_holder, F.At(this, 8));
    }

    public partial class WeakSettingPerUserStatus
    {
        public WeakSettingStatus Status => (WeakSettingStatus)F.U32(this, 0);
        public string UserId => F.Text(this, 8);
    }

    public partial class WeakSettingInfo
    {
        public WeakSettingSeverity Severity => (WeakSettingSeverity)F.U32(this, 8);
        public WeakSettingStatus Status => (WeakSettingStatus)F.U32(this, 12);
        public bool CouldBeRolledback => F.Flag(this, 16);
        public int LastOperationError => (int)F.U32(this, 20);
        public unsafe IList<WeakSettingPerUserStatus> PerUserStatuses => new WeakSettingPerUserStatusList(new StructHolderFieldReference(m_holder, F.At(this, 24)));
    }
}
