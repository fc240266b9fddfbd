/*
 * Extends TaskStatistics with two read-only lists in a 64-byte record: SNContacts at 32+16 and
 * IMContacts at 48+16, ending at Size 64. Offsets below 32 are left to TaskStatistics, and the
 * ordinals start again at 0 in this class.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.ExceptionServices;
    using NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 0xFAD6000, Size = 64)]
    public class ParentalControlExTaskStatistic : TaskStatistics
    {

        public virtual IExtendedList<PCtrlExSNContact> SNContacts
        {
            get
            {
                var ret = NativeInteropCore.GetStructFieldArray<PCtrlExSNContact>(Holder, 32UL, 16UL, 0);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public virtual IExtendedList<IMContactCtx> IMContacts
        {
            get
            {
                var ret = NativeInteropCore.GetStructFieldArray<IMContactCtx>(Holder, 48UL, 16UL, 1);
                GC.KeepAlive(this);
                return ret;
            }
        }

    }
}
