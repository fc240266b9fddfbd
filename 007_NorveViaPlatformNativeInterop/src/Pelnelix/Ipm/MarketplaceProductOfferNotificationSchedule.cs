/*
 * Wraps a native notification schedule record held by an IStructHolder and exposes each field at a
 * fixed byte offset. Two 4-byte counters sit at 0 and 4, two string storages at 8 and 40, a
 * day-of-week list at 72, a nested drive-space trigger at 88, and license status and type lists at
 * 92 and 108. Scalar fields are read and written in place, and strings are read-only. Lists and
 * the trigger come back as new wrapper objects built over this holder and a field address. Equals
 * walks the fields in that order and stops at the first difference.
 */
namespace NorveVia.Platform.NativeInterop.Pelnelix.Ipm
{
    ///<summary>
    /// Расписание уведомления.
    ///</summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1486430729u)]
    public class MarketplaceProductOfferNotificationSchedule : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
    {
        /// <summary>
        /// The internal forms fix the id 1486430729 from the attribute. The protected forms let a
        /// derived type pass its own.
        /// </summary>
        internal MarketplaceProductOfferNotificationSchedule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 1486430729u)
        {
        }
        
        internal unsafe MarketplaceProductOfferNotificationSchedule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 1486430729u)
        {
        }
        
        protected unsafe MarketplaceProductOfferNotificationSchedule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected MarketplaceProductOfferNotificationSchedule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        
        ///<summary>
        /// Внутренний метод для получения указателя на экземпляр структуры.
        ///</summary>
        ///<returns>
        /// Указатель на экземпляр структуры.
        ///</returns>
        internal unsafe global::ipm.MarketplaceProductOfferNotificationSchedule * v()
        {
            // Gives a typed view of the base address that the properties below offset by hand.
            return (global::ipm.MarketplaceProductOfferNotificationSchedule *)this.m_holder.GetValue();
        }
        
        ///<summary>
        /// Количество часов между повторами.
        ///</summary>
        public unsafe uint RepeatPeriodInHours
        {
            get
            {
                // The field is stored as an int and reinterpreted as uint. In the default
                // unchecked context a stored -1 reads back as 4294967295. Setting 3000000000
                // writes the int -1294967296, which has the same bits.
                int __rv = (*((int *)this.m_holder.GetValue()));
                global::System.GC.KeepAlive(this);
                return (uint)(__rv);
            }
            set
            {
                (*((int *)this.m_holder.GetValue())) = (int)(value);
                global::System.GC.KeepAlive(this);
            }
        }
        
        ///<summary>
        /// Максимальное количество повторов.
        ///</summary>
        public unsafe uint MaxRepeatCount
        {
            get
            {
                // Offset 4, right after RepeatPeriodInHours. It uses the same signed-to-unsigned
                // reinterpretation in both directions.
                int __rv = (*((int *)((byte *)this.m_holder.GetValue() + 4)));
                global::System.GC.KeepAlive(this);
                return (uint)(__rv);
            }
            set
            {
                (*((int *)((byte *)this.m_holder.GetValue() + 4))) = (int)(value);
                global::System.GC.KeepAlive(this);
            }
        }
        
        ///<summary>
        /// Время начала действия в ISO формате.
        ///</summary>
        public unsafe string TimeFrom
        {
            get
            {
                // This string storage spans bytes 8 to 40. The text is returned as stored and is
                // not parsed or checked as a time. There is no setter.
                string __res = new string(Module1.ReadString((global::pelnelix.types.StringStorage*)((byte *)this.m_holder.GetValue() + 8)));
                global::System.GC.KeepAlive(this);
                return __res;
            }
        }
        
        ///<summary>
        /// Время окончания действия в ISO формате.
        ///</summary>
        public unsafe string TimeTo
        {
            get
            {
                // This storage spans bytes 40 to 72, where the day-of-week list begins.
                string __res = new string(Module1.ReadString((global::pelnelix.types.StringStorage*)((byte *)this.m_holder.GetValue() + 40)));
                global::System.GC.KeepAlive(this);
                return __res;
            }
        }
        
        ///<summary>
        /// Дни недели.
        ///</summary>
        public unsafe global::System.Collections.Generic.IList<global::System.DayOfWeek> DayOfWeekList
        {
            get
            {
                // The adapter gets this holder and the field address through
                // StructHolderFieldReference. A new adapter is made on each call, so two calls
                // never return the same object.
                void * __field = (void *)((byte *)this.m_holder.GetValue() + 72);
                global::NorveVia.Platform.NativeInterop.Details.DayOfWeekListAdapter __ret = new global::NorveVia.Platform.NativeInterop.Details.DayOfWeekListAdapter(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, __field));
                global::System.GC.KeepAlive(this);
                return __ret;
            }
        }
        
        ///<summary>
        /// Состояние свободного места на разделе диска.
        ///</summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Pelnelix.Ipm.DriveSpaceTrigger DriveSpaceTrigger
        {
            get
            {
                global::ipm.MarketplaceProductOfferNotificationSchedule * __obj = (global::ipm.MarketplaceProductOfferNotificationSchedule *)this.m_holder.GetValue();
                // The trigger wrapper is given this record's holder and the address 88 bytes in,
                // which is 16 bytes past the start of the day-of-week list. It is not a separate
                // record.
                global::NorveVia.Platform.NativeInterop.Pelnelix.Ipm.DriveSpaceTrigger __ret = new global::NorveVia.Platform.NativeInterop.Pelnelix.Ipm.DriveSpaceTrigger(this.m_holder, (void *)((byte *)__obj + 88));
                global::System.GC.KeepAlive(this);
                return __ret;
            }
        }
        
        ///<summary>
        /// Список статусов лицензии, для которых будут отображаться уведомления.
        ///</summary>
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Pelnelix.Ipm.LicenseStatus> LicenseStatusList
        {
            get
            {
                // Offset 92 is 4 bytes past the trigger at 88, so the trigger has 4 bytes of room.
                void * __field = (void *)((byte *)this.m_holder.GetValue() + 92);
                global::NorveVia.Platform.NativeInterop.Details.LicenseStatusListAdapter __ret = new global::NorveVia.Platform.NativeInterop.Details.LicenseStatusListAdapter(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, __field));
                global::System.GC.KeepAlive(this);
                return __ret;
            }
        }
        
        ///<summary>
        /// Список типов лицензии, для которых будут отображаться уведомления.
        ///</summary>
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Pelnelix.Ipm.LicenseType> LicenseTypeList
        {
            get
            {
                // Offset 108 is 16 bytes past the status list, the same span as the day-of-week
                // list has from 72 to 88.
                void * __field = (void *)((byte *)this.m_holder.GetValue() + 108);
                global::NorveVia.Platform.NativeInterop.Details.LicenseTypeListAdapter __ret = new global::NorveVia.Platform.NativeInterop.Details.LicenseTypeListAdapter(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, __field));
                global::System.GC.KeepAlive(this);
                return __ret;
            }
        }
        
        ///<summary>
        /// Проверка на равенство.
        ///</summary>
        ///<returns>
        /// Результат сравнения.
        ///</returns>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null or a different type gives false without touching native memory.
            if (obj == null)
            {
                return false;
            }
            
            global::NorveVia.Platform.NativeInterop.Pelnelix.Ipm.MarketplaceProductOfferNotificationSchedule otherObj = obj as global::NorveVia.Platform.NativeInterop.Pelnelix.Ipm.MarketplaceProductOfferNotificationSchedule;
            if (otherObj == null)
            {
                return false;
            }
            
            bool __res = false;
            // Comparison order is counters, then times, then days, then trigger, then status list,
            // then type list. Each later field is read only if every earlier one matched.
            if (this.RepeatPeriodInHours == otherObj.RepeatPeriodInHours)
            {
                if (this.MaxRepeatCount == otherObj.MaxRepeatCount)
                {
                    string tmpOtherObjTimeFrom = otherObj.TimeFrom;
                    if (this.TimeFrom == tmpOtherObjTimeFrom)
                    {
                        string tmpOtherObjTimeTo = otherObj.TimeTo;
                        if (this.TimeTo == tmpOtherObjTimeTo)
                        {
                            global::System.Collections.Generic.IList<global::System.DayOfWeek> tmpOtherObjDayOfWeekList = otherObj.DayOfWeekList;
                            // SequenceEqual requires the same length and equal elements in the
                            // same order. So [Monday, Friday] and [Friday, Monday] are not equal.
                            if (global::System.Linq.Enumerable.SequenceEqual(this.DayOfWeekList, tmpOtherObjDayOfWeekList))
                            {
                                // The nested trigger decides equality through its own Equals,
                                // using fresh wrappers on both sides.
                                if (this.DriveSpaceTrigger.Equals(otherObj.DriveSpaceTrigger))
                                {
                                    global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Pelnelix.Ipm.LicenseStatus> tmpOtherObjLicenseStatusList = otherObj.LicenseStatusList;
                                    // Also order-sensitive: a list of the same statuses in a
                                    // different order makes the schedules unequal.
                                    if (global::System.Linq.Enumerable.SequenceEqual(this.LicenseStatusList, tmpOtherObjLicenseStatusList))
                                    {
                                        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Pelnelix.Ipm.LicenseType> tmpOtherObjLicenseTypeList = otherObj.LicenseTypeList;
                                        if (global::System.Linq.Enumerable.SequenceEqual(this.LicenseTypeList, tmpOtherObjLicenseTypeList))
                                        {
                                            __res = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            // Both objects stay reachable until every raw read on either side has finished.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return __res;
        }
    }
}
