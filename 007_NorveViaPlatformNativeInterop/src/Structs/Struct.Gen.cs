/*
 * Wraps fixed-layout native structures as managed classes. Each class carries a NativeStructInfo
 * attribute with an Id and a byte Size. Each property reads or writes one slot of the structure
 * behind the inherited Holder by calling a Module1 helper with Holder, a byte offset and a byte
 * width. Getters also pass a slot index that starts at 0 in each class and runs in offset order;
 * setters pass the new value first and no index. The helper is picked by the property's type, so
 * every uint slot goes through vms and vmr and every string through vmo and vmn, and every
 * accessor calls GC.KeepAlive(this) after the native call.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Structs
{

    /// <summary>
    /// A 144-byte settings layout whose own slots begin at offset 64. The slots run 64, 68, 72, 76
    /// and 80, then 88 after four skipped bytes, then 104, then 112 after another four. The last
    /// list sits at 128 with width 16, and 128 + 16 = 144 is the Size in the attribute. Adding or
    /// moving a property means keeping the offsets, widths, getter index sequence and Size in step.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x7CFF3122, Size = 144)]
    public class BehaviourDetectionTaskSettings : global::NorveVia.Platform.NativeInterop.Structs.TaskSettings
    {
        /// <summary>
        /// A boolean slot at offset 64 that is four bytes wide, even though the accessors are
        /// marshaled as one-byte U1 booleans. Reads go through vmq with index 0 and writes go
        /// through vmp, the pair used for every bool slot in this file.
        /// </summary>
        public virtual bool localProtection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool _ret_ = Module1.vmq(Holder, 64, 4, 0);
                // GC.KeepAlive keeps this wrapper reachable until the native read has returned.
                // Without it, the collector may treat the object as unreachable once Holder has
                // been loaded, while the call is still using it.
                GC.KeepAlive(this);
                return _ret_;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The setter passes the value first, then Holder, offset and width, with no slot
                // index. Its offset and width must match the getter's, here 64 and 4, or a write
                // lands in a different slot than the read.
                Module1.vmp(value, Holder, 64, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint action
        {
            get
            {
                // uint slots read through vms and write through vmr. Index 1 marks the second slot
                // in offset order, which starts right after localProtection at 64 + 4 = 68.
                uint _ret_ = Module1.vms(Holder, 68, 4, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 68, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool sfEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool _ret_ = Module1.vmq(Holder, 72, 4, 2);
                GC.KeepAlive(this);
                return _ret_;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 72, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint sfAction
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 76, 4, 3);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 76, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This is the last four-byte slot before a gap. It spans 80 to 84 and the next slot starts
        /// at 88, so no property of this class touches bytes 84 to 87.
        /// </summary>
        public virtual uint sfBlockSessionTimeout
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 80, 4, 4);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 80, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A 16-byte string-list slot at offset 88 with only a getter. vmb returns the list object
        /// and this class never replaces the slot, so any change has to go through the returned
        /// IExtendedList. The same helper serves Strings in AdditionalKeyInfo.
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<string> sfExclusionsList
        {
            get
            {
                global::NorveVia.Platform.NativeInterop.IExtendedList<string> _ret_ = Module1.vmb(Holder, 88, 16, 5);
                GC.KeepAlive(this);
                return _ret_;
            }
        }

        public virtual uint sfProtectionScopeMode
        {
            get
            {
                // Offset 104 follows the list at 88 + 16. This slot ends at 108 and the next list
                // starts at 112, which leaves four bytes that no property covers.
                uint _ret_ = Module1.vms(Holder, 104, 4, 6);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 104, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// FolderRule lists use vhx, here at offset 112 with index 7. sfExcludeObjectsList below
        /// uses the same helper at 128 with index 8, so the two lists differ only in offset and
        /// index.
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.FolderRule> sfProtectionScopeFoldersList
        {
            get
            {
                global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.FolderRule> _ret_ = Module1.vhx(Holder, 112, 16, 7);
                GC.KeepAlive(this);
                return _ret_;
            }
        }

        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.FolderRule> sfExcludeObjectsList
        {
            get
            {
                global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.FolderRule> _ret_ = Module1.vhx(Holder, 128, 16, 8);
                GC.KeepAlive(this);
                return _ret_;
            }
        }
    }

    /// <summary>
    /// A 56-byte statistics layout whose own slots start at 32, as in
    /// JunkFilesDiscoveryTaskStatistics, the other TaskStatistics subclass here. The slots tile as
    /// 32, 36, 40 (eight bytes), 48 and 52, and 52 + 4 = 56 equals Size.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x7E4B5322, Size = 56)]
    public class TrafficCaptureStatistics : global::NorveVia.Platform.NativeInterop.Structs.TaskStatistics
    {
        public virtual uint attempt
        {
            get
            {
                // Getter indexes restart at 0 in each class, so this slot takes index 0 even
                // though it does not start at the first byte of the structure.
                uint _ret_ = Module1.vms(Holder, 32, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint maxAttempts
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 36, 4, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 36, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// An eight-byte unsigned counter at offset 40, handled by vmm and vml, the same pair
        /// ActivationSlotsInfo uses for its ulong slot. The getter index is 2 because two uint
        /// slots come before it.
        /// </summary>
        public virtual ulong packetsCaptured
        {
            get
            {
                ulong _ret_ = Module1.vmm(Holder, 40, 8, 2);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vml(value, Holder, 40, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual uint elapsedTime
        {
            get
            {
                // elapsedTime starts at 48, right after the eight-byte packetsCaptured at 40. The
                // offsets are fixed literals, so resizing packetsCaptured means editing 48 and 52
                // by hand.
                uint _ret_ = Module1.vms(Holder, 48, 4, 3);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 48, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint timeLimit
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 52, 4, 4);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 52, 4);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A standalone 56-byte layout that derives directly from PragueStruct, so unlike the task
    /// classes above it declares its own constructors. Severity sits at 16, the uint list at 24 and
    /// the string at 40. 40 + 16 = 56 equals Size, and bytes 20 to 23 stay unused. UsersAlertInfo
    /// below holds elements of this type.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0xFC49CC76, Size = 56)]
    public class PrWeakSettingsFoundPerUserAlertInfo : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Wraps an existing holder, so the properties read and write storage that already exists.
        /// Because the constructor is internal, only code in this assembly can wrap a holder this
        /// way.
        /// </summary>
        internal PrWeakSettingsFoundPerUserAlertInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        /// <summary>
        /// Passes a caller-chosen Id to the base, so a subclass can reuse this layout under its own
        /// Id.
        /// </summary>
        protected PrWeakSettingsFoundPerUserAlertInfo(uint id) : base(id)
        {
        }

        /// <summary>
        /// Passes the same Id that the NativeStructInfo attribute carries; this holds for every
        /// PragueStruct-derived class in this file. Keep the two equal when changing either one.
        /// </summary>
        public PrWeakSettingsFoundPerUserAlertInfo() : base((uint)0xFC49CC76)
        {
        }

        public virtual uint Severity
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<uint> RulesIds
        {
            get
            {
                // uint lists go through vmh. The slot is 16 bytes wide, like every list and string
                // slot here, and index 1 follows Severity at index 0.
                global::NorveVia.Platform.NativeInterop.IExtendedList<uint> _ret_ = Module1.vmh(Holder, 24, 16, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
        }

        public virtual string UserId
        {
            get
            {
                // Strings read through vmo and write through vmn at a 16-byte slot. This one spans
                // 40 to 56, which is the end of the structure.
                string _ret_ = Module1.vmo(Holder, 40, 16, 2);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 40, 16);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A 104-byte TaskHeader subclass whose own slots start at 80. The list is declared last but
    /// sits lowest, at 80 to 96, so it takes getter index 0. DecidedUserIndex and ResultAction,
    /// declared first, take indexes 1 and 2, because the index follows offset rather than
    /// declaration order.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x83E8D2FD, Size = 104)]
    public class PrWeakSettingsFoundRequestAskAction : global::NorveVia.Platform.NativeInterop.Structs.TaskHeader
    {
        public virtual uint DecidedUserIndex
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 96, 4, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 96, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint ResultAction
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 100, 4, 2);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 100, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.PrWeakSettingsFoundPerUserAlertInfo> UsersAlertInfo
        {
            get
            {
                // vhw returns a list whose elements are PrWeakSettingsFoundPerUserAlertInfo
                // wrappers over the 56-byte layout above. It is the only use of vhw in this file.
                global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.PrWeakSettingsFoundPerUserAlertInfo> _ret_ = Module1.vhw(Holder, 80, 16, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
        }
    }

    /// <summary>
    /// A 40-byte statistics layout with two uint slots, 32 to 36 and 36 to 40, which together fill
    /// the bytes from offset 32 up to Size.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x8592D67B, Size = 40)]
    public class JunkFilesDiscoveryTaskStatistics : global::NorveVia.Platform.NativeInterop.Structs.TaskStatistics
    {
        public virtual uint total
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 32, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint current
        {
            get
            {
                // current occupies bytes 36 to 40, so no bytes of the 40-byte layout remain after
                // it.
                uint _ret_ = Module1.vms(Holder, 36, 4, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 36, 4);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A 144-byte TaskHeader subclass with slots from 80: two uints at 80 and 84, three 16-byte
    /// strings at 88, 104 and 120, and a four-byte bool at 136. 136 + 4 = 140, so no property
    /// covers the last four bytes before Size.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x8DBE398E, Size = 144)]
    public class AskRemovableEncryption : global::NorveVia.Platform.NativeInterop.Structs.TaskHeader
    {
        public virtual uint RE_Response
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 80, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 80, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint RE_EncryptionMode
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 84, 4, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 84, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual string RE_DeviceInstanceId
        {
            get
            {
                // The first of three strings. Each takes 16 bytes, which gives offsets 88, 104 and
                // 120 with indexes 2, 3 and 4.
                string _ret_ = Module1.vmo(Holder, 88, 16, 2);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 88, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string RE_DeviceFriendlyName
        {
            get
            {
                string _ret_ = Module1.vmo(Holder, 104, 16, 3);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 104, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string RE_UserName
        {
            get
            {
                string _ret_ = Module1.vmo(Holder, 120, 16, 4);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 120, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual bool RE_NotifyOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Index 5 is the sixth and last slot. The bool is read through vmq like
                // localProtection, with the same four-byte width.
                bool _ret_ = Module1.vmq(Holder, 136, 4, 5);
                GC.KeepAlive(this);
                return _ret_;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 136, 4);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A 32-byte layout of three uint slots at 16, 20 and 24; the last ends at 28, short of Size
    /// 32. LicenseID embeds this whole layout in its 32-byte KeySerNum slot, so a change to Size
    /// here has to be matched there.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x947D0000, Size = 32)]
    public class KeySerialNumber : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal KeySerialNumber(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        protected KeySerialNumber(uint id) : base(id)
        {
        }

        public KeySerialNumber() : base((uint)0x947D0000)
        {
        }

        public virtual uint MemberID
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint AppID
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 20, 4, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 20, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint KeySerNum
        {
            get
            {
                // The last slot, at 24 to 28. LicenseID also has a property named KeySerNum, which
                // returns this whole structure rather than this uint.
                uint _ret_ = Module1.vms(Holder, 24, 4, 2);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 24, 4);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A two-slot key/value layout with Key at 16 to 20 and Value at 20 to 24, filling the 24-byte
    /// Size. ComponentsLevel below has the same offsets, widths and indexes and differs only in Id.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x947D0100, Size = 24)]
    public class LicensedObject : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal LicensedObject(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        protected LicensedObject(uint id) : base(id)
        {
        }

        public LicensedObject() : base((uint)0x947D0100)
        {
        }

        public virtual uint Key
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Value
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 20, 4, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 20, 4);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Has the same shape as LicensedObject, 24 bytes with uint slots at 16 and 20. Its Id differs
    /// in both the attribute and the parameterless constructor.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x947D0200, Size = 24)]
    public class ComponentsLevel : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal ComponentsLevel(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        protected ComponentsLevel(uint id) : base(id)
        {
        }

        public ComponentsLevel() : base((uint)0x947D0200)
        {
        }

        public virtual uint Key
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Value
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 20, 4, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 20, 4);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A 40-byte layout: ExpDateType at 16 to 20, an eight-byte date at 20 to 28, then uints at 28
    /// and 32. 32 + 4 = 36, so the last four bytes fall outside any property.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x947D0C00, Size = 40)]
    public class SubscriptionInfo : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal SubscriptionInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        protected SubscriptionInfo(uint id) : base(id)
        {
        }

        public SubscriptionInfo() : base((uint)0x947D0C00)
        {
        }

        public virtual uint ExpDateType
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual global::System.DateTime ExpDate
        {
            get
            {
                // DateTime slots use vkb to read and vka to write, with width 8. Here the date
                // starts at 20, straight after a four-byte slot with no skipped bytes before it,
                // as in LicenseSpecialModePeriod.
                global::System.DateTime _ret_ = Module1.vkb(Holder, 20, 8, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vka(value, Holder, 20, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual uint ToleranceDays
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 28, 4, 2);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 28, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint SubscriptionState
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 32, 4, 3);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A 160-byte layout of nine 16-byte string slots laid end to end. The string counted n from 0
    /// sits at 16 + 16·n with index n, so Site, at n = 8, is at 16 + 128 = 144 and ends at 160, the
    /// Size.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x947D0E00, Size = 160)]
    public class CustomerInfoStruct : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal CustomerInfoStruct(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        protected CustomerInfoStruct(uint id) : base(id)
        {
        }

        public CustomerInfoStruct() : base((uint)0x947D0E00)
        {
        }

        public virtual string Company
        {
            get
            {
                // Company opens the run of strings at 16 with index 0. The setters for these
                // strings pass the same offset and width 16 to vmn.
                string _ret_ = Module1.vmo(Holder, 16, 16, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string Country
        {
            get
            {
                string _ret_ = Module1.vmo(Holder, 32, 16, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 32, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string Name
        {
            get
            {
                string _ret_ = Module1.vmo(Holder, 48, 16, 2);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 48, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string City
        {
            get
            {
                string _ret_ = Module1.vmo(Holder, 64, 16, 3);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 64, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string Address
        {
            get
            {
                string _ret_ = Module1.vmo(Holder, 80, 16, 4);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 80, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string Phone
        {
            get
            {
                string _ret_ = Module1.vmo(Holder, 96, 16, 5);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 96, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string Fax
        {
            get
            {
                string _ret_ = Module1.vmo(Holder, 112, 16, 6);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 112, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string EMail
        {
            get
            {
                string _ret_ = Module1.vmo(Holder, 128, 16, 7);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 128, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string Site
        {
            get
            {
                string _ret_ = Module1.vmo(Holder, 144, 16, 8);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 144, 16);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A 72-byte layout with a uint Scheme at 16 and three 16-byte lists at 24, 40 and 56. Each
    /// list type has its own helper: vmb for strings, vhv for long and vhu for DateTime. 56 + 16 =
    /// 72 equals Size, and bytes 20 to 23 stay unused.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x947D0F00, Size = 72)]
    public class AdditionalKeyInfo : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal AdditionalKeyInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        protected AdditionalKeyInfo(uint id) : base(id)
        {
        }

        public AdditionalKeyInfo() : base((uint)0x947D0F00)
        {
        }

        public virtual uint Scheme
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<string> Strings
        {
            get
            {
                global::NorveVia.Platform.NativeInterop.IExtendedList<string> _ret_ = Module1.vmb(Holder, 24, 16, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
        }

        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<long> Integers
        {
            get
            {
                global::NorveVia.Platform.NativeInterop.IExtendedList<long> _ret_ = Module1.vhv(Holder, 40, 16, 2);
                GC.KeepAlive(this);
                return _ret_;
            }
        }

        public virtual global::NorveVia.Platform.NativeInterop.IExtendedList<global::System.DateTime> Dates
        {
            get
            {
                // DateTime lists use vhu, which is separate from the vkb and vka pair used by
                // single DateTime slots.
                global::NorveVia.Platform.NativeInterop.IExtendedList<global::System.DateTime> _ret_ = Module1.vhu(Holder, 56, 16, 3);
                GC.KeepAlive(this);
                return _ret_;
            }
        }
    }

    /// <summary>
    /// A 104-byte layout: Type at 16, then a nested KeySerialNumber at 24 whose width 32 equals
    /// that class's Size, then three strings at 56, 72 and 88 that end at 104. Bytes 20 to 23 are
    /// left unused.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x947D1100, Size = 104)]
    public class LicenseID : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal LicenseID(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        protected LicenseID(uint id) : base(id)
        {
        }

        public LicenseID() : base((uint)0x947D1100)
        {
        }

        public virtual uint Type
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual global::NorveVia.Platform.NativeInterop.Structs.KeySerialNumber KeySerNum
        {
            get
            {
                // vht returns a KeySerialNumber wrapper over the 32 bytes at offset 24. It is the
                // only nested-struct slot in this file.
                global::NorveVia.Platform.NativeInterop.Structs.KeySerialNumber _ret_ = Module1.vht(Holder, 24, 32, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                // The setter does not replace a reference in the slot. It reads KeySerNum through
                // the getter above and passes value to op_Assign on that wrapper, so the write
                // goes through the nested object at offset 24.
                KeySerNum.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual string LicenseIDProperty
        {
            get
            {
                // The string after the nested slot begins at 24 + 32 = 56, where KeySerialNumber's
                // 32 bytes end.
                string _ret_ = Module1.vmo(Holder, 56, 16, 2);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 56, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string TicketID
        {
            get
            {
                string _ret_ = Module1.vmo(Holder, 72, 16, 3);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 72, 16);
                GC.KeepAlive(this);
            }
        }

        public virtual string SequenceId
        {
            get
            {
                string _ret_ = Module1.vmo(Holder, 88, 16, 4);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmn(value, Holder, 88, 16);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A 32-byte layout that pairs a uint mode at 16 with an eight-byte date at 20 to 28. No
    /// property covers bytes 28 to 31.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x947D1800, Size = 32)]
    public class LicenseSpecialModePeriod : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal LicenseSpecialModePeriod(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        protected LicenseSpecialModePeriod(uint id) : base(id)
        {
        }

        public LicenseSpecialModePeriod() : base((uint)0x947D1800)
        {
        }

        public virtual uint SpecialMode
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual global::System.DateTime Expiration
        {
            get
            {
                // The same eight-byte date slot at offset 20 as SubscriptionInfo.ExpDate, read
                // with index 1.
                global::System.DateTime _ret_ = Module1.vkb(Holder, 20, 8, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vka(value, Holder, 20, 8);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A single-slot 24-byte layout. The uint at 16 ends at 20, and no property covers the
    /// remaining four bytes up to Size.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x947D1900, Size = 24)]
    public class SaasInfo : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal SaasInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        protected SaasInfo(uint id) : base(id)
        {
        }

        public SaasInfo() : base((uint)0x947D1900)
        {
        }

        public virtual uint SaasTier
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A 24-byte layout of two uint slots at 16 and 20 that fill it exactly, with indexes 0 and 1.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x947D1A00, Size = 24)]
    public class BrinenoBindingInfo : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal BrinenoBindingInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        protected BrinenoBindingInfo(uint id) : base(id)
        {
        }

        public BrinenoBindingInfo() : base((uint)0x947D1A00)
        {
        }

        public virtual uint BrinenoBindingState
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint BrinenoUnboundReason
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 20, 4, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 20, 4);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A 32-byte layout: an eight-byte unsigned slot at 16, a uint at 24 and a signed int at 28. 28
    /// + 4 = 32 matches Size, so no bytes are left unused.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (uint)0x947D1B00, Size = 32)]
    public class ActivationSlotsInfo : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal ActivationSlotsInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder)
        {
        }

        protected ActivationSlotsInfo(uint id) : base(id)
        {
        }

        public ActivationSlotsInfo() : base((uint)0x947D1B00)
        {
        }

        public virtual ulong ActivationSlotNumberVersion
        {
            get
            {
                // Index 0 with width 8 at offset 16. vmm and vml are the same pair that
                // TrafficCaptureStatistics uses for packetsCaptured.
                ulong _ret_ = Module1.vmm(Holder, 16, 8, 0);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vml(value, Holder, 16, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual uint NumberOfOccupiedSlots
        {
            get
            {
                uint _ret_ = Module1.vms(Holder, 24, 4, 1);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vmr(value, Holder, 24, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual int MaximumPossibleNumberOfSlots
        {
            get
            {
                // The only int slot in the file, read through vhs and written through vhr rather
                // than the vms and vmr pair used for uint. Both accessors use offset 28 and width
                // 4.
                int _ret_ = Module1.vhs(Holder, 28, 4, 2);
                GC.KeepAlive(this);
                return _ret_;
            }
            set
            {
                Module1.vhr(value, Holder, 28, 4);
                GC.KeepAlive(this);
            }
        }
    }

}
