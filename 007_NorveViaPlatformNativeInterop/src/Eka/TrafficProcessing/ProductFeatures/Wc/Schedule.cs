/*
 * Wraps a native schedule record that has a uint id at offset 0, a name string at +4 and a
 * schedule property at +36. The schedule property is built as a bh over its field reference with
 * the argument 21. The id can be set in place, while the name and the schedule property are only
 * read here. Equals compares the id, then the name, then the property's bytes in order.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Diag;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc
{
    [NativeStructInfo(Id = 0xf34acc5e)]
    public class Schedule : EkaStruct, IUnknownStruct
    {
        internal Schedule(IStructHolder owner) : base(owner, 0xf34acc5eu)
        {
        }

        internal unsafe Schedule(IStructHolder owner, void* pointer) : base(owner, pointer, 0xf34acc5eu)
        {
        }

        protected unsafe Schedule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Schedule(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe traffic_processing.product_features.wc.Schedule* v()
        {
            try
            {
                return (traffic_processing.product_features.wc.Schedule*)m_holder.GetValue();
            }
            finally { }
        }

        public unsafe uint Id
        {
            get
            {
                // The id is stored as a signed int, and the cast keeps the bit pattern, so
                // 0x80000000 comes back as 2147483648 rather than as a negative value.
                int result = *(int*)m_holder.GetValue();
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)m_holder.GetValue() = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string Name
        {
            get
            {
                // The name's 32-byte slot starts right after the 4-byte id, which is why
                // ScheduleProperty begins at 4 + 32 = 36.
                string result = new string(Module1.arzf((eka.types.bn*)((byte*)m_holder.GetValue() + 4)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bh ScheduleProperty
        {
            get
            {
                void* value = (byte*)m_holder.GetValue() + 36;
                // A new wrapper over the same field address and holder is created on every read,
                // and 21 is passed as given.
                bh result = new bh(new StructHolderFieldReference(m_holder, value), 21);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>
        /// Check that object is equal to this object.
        ///  If this function returns true than values in both objects is the same.
        /// </summary>
        /// <param name="obj">The object that have to be compared. </param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;

            if (obj == null)
            {
                result = false;
            }
            else
            {
                Schedule schedule = obj as Schedule;

                if (schedule == null)
                {
                    result = false;
                }
                else
                {
                    // ScheduleProperty is compared with a byte-wise SequenceEqual, so two
                    // schedules match only when every byte is equal and in the same order; Id and
                    // Name are checked first and short-circuit the rest.
                    if (Id == schedule.Id && Name == schedule.Name && Enumerable.SequenceEqual<byte>(this.ScheduleProperty, schedule.ScheduleProperty))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            // Keeps both objects alive until the native reads above are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
