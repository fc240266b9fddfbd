/*
 * Adds two start flags and three numbers to AskObjectAction as five 4-byte fields from offset
 * 1224: the flags at 1224 and 1228, then PupwareCount, PupwareCategory and ProductType at 1232,
 * 1236 and 1240. The last field ends at 1244, leaving 4 bytes before the declared Size of 1248.
 * Getters pass indices 0 to 4, in both declaration and offset order.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System.Runtime.InteropServices;
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10103552, Size = 1248)]
    public class PupwareFoundAskAction : AskObjectAction
    {
        public virtual bool FirstStart {
            // U1 makes the bool cross as a single byte, though the field has a 4-byte width; both
            // flags here work the same way.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1224uL, 4uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1224uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Independent of FirstStart; each flag has its own field, so both can be true at once.
        /// </summary>
        public virtual bool ManualStart {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1228uL, 4uL, 1uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1228uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual uint PupwareCount {
            get
            {
                var returnValue = Module1.vms(Holder, 1232uL, 4uL, 2uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1232uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The category is a raw uint, and any value a caller sets is written unchecked.
        /// </summary>
        public virtual uint PupwareCategory {
            get
            {
                var returnValue = Module1.vms(Holder, 1236uL, 4uL, 3uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1236uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual uint ProductType {
            get
            {
                var returnValue = Module1.vms(Holder, 1240uL, 4uL, 4uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1240uL, 4uL);
                GC.KeepAlive(this);
            }
        }
    }
}
