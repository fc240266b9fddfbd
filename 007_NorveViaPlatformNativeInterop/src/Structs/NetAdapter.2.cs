/*
 * Wraps a 152-byte native network adapter record held by an IStructHolder and maps each property
 * to a fixed slot in it. Strings take 16-byte slots at 16, 32, 48 and 64, and a 64-bit Mac follows
 * at 80. Then 32-bit fields and two 64-bit times run up to IfIndex, whose slot at 148 plus 4 bytes
 * ends exactly at the declared Size. Each accessor calls a Module1 helper chosen by the value type
 * and then GC.KeepAlive(this).
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x05D10200U, Size=152)]
    public class NetAdapter : PragueStruct
    {
        /// <summary>
        /// Binds the wrapper to a holder that the caller supplies. Because it is internal, only
        /// code in this assembly can call it.
        /// </summary>
        internal NetAdapter(IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Lets a derived type pass its own struct id to PragueStruct instead of 0x05D10200U.
        /// </summary>
        protected NetAdapter(uint id) : base(id)
        {
        }
        /// <summary>
        /// Passes 0x05D10200U, the same value as the Id in the NativeStructInfo attribute above.
        /// </summary>
        public NetAdapter() : base(0x05D10200U)
        {
        }
        /// <summary>
        /// The slot is at offset 16 with width 16. No property in this class maps offsets 0 to 15.
        /// </summary>
        public virtual String FriendlyName
        {
            get
            {
                // The last argument is a per-property index that follows declaration order, not
                // offset order: 0 here and 17 for IfIndex. Setters do not pass it.
                var oret = Module1.vmo(Holder, 16, 16, 0);
                // Keeps this wrapper reachable until the Module1 call has returned, so it cannot
                // be collected while that call still uses Holder.
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual String WinName
        {
            get
            {
                var oret = Module1.vmo(Holder, 32, 16, 1);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 32, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual String RasDeviceName
        {
            get
            {
                var oret = Module1.vmo(Holder, 48, 16, 2);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 48, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual String RasDeviceType
        {
            get
            {
                var oret = Module1.vmo(Holder, 64, 16, 3);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 64, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// A 64-bit slot at 80, directly after the four 16-byte string slots (64 + 16 = 80).
        /// </summary>
        public virtual UInt64 Mac
        {
            get
            {
                var oret = Module1.vmm(Holder, 80, 8, 4);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 80, 8);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// MacLen sits at 88, right after Mac's 8 bytes. It is stored separately, and nothing in
        /// this class keeps it consistent with Mac.
        /// </summary>
        public virtual UInt32 MacLen
        {
            get
            {
                var oret = Module1.vms(Holder, 88, 4, 5);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 88, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 ID
        {
            get
            {
                var oret = Module1.vms(Holder, 92, 4, 6);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 92, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 IfType
        {
            get
            {
                var oret = Module1.vms(Holder, 96, 4, 7);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 96, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 TypeOfInterface
        {
            get
            {
                var oret = Module1.vms(Holder, 100, 4, 8);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 100, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Flags at 104 ends at 108, and TimeCreated starts at 112, so no property maps bytes 108
        /// to 111.
        /// </summary>
        public virtual UInt32 Flags
        {
            get
            {
                var oret = Module1.vms(Holder, 104, 4, 9);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 104, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// TimeCreated and TimeConnected are 64-bit slots at 112 and 120. They fill the record up
        /// to 128, where Settings begins.
        /// </summary>
        public virtual UInt64 TimeCreated
        {
            get
            {
                var oret = Module1.vmm(Holder, 112, 8, 10);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 112, 8);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt64 TimeConnected
        {
            get
            {
                var oret = Module1.vmm(Holder, 120, 8, 11);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 120, 8);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 Settings
        {
            get
            {
                var oret = Module1.vms(Holder, 128, 4, 12);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 128, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// State is declared before UndefZoneID and Severity but lies after them in the record:
        /// UndefZoneID is at 132, Severity at 136, State at 140 and ZoneID at 144. The index
        /// argument follows declaration order, so State gets 13 even though its slot comes later.
        /// </summary>
        public virtual UInt32 State
        {
            get
            {
                var oret = Module1.vms(Holder, 140, 4, 13);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 140, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 ZoneID
        {
            get
            {
                var oret = Module1.vms(Holder, 144, 4, 14);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 144, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 UndefZoneID
        {
            get
            {
                var oret = Module1.vms(Holder, 132, 4, 15);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 132, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 Severity
        {
            get
            {
                var oret = Module1.vms(Holder, 136, 4, 16);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 136, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// IfIndex occupies bytes 148 to 151, the last four bytes of the 152-byte record.
        /// </summary>
        public virtual UInt32 IfIndex
        {
            get
            {
                var oret = Module1.vms(Holder, 148, 4, 17);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 148, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
