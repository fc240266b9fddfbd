/*
 * Wraps native task-settings memory reached through an IStructHolder and exposes it as typed
 * properties on four classes, Schedule, RunAs, Header and Settings, each reading and writing fixed
 * byte offsets from the holder's pointer. Settings places a Header at offset 0, and Header places
 * a Schedule at 140 and a RunAs at 240; each nested getter builds a fresh wrapper that shares the
 * parent's holder and points into the parent's bytes. Scalar properties cast the pointer to the
 * field's width and read or write in place, while strings come back as newly allocated managed
 * strings and have no setters. Each accessor ends with GC.KeepAlive so the wrapper stays reachable
 * until the raw access is done. Equals on each class compares field by field, recursing through
 * the nested wrappers.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Base.TypeConversion;
using NorveVia.Platform.NativeInterop.Enums.Schedule;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Task
{
    /// <summary>
    /// Maps a block that Header reserves 100 bytes for (140 to 240). It holds enum and integer
    /// fields from offset 0 to 64 and three nested structures from 68 on.
    /// </summary>
    [NativeStructInfo(Id = 0xF5C40F29)]
    public class Schedule : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The holder-only and pointer constructors both pass the same id as the NativeStructInfo
        /// attribute, so the two must be kept equal if either changes.
        /// </summary>
        internal Schedule(IStructHolder holder) : base(holder, 0xF5C40F29)
        {
        }

        /// <summary>
        /// Header.Schedule uses this pointer overload to wrap a Schedule lying inside a parent's
        /// memory under the parent's holder.
        /// </summary>
        internal unsafe Schedule(IStructHolder owner, void* pointer) : base(owner, pointer, 0xF5C40F29)
        {
        }

        /// <summary>
        /// The protected overloads take the id as a parameter, so a derived class can supply its
        /// own id while reusing this layout.
        /// </summary>
        protected unsafe Schedule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Schedule(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's pointer typed as the native Schedule struct, for code that needs
        /// the whole struct rather than a single field.
        /// </summary>
        internal unsafe ksc_settings_compatibility.Task.Schedule * v() { return (ksc_settings_compatibility.Task.Schedule*)(this.m_holder.GetValue()); }

        public unsafe ScheduleMode Mode
        {
            get
            {
                // Reads the first 4 bytes as an int and casts it to ScheduleMode; the cast does no
                // range check, so a stored number with no named member comes back as that raw
                // value.
                var ret = (ScheduleMode)((int*)(this.m_holder.GetValue()))[0];
                // GC.KeepAlive keeps this wrapper reachable until after the pointer read, so its
                // lifetime cannot end while the raw address is still in use.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)(this.m_holder.GetValue()))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe ScheduleType Type
        {
            get
            {
                // Type sits at offset 4, right after Mode. Every offset in this class is counted
                // from the holder's pointer, so moving a field means changing both its getter and
                // its setter.
                var ret = (ScheduleType)((int*)((byte*)this.m_holder.GetValue() + 4))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 4))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe ScheduleEvery Every
        {
            get
            {
                var ret = (ScheduleEvery)((int*)((byte*)this.m_holder.GetValue() + 8))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 8))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe ushort Minutes
        {
            get
            {
                // Minutes and Hours are 2-byte fields at 12 and 14, sharing one 4-byte slot before
                // Days at 16.
                var ret = ((ushort*)((byte*)this.m_holder.GetValue() + 12))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((ushort*)((byte*)this.m_holder.GetValue() + 12))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe ushort Hours
        {
            get
            {
                var ret = ((ushort*)((byte*)this.m_holder.GetValue() + 14))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((ushort*)((byte*)this.m_holder.GetValue() + 14))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint Days
        {
            get
            {
                // Unsigned fields are read through int* and cast, which keeps the bit pattern.
                // Writing 4294967295 stores int -1, and reading it back gives 4294967295 again.
                var ret = (uint)((int*)((byte*)this.m_holder.GetValue() + 16))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 16))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint Weeks
        {
            get
            {
                var ret = (uint)((int*)((byte*)this.m_holder.GetValue() + 20))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 20))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint Months
        {
            get
            {
                var ret = (uint)((int*)((byte*)this.m_holder.GetValue() + 24))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 24))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe byte WeekDays
        {
            get
            {
                // WeekDays is the single byte at 28 and UseTime the byte at 29; bytes 30 and 31
                // lie unused before the 4-byte FirstRunTime at 32.
                var ret = ((byte*)((byte*)this.m_holder.GetValue() + 28))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((byte*)((byte*)this.m_holder.GetValue() + 28))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool UseTime
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true, so a stored 2 comes back true. The setter writes
                // through bool* and stores just that one byte.
                var ret = ((byte*)((byte*)this.m_holder.GetValue() + 29))[0] != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)((byte*)this.m_holder.GetValue() + 29))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe int FirstRunTime
        {
            get
            {
                // FirstRunTime and LastRunTime are signed ints at 32 and 36, returned with no
                // conversion.
                var ret = ((int*)((byte*)this.m_holder.GetValue() + 32))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 32))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe int LastRunTime
        {
            get
            {
                var ret = ((int*)((byte*)this.m_holder.GetValue() + 36))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 36))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool RaiseIfSkipped
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // RaiseIfSkipped is the byte at 40; bytes 41 to 43 sit between it and StartDelta
                // at 44.
                var ret = ((byte*)((byte*)this.m_holder.GetValue() + 40))[0] != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)((byte*)this.m_holder.GetValue() + 40))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint StartDelta
        {
            get
            {
                // StartDelta, PrepareStartDelta, WorkingTimeout and StartDelay fill consecutive
                // 4-byte slots at 44, 48, 52 and 56.
                var ret = (uint)((int*)((byte*)this.m_holder.GetValue() + 44))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 44))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint PrepareStartDelta
        {
            get
            {
                var ret = (uint)((int*)((byte*)this.m_holder.GetValue() + 48))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 48))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint WorkingTimeout
        {
            get
            {
                var ret = (uint)((int*)((byte*)this.m_holder.GetValue() + 52))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 52))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint StartDelay
        {
            get
            {
                var ret = (uint)((int*)((byte*)this.m_holder.GetValue() + 56))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 56))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool NeedInternet
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // NeedInternet is the byte at 60, followed by three unused bytes before
                // ExtScheduleFlags at 64.
                var ret = ((byte*)((byte*)this.m_holder.GetValue() + 60))[0] != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)((byte*)this.m_holder.GetValue() + 60))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint ExtScheduleFlags
        {
            get
            {
                var ret = (uint)((int*)((byte*)this.m_holder.GetValue() + 64))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 64))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe ScheduleDailyPause DailyPause
        {
            get
            {
                var ptr = (ksc_settings_compatibility.Task.Schedule*)(this.m_holder.GetValue());
                // DailyPause has no setter. The getter builds a new ScheduleDailyPause over the
                // same holder with a pointer 68 bytes in, so the field spans 68 to 84 and ends
                // where CancelFrom begins.
                var val = new ScheduleDailyPause(this.m_holder, (void*)((byte*)ptr + 68));
                GC.KeepAlive(this);
                return val;
            }
        }

        public unsafe CancelScheduleFrom CancelFrom
        {
            get
            {
                var ptr = (ksc_settings_compatibility.Task.Schedule*)(this.m_holder.GetValue());
                // CancelFrom spans 84 to 92. UserData starts at 92, which leaves at most 8 bytes
                // before the 100-byte mark Header uses for the next field.
                var val = new CancelScheduleFrom(this.m_holder, (void*)((byte*)ptr + 84));
                GC.KeepAlive(this);
                return val;
            }
        }

        public unsafe ScheduleUserData UserData
        {
            get
            {
                var ptr = (ksc_settings_compatibility.Task.Schedule*)(this.m_holder.GetValue());
                // Each read of DailyPause, CancelFrom or UserData returns a different wrapper
                // object, so compare them with Equals rather than by reference.
                var val = new ScheduleUserData(this.m_holder, (void*)((byte*)ptr + 92));
                GC.KeepAlive(this);
                return val;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument fails before the type test. The as cast also accepts any subclass of
            // Schedule.
            if (obj == null)
            {
                return false;
            }

            Schedule str = obj as Schedule;
            if (str == null)
            {
                return false;
            }

            // The && chain stops at the first field that differs, so once a mismatch is found the
            // later nested Equals calls, and the wrappers their getters allocate, are skipped. The
            // three nested structures compare through their own Equals.
            var ret = (
                this.Mode == str.Mode &&
                this.Type == str.Type &&
                this.Every == str.Every &&
                this.Minutes == str.Minutes &&
                this.Hours == str.Hours &&
                this.Days == str.Days &&
                this.Weeks == str.Weeks &&
                this.Months == str.Months &&
                this.WeekDays == str.WeekDays &&
                this.UseTime == str.UseTime &&
                this.FirstRunTime == str.FirstRunTime &&
                this.LastRunTime == str.LastRunTime &&
                this.RaiseIfSkipped == str.RaiseIfSkipped &&
                this.StartDelta == str.StartDelta &&
                this.PrepareStartDelta == str.PrepareStartDelta &&
                this.WorkingTimeout == str.WorkingTimeout &&
                this.StartDelay == str.StartDelay &&
                this.NeedInternet == str.NeedInternet &&
                this.ExtScheduleFlags == str.ExtScheduleFlags &&
                this.DailyPause.Equals(str.DailyPause) &&
                this.CancelFrom.Equals(str.CancelFrom) &&
                this.UserData.Equals(str.UserData)
            );
            // Both objects are kept reachable until every read through their pointers has
            // finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }

    /// <summary>
    /// Maps 68 bytes, from 240 up to Header's Origin at 308: an enable byte at 0, then two string
    /// fields at 4 and 36.
    /// </summary>
    [NativeStructInfo(Id = 0xA5876345)]
    public class RunAs : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Header.RunAs uses the pointer overload below with an address 240 bytes into the Header.
        /// </summary>
        internal RunAs(IStructHolder holder) : base(holder, 0xA5876345)
        {
        }

        internal unsafe RunAs(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA5876345)
        {
        }

        protected unsafe RunAs(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected RunAs(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.Task.RunAs * v() { return (ksc_settings_compatibility.Task.RunAs*)(this.m_holder.GetValue()); }

        public unsafe bool Enable
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Enable is the first byte, and any nonzero value reads as true.
                var ret = ((byte*)(this.m_holder.GetValue()))[0] != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)(this.m_holder.GetValue()))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string Account
        {
            get
            {
                // Account is read-only. The getter passes the field at offset 4 to Module1.vau and
                // copies the result into a new managed string on each call, so changes to the
                // returned string never reach native memory.
                var ret = new string(Module1.vau((eka.types.ei*)((byte*)this.m_holder.GetValue() + 4)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe string Password
        {
            get
            {
                // Password uses the same read path on the field at 36. Its 32-byte span matches
                // Account's, 36 minus 4.
                var ret = new string(Module1.vau((eka.types.ei*)((byte*)this.m_holder.GetValue() + 36)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            RunAs str = obj as RunAs;
            if (str == null)
            {
                return false;
            }

            // Strings compare with ==, which is an ordinal value comparison, so two different
            // string instances with equal text count as equal.
            var ret = (
                this.Enable == str.Enable &&
                this.Account == str.Account &&
                this.Password == str.Password
            );
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }

    /// <summary>
    /// Spans 312 bytes inside Settings. Three string fields sit at 0, 32 and 64 and are read
    /// through Module1.aavj, a fourth at 96 is read through Module1.vau, flags follow from 128 to
    /// 136, then the nested Schedule and RunAs, and finally Origin at 308.
    /// </summary>
    [NativeStructInfo(Id = 0xD2CA5A14)]
    public class Header : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Settings.Header wraps a Header through the pointer overload, with the Settings pointer
        /// itself as the address.
        /// </summary>
        internal Header(IStructHolder holder) : base(holder, 0xD2CA5A14)
        {
        }

        internal unsafe Header(IStructHolder owner, void* pointer) : base(owner, pointer, 0xD2CA5A14)
        {
        }

        protected unsafe Header(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Header(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.Task.Header * v() { return (ksc_settings_compatibility.Task.Header*)(this.m_holder.GetValue()); }

        public unsafe string Name
        {
            get
            {
                // Name, Type and UniqueId each read a 32-byte slot through Module1.aavj, while
                // DisplayName at 96 goes through Module1.vau like the RunAs strings. Each read
                // allocates a new string.
                var ret = new string(Module1.aavj((eka.types.fb*)(this.m_holder.GetValue())));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe string Type
        {
            get
            {
                var ret = new string(Module1.aavj((eka.types.fb*)((byte*)this.m_holder.GetValue() + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe string UniqueId
        {
            get
            {
                var ret = new string(Module1.aavj((eka.types.fb*)((byte*)this.m_holder.GetValue() + 64)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe string DisplayName
        {
            get
            {
                var ret = new string(Module1.vau((eka.types.ei*)((byte*)this.m_holder.GetValue() + 96)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe bool IsPersistent
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // IsPersistent at 128 and IsService at 136 are single bytes, with the 4-byte
                // AdmFlags between them at 132.
                var ret = ((byte*)((byte*)this.m_holder.GetValue() + 128))[0] != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)((byte*)this.m_holder.GetValue() + 128))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint AdmFlags
        {
            get
            {
                // AdmFlags round-trips through int like the Schedule fields. 0x80000000 is stored
                // as int.MinValue and reads back unchanged as 2147483648.
                var ret = (uint)((int*)((byte*)this.m_holder.GetValue() + 132))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 132))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsService
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                var ret = ((byte*)((byte*)this.m_holder.GetValue() + 136))[0] != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)((byte*)this.m_holder.GetValue() + 136))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe Schedule Schedule
        {
            get
            {
                var ptr = (ksc_settings_compatibility.Task.Header*)(this.m_holder.GetValue());
                // Schedule has no setter here. The getter builds a wrapper over the same holder
                // with a pointer 140 bytes into this Header.
                var val = new Schedule(this.m_holder, (void*)((byte*)ptr + 140));
                GC.KeepAlive(this);
                return val;
            }
        }

        public unsafe RunAs RunAs
        {
            get
            {
                var ptr = (ksc_settings_compatibility.Task.Header*)(this.m_holder.GetValue());
                // RunAs starts at 240, directly after the 100 bytes given to Schedule.
                var val = new RunAs(this.m_holder, (void*)((byte*)ptr + 240));
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                // The setter takes the source pointer from value's holder and hands it to
                // Module1.pmo together with the destination at offset 240. A null value throws
                // NullReferenceException on value.m_holder before any native call.
                void * ptr_180 = value.m_holder.GetValue();
                Module1.pmo((ksc_settings_compatibility.Task.RunAs*)((byte*)this.m_holder.GetValue() + 240), (ksc_settings_compatibility.Task.RunAs*)ptr_180);
                GC.KeepAlive(this);
                // value is kept alive as well as this, because both pointers are in use during the
                // Module1.pmo call.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe ProfileOrigin Origin
        {
            get
            {
                // Origin is the last Header field, at 308. It is read as an int and cast to
                // ProfileOrigin with no range check.
                var ret = (ProfileOrigin)((int*)((byte*)this.m_holder.GetValue() + 308))[0];
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((int*)((byte*)this.m_holder.GetValue() + 308))[0] = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            Header str = obj as Header;
            if (str == null)
            {
                return false;
            }

            // The scalar and string fields are checked first, then the nested Schedule and RunAs
            // through their own Equals, and Origin last.
            var ret = (
                this.Name == str.Name &&
                this.Type == str.Type &&
                this.UniqueId == str.UniqueId &&
                this.DisplayName == str.DisplayName &&
                this.IsPersistent == str.IsPersistent &&
                this.AdmFlags == str.AdmFlags &&
                this.IsService == str.IsService &&
                this.Schedule.Equals(str.Schedule) &&
                this.RunAs.Equals(str.RunAs) &&
                this.Origin == str.Origin
            );
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }

    /// <summary>
    /// Holds a Header at offset 0 and a second field at 312. That second field is reached only
    /// through Module1 calls, never through a typed property.
    /// </summary>
    [NativeStructInfo(Id = 0x4AB9BE17)]
    public class Settings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal Settings(IStructHolder holder) : base(holder, 0x4AB9BE17)
        {
        }

        internal unsafe Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x4AB9BE17)
        {
        }

        protected unsafe Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.Task.Settings * v() { return (ksc_settings_compatibility.Task.Settings*)(this.m_holder.GetValue()); }

        public unsafe Header Header
        {
            get
            {
                var ptr = (ksc_settings_compatibility.Task.Settings*)(this.m_holder.GetValue());
                // Header starts at offset 0, so the wrapper gets the Settings pointer with no
                // offset added.
                var val = new Header(this.m_holder, ptr);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                // Follows the same pattern as Header.RunAs: the source comes from value's holder
                // and the destination is this Header at offset 0, both passed to Module1.pmp. A
                // null value throws before the call.
                void * ptr_55 = value.m_holder.GetValue();
                Module1.pmp((ksc_settings_compatibility.Task.Header*)(this.m_holder.GetValue()), (ksc_settings_compatibility.Task.Header*)ptr_55);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool TryGetSettingsPropertyCopy(out EkaStruct value)
        {
            // When Module1.aaui returns false for the field at 312, value is set to null and the
            // method returns false, so callers must check the result before using value.
            if (!Module1.aaui((eka.ck*)((byte*)this.m_holder.GetValue() + 312)))
            {
                GC.KeepAlive(this);
                value = null;
                return false;
            }

            var ptr = (ksc_settings_compatibility.Task.Settings*)(this.m_holder.GetValue());
            // Otherwise value is whatever Module1.rtj returns for the same field, and the method
            // returns true.
            value = Module1.rtj((eka.ck*)((byte*)ptr + 312));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return true;
        }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            Settings str = obj as Settings;
            if (str == null)
            {
                return false;
            }

            // The Header comparison runs first. Only when it matches are the fields at 312 of both
            // objects passed to Module1.rtk.
            var ret = (
                this.Header.Equals(str.Header) &&
                Module1.rtk((eka.ck*)((byte*)this.m_holder.GetValue() + 312), (eka.ck*)((byte*)str.m_holder.GetValue() + 312))
            );
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return ret;
        }
    }

}
