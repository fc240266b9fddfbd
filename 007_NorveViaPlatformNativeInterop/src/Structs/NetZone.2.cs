/*
 * Wraps a 400-byte native network zone record held by an IStructHolder and maps each property to a
 * fixed offset and width. Strings use 16-byte slots, 32-bit values use 4 bytes and 64-bit values
 * use 8 bytes. An embedded IpMask takes 88 bytes at 256. IPNets exposes a list as a read-only
 * IExtendedList<IpMask>, while IP returns an IpMask whose setter assigns into it with op_Assign.
 * Every accessor calls GC.KeepAlive(this) after the Module1 call, so the wrapper stays alive while
 * Holder is in use.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x05D10100U, Size=400)]
    public class NetZone : PragueStruct
    {
        /// <summary>
        /// Binds the wrapper to a holder that the caller supplies. Because it is internal, only
        /// this assembly can call it.
        /// </summary>
        internal NetZone(IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Lets a derived type supply its own id to PragueStruct.
        /// </summary>
        protected NetZone(uint id) : base(id)
        {
        }
        /// <summary>
        /// 0x05D10100U matches the Id in the NativeStructInfo attribute of this class.
        /// </summary>
        public NetZone() : base(0x05D10100U)
        {
        }
        /// <summary>
        /// String slots take 16 bytes each: FriendlyName at 16 and ConnectionName at 32. Two 32-bit
        /// fields follow at 48 and 52, before AdapterName at 56.
        /// </summary>
        public virtual String FriendlyName
        {
            get
            {
                // The trailing argument counts properties in declaration order, from 0 here up to
                // 33 for StatisticsSent. Setters pass only the value, Holder, the offset and the
                // width.
                var oret = Module1.vmo(Holder, 16, 16, 0);
                // Without GC.KeepAlive here, the wrapper could become collectable before the
                // Module1 call that reads through its Holder has finished.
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
        public virtual String ConnectionName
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
        /// <summary>
        /// ID at 48 comes right after ConnectionName's 16 bytes (32 + 16 = 48).
        /// </summary>
        public virtual UInt32 ID
        {
            get
            {
                var oret = Module1.vms(Holder, 48, 4, 2);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 48, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// AdapterID at 52 is a plain 32-bit slot. This class does not resolve it to any other
        /// object.
        /// </summary>
        public virtual UInt32 AdapterID
        {
            get
            {
                var oret = Module1.vms(Holder, 52, 4, 3);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 52, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual String AdapterName
        {
            get
            {
                var oret = Module1.vmo(Holder, 56, 16, 4);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 56, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// DnsSuffix at 72 follows AdapterName (56 + 16 = 72), and it ends the string run at 88,
        /// where Flags begins.
        /// </summary>
        public virtual String DnsSuffix
        {
            get
            {
                var oret = Module1.vmo(Holder, 72, 16, 5);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 72, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Flags, IfType, TypeOfInterface, WiFiType, WiFiSecurity, WiFiSecLevel and WiFiAuthMode
        /// are seven 4-byte slots from 88 to 116 (88 + 7 × 4 = 116).
        /// </summary>
        public virtual UInt32 Flags
        {
            get
            {
                var oret = Module1.vms(Holder, 88, 4, 6);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 88, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 IfType
        {
            get
            {
                var oret = Module1.vms(Holder, 92, 4, 7);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 92, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 TypeOfInterface
        {
            get
            {
                var oret = Module1.vms(Holder, 96, 4, 8);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 96, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 WiFiType
        {
            get
            {
                var oret = Module1.vms(Holder, 100, 4, 9);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 100, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 WiFiSecurity
        {
            get
            {
                var oret = Module1.vms(Holder, 104, 4, 10);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 104, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 WiFiSecLevel
        {
            get
            {
                var oret = Module1.vms(Holder, 108, 4, 11);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 108, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 WiFiAuthMode
        {
            get
            {
                var oret = Module1.vms(Holder, 112, 4, 12);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 112, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// WiFiProfileName starts at 120, which leaves bytes 116 to 119 unmapped after
        /// WiFiAuthMode. Its 16 bytes run to 136, where BSSID sits.
        /// </summary>
        public virtual String WiFiProfileName
        {
            get
            {
                var oret = Module1.vmo(Holder, 120, 16, 13);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 120, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// RASPeer at 144 follows BSSID's 8 bytes (136 + 8 = 144), even though BSSID is declared
        /// much later in the class.
        /// </summary>
        public virtual String RASPeer
        {
            get
            {
                var oret = Module1.vmo(Holder, 144, 16, 14);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 144, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Four 64-bit values follow from 160: TimeCreated, TimeConnected, TimeCounter and
        /// TimeCounterAll, at 160, 168, 176 and 184.
        /// </summary>
        public virtual UInt64 TimeCreated
        {
            get
            {
                var oret = Module1.vmm(Holder, 160, 8, 15);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 160, 8);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt64 TimeConnected
        {
            get
            {
                var oret = Module1.vmm(Holder, 168, 8, 16);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 168, 8);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// TimeCounter and TimeCounterAll are separate 8-byte slots, and this class keeps no
        /// relation between them.
        /// </summary>
        public virtual UInt64 TimeCounter
        {
            get
            {
                var oret = Module1.vmm(Holder, 176, 8, 17);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 176, 8);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt64 TimeCounterAll
        {
            get
            {
                var oret = Module1.vmm(Holder, 184, 8, 18);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 184, 8);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// ConnectedProgram, DefPrinter and WallPaper take 16-byte string slots at 192, 208 and
        /// 224. The last ends at 240, where IPNets begins.
        /// </summary>
        public virtual String ConnectedProgram
        {
            get
            {
                var oret = Module1.vmo(Holder, 192, 16, 19);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 192, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual String DefPrinter
        {
            get
            {
                var oret = Module1.vmo(Holder, 208, 16, 20);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 208, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual String WallPaper
        {
            get
            {
                var oret = Module1.vmo(Holder, 224, 16, 21);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 224, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This property has no setter, so the 16-byte slot at 240 cannot be reassigned through
        /// this class. Any use goes through the IExtendedList object that the getter returns.
        /// </summary>
        public virtual IExtendedList<IpMask> IPNets
        {
            get
            {
                // Module1.vku produces the list object for this slot, and 22 is this property's
                // running index.
                var oret = Module1.vku(Holder, 240, 16, 22);
                GC.KeepAlive(this);
                return oret;
            }
        }
        /// <summary>
        /// The IpMask occupies 88 bytes starting at 256, so it ends at 344, where GwIPv4 starts.
        /// </summary>
        public virtual IpMask IP
        {
            get
            {
                var oret = Module1.vkt(Holder, 256, 88, 23);
                GC.KeepAlive(this);
                return oret;
            }
            // The setter does not write a slot directly. It fetches the IpMask through the getter
            // and calls op_Assign on it with value, so the incoming mask is applied to the object
            // bound at offset 256 rather than replacing it.
            set
            {
                this.IP.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// GwIPv4 at 344 and DhcpIPv4 at 360 are 32-bit, while GwMac at 352 and DhcpMac at 368 are
        /// 64-bit. Each 64-bit slot sits on an 8-byte boundary, which leaves bytes 348 to 351 and
        /// 364 to 367 unmapped.
        /// </summary>
        public virtual UInt32 GwIPv4
        {
            get
            {
                var oret = Module1.vms(Holder, 344, 4, 24);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 344, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt64 GwMac
        {
            get
            {
                var oret = Module1.vmm(Holder, 352, 8, 25);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 352, 8);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 DhcpIPv4
        {
            get
            {
                var oret = Module1.vms(Holder, 360, 4, 26);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 360, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt64 DhcpMac
        {
            get
            {
                var oret = Module1.vmm(Holder, 368, 8, 27);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 368, 8);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Settings, Severity, State, Connectivity and StatisticsSent run as 4-byte slots from 376
        /// to 396 (376 + 5 × 4 = 396).
        /// </summary>
        public virtual UInt32 Settings
        {
            get
            {
                var oret = Module1.vms(Holder, 376, 4, 28);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 376, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 Severity
        {
            get
            {
                var oret = Module1.vms(Holder, 380, 4, 29);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 380, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// State at 384 lies between Severity and Connectivity. This class returns it as a raw
        /// UInt32 without decoding it.
        /// </summary>
        public virtual UInt32 State
        {
            get
            {
                var oret = Module1.vms(Holder, 384, 4, 30);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 384, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// BSSID is declared here, but its slot is at 136, between WiFiProfileName and RASPeer. Its
        /// index of 31 comes from declaration order, not from its offset.
        /// </summary>
        public virtual UInt64 BSSID
        {
            get
            {
                var oret = Module1.vmm(Holder, 136, 8, 31);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 136, 8);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 Connectivity
        {
            get
            {
                var oret = Module1.vms(Holder, 388, 4, 32);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 388, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// StatisticsSent ends at 396, so the declared Size of 400 leaves bytes 396 to 399 unmapped
        /// by this class.
        /// </summary>
        public virtual UInt32 StatisticsSent
        {
            get
            {
                var oret = Module1.vms(Holder, 392, 4, 33);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 392, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
