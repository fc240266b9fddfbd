/*
 * Describes one device as a 64-byte native record, used as an item of
 * HomeDeviceProtectionDevicesFoundAskAction.Devices. Two 16-byte strings sit at offsets 16 and 32,
 * two 4-byte numbers at 48 and 52, and a 1-byte flag at 56. The flag ends at 57, so bytes 57 to 63
 * are unmapped before the declared Size of 64. Every accessor goes through Holder and keeps the
 * wrapper alive until the call returns.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System.Runtime.InteropServices;
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10107904, Size = 64)]
    public class HomeDeviceProtectionDeviceInformation : PragueStruct
    {
        internal HomeDeviceProtectionDeviceInformation(IStructHolder holder) : base(holder)
        {
        }

        protected HomeDeviceProtectionDeviceInformation(uint id) : base(id)
        {
        }

        /// <summary>
        /// Passes 10107904, the same number as the attribute's Id.
        /// </summary>
        public HomeDeviceProtectionDeviceInformation() : base(10107904)
        {
        }

        public virtual string Name {
            get
            {
                var returnValue = Module1.vmo(Holder, 16uL, 16uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 16uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual string Vendor {
            get
            {
                var returnValue = Module1.vmo(Holder, 32uL, 16uL, 1uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 32uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        /// <summary>Gets or sets the value of the <see cref="DeviceType"/> field.</summary>
        public virtual uint DeviceType {
            // The value is a raw uint read from offset 48; no enum or range check is applied here,
            // so any 32-bit value passes through.
            get
            {
                var returnValue = Module1.vms(Holder, 48uL, 4uL, 2uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 48uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        /// <summary>Gets or sets the value of the <see cref="OsFamily"/> field.</summary>
        public virtual uint OsFamily {
            get
            {
                var returnValue = Module1.vms(Holder, 52uL, 4uL, 3uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 52uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsProtected {
            // Unlike the 4-byte flags in the AskObjectAction subclasses, this flag has a 1-byte
            // width, which matches the single byte that U1 marshals.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 56uL, 1uL, 4uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 56uL, 1uL);
                GC.KeepAlive(this);
            }
        }
    }
}
