/*
 * Presents a 64-byte native record of two strings, a number and a time, each property reading or
 * writing a fixed slot of Holder through NativeInteropCore. ParentalControlExTaskStatistic returns
 * these records in its SNContacts list. Getters pass ordinals 0 to 3 in declaration order.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.ExceptionServices;
    using NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// Layout: Id 16+16, Proto 32+4, Alias 40+16, FirstSeen 56+8, ending at Size 64; bytes 36 to 40
    /// are read by no accessor.
    /// </summary>
    [NativeStructInfo(Id = 0xFAD6100, Size = 64)]
    public class PCtrlExSNContact : PragueStruct
    {
        internal PCtrlExSNContact(IStructHolder holder) : base(holder)
        {
        }

        protected PCtrlExSNContact(uint id) : base(id)
        {
        }

        public PCtrlExSNContact() : base(0xFAD6100)
        {
        }


        /// <summary>
        /// Although named Id, this is a string field kept in a 16-byte slot, separate from the
        /// numeric struct id that the constructors pass to the base.
        /// </summary>
        public virtual string Id
        {
            get
            {
                var ret = NativeInteropCore.GetStringProperty(Holder, 16UL, 16, 0);
                GC.KeepAlive(this);
                return ret;
            }
            
            set
            {
                NativeInteropCore.SetStringProperty(value, Holder, 16UL, 16);
                GC.KeepAlive(this);
            }
        }


        public virtual uint Proto
        {
            get
            {
                var ret = NativeInteropCore.GetUint32Property(Holder, 32UL, 4, 1);
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                NativeInteropCore.SetUint32Property(value, Holder, 32UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual string Alias
        {
            get
            {
                var ret = NativeInteropCore.GetStringProperty(Holder, 40UL, 16, 2);
                GC.KeepAlive(this);
                return ret;
            }
            
            set
            {
                NativeInteropCore.SetStringProperty(value, Holder, 40UL, 16);
                GC.KeepAlive(this);
            }
        }


        public virtual DateTime FirstSeen
        {
            get
            {
                var ret = NativeInteropCore.GetDateTimeProperty(Holder, 56UL, 8, 3);
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                NativeInteropCore.SetDateTimeProperty(value, Holder, 56UL, 8);
                GC.KeepAlive(this);
            }
        }

    }
}
