/*
 * Reads a native struct as a scheduled item. Two 32-bit ids at offsets 0 and 4 can also be
 * written. A name string sits at offset 8, and a next-run time at offset 40 is converted to
 * System.DateTime by Module1.gfs. Every getter dereferences the holder's current pointer, and
 * Equals compares all four values freshly read from both instances.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    using System;
    using System.Runtime.InteropServices;

    using NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo (Id = 0x0A2671DAu)]
    public partial class ScheduleInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal ScheduleInfo (IStructHolder holder) : base (holder, 0x0A2671DAu)
        {
        }

        internal unsafe ScheduleInfo (IStructHolder owner, void* pointer) : base (owner, pointer, 0x0A2671DAu)
        {
        }

        protected unsafe ScheduleInfo (IStructHolder owner, void* pointer, uint id) : base (owner, pointer, id)
        {
        }

        protected ScheduleInfo (IStructHolder holder, uint id) : base (holder, id)
        {
        }

        internal unsafe global::product_platform.bl.ScheduleInfo* v ()
        {
            return (global::product_platform.bl.ScheduleInfo*)m_holder.GetValue ();
        }

        public unsafe uint Id {
            get {
                // The value is read as int and returned as uint, so in an unchecked context the
                // full 32-bit range comes back without a sign.
                int value = *(int*)m_holder.GetValue ();
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)(value);
            }
            // The uint is written back as the same 32 bits at the start of the struct.
            set {
                *(int*)m_holder.GetValue () = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe uint ClassId {
            get {
                int value = *(int*)((byte*)m_holder.GetValue () + 4L);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)(value);
            }
            set {
                *(int*)((byte*)m_holder.GetValue () + 4L) = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe string Name {
            get {
                // The next field read is at offset 40, 32 bytes after this string begins. This is
                // the same spacing as the strings in KisLicenseInfo.
                string value = new string ((char*)Module1.jar ((global::eka.types.ce*)((byte*)m_holder.GetValue () + 8L)));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe global::System.DateTime NextRunTimeUTC {
            get {
                global::product_platform.bl.ScheduleInfo* ptr = (global::product_platform.bl.ScheduleInfo*)m_holder.GetValue ();
                // The datetime_t is copied out by value before Module1.gfs converts it, so the
                // conversion works on a snapshot of the native field.
                datetime_t nextRunTime = *(datetime_t*)((byte*)ptr + 40L);
                var result = Module1.gfs (nextRunTime);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public override bool Equals (object obj)
        {
            if (obj == null) {
                return false;
            }
            var other = obj as ScheduleInfo;
            if (other == null) {
                return false;
            }
            // DateTime == compares ticks and ignores Kind, so two times with equal ticks but
            // different Kind values still count as equal.
            bool result = (this.Id == (uint)(other.Id) && this.ClassId == (uint)(other.ClassId) && (this.Name == (string)(other.Name)) && 
                    (this.NextRunTimeUTC == (global::System.DateTime)(other.NextRunTimeUTC)));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
