/*
 * Maps three small native records onto managed wrappers that read and write raw memory at fixed
 * byte offsets from m_holder.GetValue(). Each record holds a one-byte flag at offset 0 and one or
 * more 32-bit values from offset 4 on. Every accessor fetches the pointer again on each call, so
 * the wrapper caches nothing and a write is visible at once to anything else using the same
 * memory. Equals compares two wrappers field by field through these same getters, so wrappers over
 * separate blocks of memory can be equal.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Task
{
    /// <summary>
    /// <para><b>Class</b> : ScheduleDailyPause</para>
    /// </summary>
    [NativeStructInfo(Id = 0xE47E6ACF)]
    public class ScheduleDailyPause : EkaStruct, IUnknownStruct
    {
        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        /// <!--internal-->
        internal ScheduleDailyPause(IStructHolder holder) : base(holder, 0xE47E6ACF)
        {
        }

        /// <!--internal-->
        internal unsafe ScheduleDailyPause(IStructHolder owner, void* pointer) : base(owner, pointer, 0xE47E6ACF)
        {
        }

        /// <!--protected internal-->
        protected unsafe ScheduleDailyPause(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <!--protected-->
        protected ScheduleDailyPause(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        #endregion Methods

        /// <!--internal-->
        internal unsafe global::ksc_settings_compatibility.Task.ScheduleDailyPause* v()
        {
            // Casts the holder's current pointer to the native layout type and does not keep this
            // wrapper alive afterwards, so a caller that dereferences the result must keep the
            // wrapper reachable for as long as it uses the pointer.
            var ret = (global::ksc_settings_compatibility.Task.ScheduleDailyPause*)m_holder.GetValue();
            return ret;
        }

        //------------------------------------------------------------------------
        #region Properties
        //------------------------------------------------------------------------

        /// <summary>
        /// <para><b>Property</b> : Enable</para>
        /// </summary>
        public unsafe bool Enable
        {
            // The U1 marshalling attribute describes the bool as a single byte, which matches the
            // one byte at offset 0 that the getter reads.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads the flag as a raw byte, and any nonzero value counts as true, so a byte of
                // 2 written by native code still reads as true. The setter stores the C# bool,
                // which is 1 or 0.
                var value = *(byte*)((byte*)m_holder.GetValue() + 0) != 0;
                // GC.KeepAlive keeps this wrapper reachable until the raw-pointer read has
                // finished, so no cleanup tied to its collection can run while the pointer is
                // still in use.
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            // The write goes straight into native memory at offset 0, with no validation and no
            // change notification.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 0) = value;
                // Holds the wrapper alive until the store through the raw pointer is complete.
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : EnableSinceDate</para>
        /// </summary>
        public unsafe int EnableSinceDate
        {
            get
            {
                // Reads the signed 32-bit value at offset 4, after the flag byte and three bytes
                // that no accessor touches. It is returned unchecked, so negative values pass
                // through unchanged.
                var value = *(int*)((byte*)m_holder.GetValue() + 4);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 4) = value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : BeginTime</para>
        /// </summary>
        public unsafe uint BeginTime
        {
            get
            {
                // The field is stored as a signed int and returned as uint by reinterpreting its
                // bits, so a stored -1 comes back as 4294967295.
                var value = *(int*)((byte*)m_holder.GetValue() + 8);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)value;
            }
            // Writes the uint back through an int cast, which keeps the same 32 bits in the
            // default unchecked context. For example, setting 3000000000 stores the int
            // -1294967296, and the getter turns that back into 3000000000.
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 8) = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : EndTime</para>
        /// </summary>
        public unsafe uint EndTime
        {
            get
            {
                // Offset 12 holds the last field. No code relates BeginTime to EndTime, so an
                // EndTime smaller than BeginTime is stored and returned as given.
                var value = *(int*)((byte*)m_holder.GetValue() + 12);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)value;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 12) = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }
        #endregion Properties

        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // obj is typed as object, so this is a reference check against null, and a null
            // argument is never equal.
            if (obj == null)
            {
                return false;
            }
            // The as cast gives null for any other type, so a wrapper of a different record is
            // unequal even when its bytes match. A type derived from this class passes the cast
            // and is compared on these four fields only.
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Task.ScheduleDailyPause;
            if (other == null)
            {
                return false;
            }
            bool value;
            // Each field is read through its getter, and && stops at the first mismatch. For
            // example, Enable true, EnableSinceDate 5, BeginTime 10 and EndTime 20 on both sides
            // gives true; changing only EndTime to 21 gives false.
            if (this.Enable == other.Enable && this.EnableSinceDate == other.EnableSinceDate && this.BeginTime == other.BeginTime && this.EndTime == other.EndTime)
            {
                value = true;
            }
            else
            {
                value = false;
            }
            // Keeps both wrappers reachable until every getter used in the comparison has finished
            // reading native memory.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return value;
        }
        #endregion Methods
    }

    /// <summary>
    /// <para><b>Class</b> : CancelScheduleFrom</para>
    /// </summary>
    [NativeStructInfo(Id = 0xC40DBB59)]
    public class CancelScheduleFrom : EkaStruct, IUnknownStruct
    {
        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        /// <!--internal-->
        internal CancelScheduleFrom(IStructHolder holder) : base(holder, 0xC40DBB59)
        {
        }

        /// <!--internal-->
        internal unsafe CancelScheduleFrom(IStructHolder owner, void* pointer) : base(owner, pointer, 0xC40DBB59)
        {
        }

        /// <!--protected internal-->
        protected unsafe CancelScheduleFrom(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <!--protected-->
        protected CancelScheduleFrom(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        #endregion Methods

        /// <!--internal-->
        internal unsafe global::ksc_settings_compatibility.Task.CancelScheduleFrom* v()
        {
            // Returns the holder's pointer cast to this record's native layout, with the same
            // lifetime rule as the other v methods: keep the wrapper alive while the pointer is
            // used.
            var ret = (global::ksc_settings_compatibility.Task.CancelScheduleFrom*)m_holder.GetValue();
            return ret;
        }

        //------------------------------------------------------------------------
        #region Properties
        //------------------------------------------------------------------------

        /// <summary>
        /// <para><b>Property</b> : Enable</para>
        /// </summary>
        public unsafe bool Enable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte at offset 0 reads as true, and the setter writes 1 or 0.
                var value = *(byte*)((byte*)m_holder.GetValue() + 0) != 0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 0) = value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : Date</para>
        /// </summary>
        public unsafe int Date
        {
            get
            {
                // Date is a signed 32-bit value at offset 4, returned and stored without any range
                // check.
                var value = *(int*)((byte*)m_holder.GetValue() + 4);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 4) = value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }
        #endregion Properties

        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An argument of any other type, or null, makes the result false before any native
            // memory is read.
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Task.CancelScheduleFrom;
            if (other == null)
            {
                return false;
            }
            bool value;
            // Only the flag and Date decide equality. Two wrappers with Enable false and Date 0
            // are equal even if they point to different memory.
            if (this.Enable == other.Enable && this.Date == other.Date)
            {
                value = true;
            }
            else
            {
                value = false;
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return value;
        }
        #endregion Methods
    }

    /// <summary>
    /// <para><b>Class</b> : ScheduleUserData</para>
    /// </summary>
    [NativeStructInfo(Id = 0x082A4191)]
    public class ScheduleUserData : EkaStruct, IUnknownStruct
    {
        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        /// <!--internal-->
        internal ScheduleUserData(IStructHolder holder) : base(holder, 0x082A4191)
        {
        }

        /// <!--internal-->
        internal unsafe ScheduleUserData(IStructHolder owner, void* pointer) : base(owner, pointer, 0x082A4191)
        {
        }

        /// <!--protected internal-->
        protected unsafe ScheduleUserData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <!--protected-->
        protected ScheduleUserData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        #endregion Methods

        /// <!--internal-->
        internal unsafe global::ksc_settings_compatibility.Task.ScheduleUserData* v()
        {
            // Gives the typed native pointer to this record. The caller must keep this wrapper
            // reachable while it uses the pointer.
            var ret = (global::ksc_settings_compatibility.Task.ScheduleUserData*)m_holder.GetValue();
            return ret;
        }

        //------------------------------------------------------------------------
        #region Properties
        //------------------------------------------------------------------------

        /// <summary>
        /// <para><b>Property</b> : UseAutorandomization</para>
        /// </summary>
        public unsafe bool UseAutorandomization
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads the flag byte at offset 0, where any nonzero value means true.
                var value = *(byte*)((byte*)m_holder.GetValue() + 0) != 0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 0) = value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : ScheduleTypeEx</para>
        /// </summary>
        public unsafe uint ScheduleTypeEx
        {
            get
            {
                // ScheduleTypeEx is stored as a signed int at offset 4 and exposed as uint by
                // reinterpreting its bits, so a stored -2 reads as 4294967294.
                var value = *(int*)((byte*)m_holder.GetValue() + 4);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)value;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 4) = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }
        #endregion Properties

        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Task.ScheduleUserData;
            if (other == null)
            {
                return false;
            }
            bool value;
            // Equality needs both fields to match. If UseAutorandomization differs, ScheduleTypeEx
            // is never read.
            if (this.UseAutorandomization == other.UseAutorandomization && this.ScheduleTypeEx == other.ScheduleTypeEx)
            {
                value = true;
            }
            else
            {
                value = false;
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return value;
        }
        #endregion Methods
    }
}
