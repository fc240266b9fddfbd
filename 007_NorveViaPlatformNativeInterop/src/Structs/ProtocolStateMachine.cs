/*
 * Wraps native ask-action and device-information records as managed classes whose properties read
 * and write fixed byte offsets in a native block reached through Holder. Scalar getters add an
 * offset to Holder.GetValue() and dereference it in unsafe code. Setters, and every string, vector
 * and nested-struct field, go through Protocol helpers that take the same offset and a slot width.
 * Offsets count from the start of the whole native struct, so fields declared in a derived class
 * sit above those of its base. Each NativeStructInfo Size reaches at or past the end of the
 * highest slot the class declares. Every accessor calls GC.KeepAlive after touching memory so the
 * wrapper stays reachable until the access has finished.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Fields added here occupy 1008 through 1043. DestPID takes eight bytes at 1016, and the flag
    /// slots at 1028, 1032, 1036 and 1040 each take four, so the last slot ends at 1044 and Size
    /// 1048 is the next multiple of eight.
    /// </summary>
    [NativeStructInfo(Id = 10098944u, Size = 1048u)]
    public class ThreatDisinfectionAskAction : AskObjectAction
    {
        public virtual uint DetectedAction
        {
            get
            {
                unsafe
                {
                    // GetValue() gives the base address of the native struct, and 1008 is added as
                    // a byte offset before the memory is reinterpreted as a uint. There is no
                    // bounds check, so the result is only meaningful while the offset matches the
                    // native layout.
                    var result = *(uint*)((nint)Holder.GetValue() + 1008);
                    // Holder and this are kept reachable until after the dereference, so the GC
                    // cannot collect either of them while the raw address is still in use.
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                // The write goes through Protocol.SetType with the same offset and a four-byte
                // width rather than through the pointer, so both the getter and the setter must
                // change together if the layout moves.
                Protocol.SetType(value, Holder, 1008u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual bool BlockEvent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    // Only the byte at 1012 is read, and any nonzero value counts as true; the
                    // MarshalAs U1 attributes likewise describe the bool as one byte.
                    var result = *(byte*)((nint)Holder.GetValue() + 1012) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The width is sizeof(uint), so the write covers 1012 through 1015, which ends
                // exactly where DestPID begins at 1016.
                Protocol.SetType(value, Holder, 1012u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual ulong DestPID
        {
            get
            {
                unsafe
                {
                    // An eight-byte read at 1016 that ends at 1024, where RequestProcessingMode
                    // starts.
                    var result = *(ulong*)((nint)Holder.GetValue() + 1016);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1016u, sizeof(ulong));
                GC.KeepAlive(this);
            }
        }

        public virtual uint RequestProcessingMode
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 1024);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1024u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual bool CancelActiveDisinfection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    // Same single-byte read as BlockEvent, here at 1028; the four-byte write below
                    // makes the slot run to 1031, right before HipsOnRescan at 1032.
                    var result = *(byte*)((nint)Holder.GetValue() + 1028) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Protocol.SetType(value, Holder, 1028u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual bool HipsOnRescan
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var result = *(byte*)((nint)Holder.GetValue() + 1032) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Protocol.SetType(value, Holder, 1032u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsDetectByKsn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var result = *(byte*)((nint)Holder.GetValue() + 1036) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Protocol.SetType(value, Holder, 1036u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsProcessingFromProblemList
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    // The last flag of the class: its four-byte slot, 1040 through 1043, is the
                    // highest one declared here.
                    var result = *(byte*)((nint)Holder.GetValue() + 1040) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Protocol.SetType(value, Holder, 1040u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Derives from TaskHeader and places its fields from 56 upward: ClientPID at 56, ShowUseRule
    /// at 60, SSLResult at 64, CertName at 68–79, RawCertificate at 80–91 and DecodeSSL at 92–95,
    /// which ends exactly at Size 96.
    /// </summary>
    [NativeStructInfo(Id = 10102784u, Size = 96u)]
    public class SslCertificateAskAction : TaskHeader
    {
        public virtual uint ClientPID
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 56);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 56u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual bool ShowUseRule
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var result = *(byte*)((nint)Holder.GetValue() + 60) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Protocol.SetType(value, Holder, 60u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual uint SSLResult
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 64);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 64u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual string CertName
        {
            get
            {
                // Strings are not read through a pointer: GetStringImpl receives the 12-byte slot
                // at 68 and the number 3. Throughout this file that number equals the property's
                // zero-based position among the properties its class declares, and CertName is the
                // fourth, so the number has to be kept in step if properties are added or
                // reordered.
                var result = Protocol.GetStringImpl(Holder, 68u, 12u, 3u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 68u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<byte> RawCertificate
        {
            get
            {
                // The byte vector is read from the 12-byte dynamic slot at 80 as property number
                // 4. There is no setter, so the property itself cannot be reassigned.
                var result = Protocol.GetByteVectorDynFieldImpl(Holder, 80u, 12u, 4u);
                GC.KeepAlive(this);
                return result;
            }
        }

        public virtual bool DecodeSSL
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var result = *(byte*)((nint)Holder.GetValue() + 92) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The four-byte write covers 92 through 95, the final bytes of the 96-byte struct.
                Protocol.SetType(value, Holder, 92u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// A direct PragueStruct subclass whose fields start at 8. UiPid sits at 16 rather than 12, so
    /// these properties leave 12–15 unused, and the nested-struct slot at 24 ends at 28, inside
    /// Size 32.
    /// </summary>
    [NativeStructInfo(Id = 10103040u, Size = 32u)]
    public class CancelableAskAction : PragueStruct
    {
        /// <summary>
        /// Wraps the struct behind an existing holder instead of allocating a new one; only code in
        /// the same assembly can call it.
        /// </summary>
        internal CancelableAskAction(IStructHolder holder) : base(holder) { }
        /// <summary>
        /// Lets derived types pass their own struct Id up to the base constructor.
        /// </summary>
        protected CancelableAskAction(uint id) : base(id) { }
        /// <summary>
        /// Passes 10103040, the same Id as the NativeStructInfo attribute above.
        /// </summary>
        public CancelableAskAction() : base(10103040u) { }

        public virtual uint Id
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 8);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 8u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual ulong UiPid
        {
            get
            {
                unsafe
                {
                    // An eight-byte read at 16; the native slot therefore spans 16–23 and ends
                    // where the nested struct begins.
                    var result = *(ulong*)((nint)Holder.GetValue() + 16);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 16u, sizeof(ulong));
                GC.KeepAlive(this);
            }
        }

        public virtual PragueStruct NestedAskAction
        {
            get
            {
                // The nested value is typed only as PragueStruct. GetStructField reads it from the
                // four-byte slot at 24 as property number 2, and SetStructField writes back to the
                // same slot.
                var result = Protocol.GetStructField<PragueStruct>(Holder, 24u, sizeof(uint), 2u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStructField(value, Holder, 24u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Fields run from 1008 to 1027 in four-byte slots. The last one, ProductType, ends at 1028,
    /// and Size is 1032.
    /// </summary>
    [NativeStructInfo(Id = 10103552u, Size = 1032u)]
    public class PupwareFoundAskAction : AskObjectAction
    {
        public virtual bool FirstStart
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var result = *(byte*)((nint)Holder.GetValue() + 1008) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The getter reads one byte, but the write is four bytes wide, so FirstStart takes
                // 1008–1011 and ManualStart starts at 1012.
                Protocol.SetType(value, Holder, 1008u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual bool ManualStart
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var result = *(byte*)((nint)Holder.GetValue() + 1012) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Protocol.SetType(value, Holder, 1012u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual uint PupwareCount
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 1016);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1016u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual uint PupwareCategory
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 1020);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1020u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual uint ProductType
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 1024);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1024u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Base for the three patch-management actions below. It adds only the uint at 1008, and its
    /// Size of 1016 leaves 1012–1015 unused, so each of those subclasses starts its own fields at
    /// 1016.
    /// </summary>
    [NativeStructInfo(Id = 10104064u, Size = 1016u)]
    public class PatchManagementAskAction : AskObjectAction
    {
        public virtual uint PostponeTimeInHours
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 1008);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1008u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Four counts sit in consecutive four-byte slots from 1016 to 1031; Size 1032 ends right after
    /// the last one.
    /// </summary>
    [NativeStructInfo(Id = 10104320u, Size = 1032u)]
    public class PatchManagementUpdatesFoundAskAction : PatchManagementAskAction
    {
        public virtual uint AutoInstallCount
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 1016);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1016u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual uint UserInstallCount
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 1020);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1020u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual uint CriticalUpdatesCount
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 1024);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1024u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual uint RecommendedUpdatesCount
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 1028);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1028u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Four 12-byte strings at 1016, 1028, 1040 and 1052 run up to 1064, where the eight-byte
    /// download size begins. IsCritical at 1072 is written four bytes wide, ending at 1076, inside
    /// Size 1080.
    /// </summary>
    [NativeStructInfo(Id = 10104576u, Size = 1080u)]
    public class PatchManagementSingleUpdateFoundAskAction : PatchManagementAskAction
    {
        public virtual string ProductName
        {
            get
            {
                // Property number 0; the four strings in this class pass 0 to 3 in declaration
                // order, which here is also offset order.
                var result = Protocol.GetStringImpl(Holder, 1016u, 12u, 0u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 1016u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual string FullPathToIcon
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 1028u, 12u, 1u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 1028u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual string CurrentVersion
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 1040u, 12u, 2u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 1040u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual string TargetVersion
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 1052u, 12u, 3u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 1052u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual ulong DownloadSizeInBytes
        {
            get
            {
                unsafe
                {
                    // An eight-byte read at 1064, a multiple of eight, immediately after the last
                    // string slot ends.
                    var result = *(ulong*)((nint)Holder.GetValue() + 1064);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1064u, sizeof(ulong));
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsCritical
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var result = *(byte*)((nint)Holder.GetValue() + 1072) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Protocol.SetType(value, Holder, 1072u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Product is at 1016–1019, ProductName at 1020–1031 and BlockingAppsCount at 1032–1035; Size
    /// is 1040.
    /// </summary>
    [NativeStructInfo(Id = 10104832u, Size = 1040u)]
    public class PatchManagementRunningAppsAskAction : PatchManagementAskAction
    {
        public virtual uint Product
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 1016);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1016u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual string ProductName
        {
            get
            {
                // Passes 1 even though this is the only string in the class, because the number
                // counts all declared properties and Product is number 0.
                var result = Protocol.GetStringImpl(Holder, 1020u, 12u, 1u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 1020u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual uint BlockingAppsCount
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 1032);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1032u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Three 12-byte strings at 1008, 1020 and 1032 are followed by Media at 1044, then two
    /// one-byte flags at 1048 and 1049; Size is 1056.
    /// </summary>
    [NativeStructInfo(Id = 10105600u, Size = 1056u)]
    public class HomeDeviceProtectionNetworkFoundAskAction : HomeDeviceProtectionAskAction
    {
        public virtual string Name
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 1008u, 12u, 0u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 1008u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual string Id
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 1020u, 12u, 1u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 1020u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual string HashedId
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 1032u, 12u, 2u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 1032u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Media
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 1044);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1044u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsAgreementEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var result = *(byte*)((nint)Holder.GetValue() + 1048) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Unlike the four-byte flag writes earlier in this file, the width here is
                // sizeof(bool), one byte. That lets IsPublicNetwork use the very next byte, 1049,
                // without the two writes overlapping.
                Protocol.SetType(value, Holder, 1048u, sizeof(bool));
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsPublicNetwork
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    // Reads the single byte at 1049, immediately after IsAgreementEnabled.
                    var result = *(byte*)((nint)Holder.GetValue() + 1049) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Protocol.SetType(value, Holder, 1049u, sizeof(bool));
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Element type of the Devices vector below. Name is at 8–19, Vendor at 20–31, DeviceType at
    /// 32, OsFamily at 36 and a one-byte IsProtected at 40, all within Size 44.
    /// </summary>
    [NativeStructInfo(Id = 10107904u, Size = 44u)]
    public class HomeDeviceProtectionDeviceInformation : PragueStruct
    {
        internal HomeDeviceProtectionDeviceInformation(IStructHolder holder) : base(holder) { }
        protected HomeDeviceProtectionDeviceInformation(uint id) : base(id) { }
        /// <summary>
        /// Creates a new struct with Id 10107904, matching the NativeStructInfo attribute.
        /// </summary>
        public HomeDeviceProtectionDeviceInformation() : base(10107904u) { }

        public virtual string Name
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 8u, 12u, 0u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 8u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual string Vendor
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 20u, 12u, 1u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 20u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual uint DeviceType
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 32);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 32u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual uint OsFamily
        {
            get
            {
                unsafe
                {
                    var result = *(uint*)((nint)Holder.GetValue() + 36);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 36u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsProtected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var result = *(byte*)((nint)Holder.GetValue() + 40) != 0;
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // A one-byte write, matching the one-byte read above at 40.
                Protocol.SetType(value, Holder, 40u, sizeof(bool));
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// The properties are declared out of offset order. By offset the layout is Devices 1008,
    /// MeshId 1020, NetworkName 1032, NetworkId 1044, HashedNetworkId 1056 and NetworkMedia 1068,
    /// which ends exactly at Size 1072.
    /// </summary>
    [NativeStructInfo(Id = 10105856u, Size = 1072u)]
    public class HomeDeviceProtectionDevicesFoundAskAction : HomeDeviceProtectionAskAction
    {
        public virtual IExtendedList<HomeDeviceProtectionDeviceInformation> Devices
        {
            get
            {
                // Each element of the 12-byte vector slot is exposed as
                // HomeDeviceProtectionDeviceInformation. There is no setter, so the property
                // cannot be reassigned.
                var result = Protocol.GetStructVectorDynFieldImpl<HomeDeviceProtectionDeviceInformation>(Holder, 1008u, 12u, 0u);
                GC.KeepAlive(this);
                return result;
            }
        }

        public virtual string MeshId
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 1020u, 12u, 1u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 1020u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual string NetworkId
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 1044u, 12u, 2u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 1044u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual string HashedNetworkId
        {
            get
            {
                var result = Protocol.GetStringImpl(Holder, 1056u, 12u, 3u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 1056u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual string NetworkName
        {
            get
            {
                // Passes 4 while sitting at 1032, between MeshId at 1020 and NetworkId at 1044,
                // because the number follows declaration order, not offsets.
                var result = Protocol.GetStringImpl(Holder, 1032u, 12u, 4u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Protocol.SetStringImpl(value, Holder, 1032u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual uint NetworkMedia
        {
            get
            {
                unsafe
                {
                    // The last slot of the struct: four bytes from 1068 to 1071.
                    var result = *(uint*)((nint)Holder.GetValue() + 1068);
                    GC.KeepAlive(Holder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                Protocol.SetType(value, Holder, 1068u, sizeof(uint));
                GC.KeepAlive(this);
            }
        }
    }
}
