/*
 * Extends NotificationSchedule with a time window, day-of-week, drive-space, license-status and
 * license-type conditions. The class adds a V2-typed pointer and an equality test that first
 * applies the base schedule comparison and then checks the V2 members.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 1962464173u)]
    public partial class NotificationScheduleV2 : NotificationSchedule, IUnknownStruct
    {
        /// <summary>
        /// Returns the same native address as the base method of this name, typed as the V2 layout.
        /// </summary>
        internal unsafe ipm.NotificationScheduleV2* NativeNotificationSchedulePointer()
        {
            return (ipm.NotificationScheduleV2*)GetNativeValue();
        }
        /// <summary>
        /// A plain NotificationSchedule argument fails the `as` cast and returns false, so only two
        /// V2 instances can compare equal here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            NotificationScheduleV2 notificationScheduleV = obj as NotificationScheduleV2;
            if (notificationScheduleV == null)
            {
                return false;
            }
            bool result;
            // Base members are checked first. The lists compare by length and order, so [Monday,
            // Friday] against [Friday, Monday] is unequal. DriveSpaceTrigger compares by
            // MinFreePercent.
            if (base.Equals(notificationScheduleV) && TimeFrom == notificationScheduleV.TimeFrom && TimeTo == notificationScheduleV.TimeTo && Enumerable.SequenceEqual<DayOfWeek>(DayOfWeekList, notificationScheduleV.DayOfWeekList) && DriveSpaceTrigger.Equals(notificationScheduleV.DriveSpaceTrigger) && Enumerable.SequenceEqual<LicenseStatus>(LicenseStatusList, notificationScheduleV.LicenseStatusList) && Enumerable.SequenceEqual<LicenseType>(LicenseTypeList, notificationScheduleV.LicenseTypeList))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
