/*
 * Wraps two native structures, a set of protection settings and a detected-threat record, as
 * managed objects whose properties read and write native memory directly. Each accessor takes the
 * base address from the shared holder through m_holder.GetValue(), adds a fixed byte offset, and
 * casts the result to the field's native type. Strings, date-times, optional and action values are
 * converted through NativeFunctions helpers, and vectors come back as list wrappers bound to the
 * holder. ThreatInfo embeds a ProtectionSettings block at offset 312. Each Equals compares the two
 * objects property by property rather than by reference or raw bytes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.Threats
{
    /// <summary>
    /// Managed view of a native settings block. Fields sit at fixed offsets from 0 to 80, and the
    /// last four-byte field ends at byte 84. The Id given in the attribute is the same value each
    /// constructor passes to EkaStruct.
    /// </summary>
    [NativeStructInfo(Id = 0x02F8B520U)]
    public class ProtectionSettings : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Binds to a holder whose own value is this structure, using the id fixed for this type.
        /// </summary>
        internal ProtectionSettings(IStructHolder holder) : base(holder, 0x02F8B520U) { }

        /// <summary>
        /// Binds to a structure at pointer inside memory owned by owner, such as the block
        /// ThreatInfo.ProtectionSettings embeds at offset 312.
        /// </summary>
        internal unsafe ProtectionSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x02F8B520U) { }

        /// <summary>
        /// Lets derived wrappers pass their own id while keeping this layout; the constructor below
        /// does the same for the holder-only form.
        /// </summary>
        protected unsafe ProtectionSettings(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }

        protected ProtectionSettings(IStructHolder holder, UInt32 id) : base(holder, id) { }
        /// <summary>
        /// Gives internal code a typed pointer to the whole native structure. It is valid only
        /// while the holder's memory is.
        /// </summary>
        internal unsafe threats.ProtectionSettings *v() { return (threats.ProtectionSettings *)this.m_holder.GetValue(); }


        /// <summary>
        /// Each flag is one byte. The getter treats any nonzero byte as true, so a stored 2 reads
        /// back as true, and the setter writes a Boolean in its place. GC.KeepAlive keeps the
        /// wrapper reachable until the raw pointer access has finished.
        /// </summary>
        public unsafe Boolean Verifying
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { Boolean __ret =  *((Byte *)m_holder.GetValue()) != 0; GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((Boolean *)m_holder.GetValue()) = value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        /// <summary>
        /// Same one-byte flag pattern as Verifying, at offset 1. Bytes 2 and 3 are skipped so the
        /// next four-byte field starts at offset 4.
        /// </summary>
        public unsafe Boolean AskPassword
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { Boolean __ret =  *((Byte *)m_holder.GetValue() + 1) != 0; GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((Boolean *)((Byte *)m_holder.GetValue() + 1)) = value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        /// <summary>
        /// Four-byte values are stored as Int32 and cast to UInt32. Under the default unchecked
        /// context the bits are kept, so a stored -1 reads as 4294967295 and writing 4294967295
        /// stores -1.
        /// </summary>
        public unsafe UInt32 EmulValue
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 4)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 4)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 EmulFlags
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 8)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 8)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 EmulScriptValue
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 12)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 12)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe Boolean Vulnerability
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { Boolean __ret =  *((Byte *)m_holder.GetValue() + 16) != 0; GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((Boolean *)((Byte *)m_holder.GetValue() + 16)) = value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        /// <summary>
        /// Same four-byte read and write as EmulValue, at offset 20.
        /// </summary>
        public unsafe UInt32 ScanAction
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 20)); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 20)) = (Int32)value; GC.KeepAlive(this); }
        }


        public unsafe Boolean ActiveDisinfection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { Boolean __ret =  *((Byte *)m_holder.GetValue() + 24) != 0; GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((Boolean *)((Byte *)m_holder.GetValue() + 24)) = value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 ScanFilter
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 28)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 28)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 ScanFormats
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 32)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 32)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 DetectMask
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 36)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 36)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 AskActions
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 40)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 40)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 AutoActions
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 44)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 44)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe Boolean UseExcludes
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { Boolean __ret =  *((Byte *)m_holder.GetValue() + 48) != 0; GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((Boolean *)((Byte *)m_holder.GetValue() + 48)) = value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 SizeLimit
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 52)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 52)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 RecursionLevel
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 56)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 56)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        /// <summary>
        /// Read-only. The four bytes at offset 60 are decoded by NativeFunctions.ReadActionValue
        /// instead of a plain cast, and there is no setter for changing them.
        /// </summary>
        public unsafe UInt32 PreviouslySelectedAction
        {
            get { UInt32 __ret = NativeFunctions.ReadActionValue((eka.ActionValue *)((Byte *)m_holder.GetValue() + 60)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
        }


        public unsafe Boolean UseSpecialAlert
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { Boolean __ret =  *((Byte *)m_holder.GetValue() + 64) != 0; GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((Boolean *)((Byte *)m_holder.GetValue() + 64)) = value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        /// <summary>
        /// Read-only optional value. NativeFunctions.ReadOptionalUInt32 decodes the block at offset
        /// 68, and the next field starts at 76, so the block spans eight bytes. The result may be
        /// null.
        /// </summary>
        public unsafe UInt32? DetectedPackers
        {
            get { UInt32? __ret = NativeFunctions.ReadOptionalUInt32((eka.OptionalUInt32 *)((Byte *)m_holder.GetValue() + 68)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
        }


        public unsafe Boolean UseExternalEngine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { Boolean __ret =  *((Byte *)m_holder.GetValue() + 76) != 0; GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((Boolean *)((Byte *)m_holder.GetValue() + 76)) = value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        /// <summary>
        /// Last field of the block, at offset 80. ThreatInfo depends on this 84-byte size, because
        /// its own field after the embedded copy starts at 312 + 84 = 396.
        /// </summary>
        public unsafe UInt32 ProtectionFlags
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 80)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 80)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }

        /// <summary>
        /// Any object that is not a ProtectionSettings, or null, compares unequal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
                return false;
            var s = obj as ProtectionSettings;
            if (s == null)
                return false;
            // Compares every exposed property, each read fresh from native memory. DetectedPackers
            // uses nullable equality, so two nulls match but a null never matches a value.
            Boolean __ret = Verifying == s.Verifying && AskPassword == s.AskPassword && EmulValue == s.EmulValue && EmulFlags == s.EmulFlags && EmulScriptValue == s.EmulScriptValue && Vulnerability == s.Vulnerability && ScanAction == s.ScanAction && ActiveDisinfection == s.ActiveDisinfection && ScanFilter == s.ScanFilter && ScanFormats == s.ScanFormats && DetectMask == s.DetectMask && AskActions == s.AskActions && AutoActions == s.AutoActions && UseExcludes == s.UseExcludes && SizeLimit == s.SizeLimit && RecursionLevel == s.RecursionLevel && PreviouslySelectedAction == s.PreviouslySelectedAction && UseSpecialAlert == s.UseSpecialAlert && DetectedPackers == s.DetectedPackers && UseExternalEngine == s.UseExternalEngine && ProtectionFlags == s.ProtectionFlags;
            // Keeps both wrappers reachable until every native read above has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    }

    /// <summary>
    /// Managed view of a native threat record laid out from offset 0 to 412. It holds strings,
    /// counters, identifiers, byte vectors, date-times, an embedded ProtectionSettings at 312 and a
    /// UInt32 vector at 396.
    /// </summary>
    [NativeStructInfo(Id = 0x104A5DBDU)]
    public class ThreatInfo : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Binds to a holder whose value is a threat record, using the id fixed for this type. The
        /// next constructor does the same for a record at pointer inside memory owned by another
        /// holder.
        /// </summary>
        internal ThreatInfo(IStructHolder holder) : base(holder, 0x104A5DBDU) { }

        internal unsafe ThreatInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0x104A5DBDU) { }

        /// <summary>
        /// Lets derived wrappers pass their own id while keeping this layout.
        /// </summary>
        protected unsafe ThreatInfo(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }

        protected ThreatInfo(IStructHolder holder, UInt32 id) : base(holder, id) { }
        /// <summary>
        /// Typed pointer to the whole record, used by internal callers. It is valid only while the
        /// holder's memory is.
        /// </summary>
        internal unsafe threats.ThreatInfo *v() { return (threats.ThreatInfo *)this.m_holder.GetValue(); }


        /// <summary>
        /// The string fields are read-only: there is no setter, so the native text cannot be
        /// changed through this wrapper.
        /// </summary>
        public unsafe String MachineName
        {
            
            // The wide-string field starts at offset 0. The next string starts at 32, so each
            // string field takes 32 bytes of the record.
            get { String __ret = new String(NativeFunctions.GetWideChars((eka.types.WideString *)m_holder.GetValue())); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
        }


        public unsafe String UserName
        {
            get { String __ret = new String(NativeFunctions.GetWideChars((eka.types.WideString *)((Byte *)m_holder.GetValue() + 32))); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
        }


        public unsafe String ScanAreaId
        {
            // Unlike its neighbours, this field is a narrow string and is read through
            // GetNarrowChars.
            get { String __ret = new String(NativeFunctions.GetNarrowChars((eka.types.NarrowString *)((Byte *)m_holder.GetValue() + 64))); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
        }


        public unsafe String ObjectName
        {
            get { String __ret = new String(NativeFunctions.GetWideChars((eka.types.WideString *)((Byte *)m_holder.GetValue() + 96))); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
        }


        /// <summary>
        /// Same four-byte read and write as the other UInt32 fields. The next field starts at 136
        /// and holds eight bytes.
        /// </summary>
        public unsafe UInt32 ObjectType
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 128)); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 128)) = (Int32)value; GC.KeepAlive(this); }
        }


        public unsafe UInt32 ObjectStatus
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 132)); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 132)) = (Int32)value; GC.KeepAlive(this); }
        }


        /// <summary>
        /// Eight-byte values are stored as Int64 and cast to UInt64, keeping all 64 bits. The
        /// following fields step by 8 bytes, from 144 to 168.
        /// </summary>
        public unsafe UInt64 ThreatSizeInBytes
        {
            get { UInt64 __ret = (UInt64)*((Int64 *)((Byte *)m_holder.GetValue() + 136)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int64 *)((Byte *)m_holder.GetValue() + 136)) = (Int64)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt64 SessionID
        {
            get { UInt64 __ret = (UInt64)*((Int64 *)((Byte *)m_holder.GetValue() + 144)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int64 *)((Byte *)m_holder.GetValue() + 144)) = (Int64)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt64 UniqueID
        {
            get { UInt64 __ret = (UInt64)*((Int64 *)((Byte *)m_holder.GetValue() + 152)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int64 *)((Byte *)m_holder.GetValue() + 152)) = (Int64)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt64 ParentID
        {
            get { UInt64 __ret = (UInt64)*((Int64 *)((Byte *)m_holder.GetValue() + 160)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int64 *)((Byte *)m_holder.GetValue() + 160)) = (Int64)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt64 QbObjectID
        {
            get { UInt64 __ret = (UInt64)*((Int64 *)((Byte *)m_holder.GetValue() + 168)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int64 *)((Byte *)m_holder.GetValue() + 168)) = (Int64)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        /// <summary>
        /// Four-byte fields resume at 176 and run in steps of 4 up to 192.
        /// </summary>
        public unsafe UInt32 Flags
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 176)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 176)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 Danger
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 180)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 180)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 DetectStatus
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 184)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 184)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 DetectType
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 188)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 188)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        public unsafe UInt32 Behaviour
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 192)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 192)) = (Int32)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        /// <summary>
        /// A narrow string at 196 takes 32 bytes, so the next field, Description, starts at 228.
        /// </summary>
        public unsafe String DetectName
        {
            get { String __ret = new String(NativeFunctions.GetNarrowChars((eka.types.NarrowString *)((Byte *)m_holder.GetValue() + 196))); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
        }


        public unsafe UInt32 Description
        {
            get { UInt32 __ret = (UInt32)*((Int32 *)((Byte *)m_holder.GetValue() + 228)); GC.KeepAlive(this); return __ret; }
            set { *((Int32 *)((Byte *)m_holder.GetValue() + 228)) = (Int32)value; GC.KeepAlive(this); }
        }

        /// <summary>
        /// Each get builds a new ByteVectorList over the vector field at this offset. The
        /// StructHolderFieldReference pairs the field address with m_holder. The three vector
        /// fields, at 232, 248 and 264, are 16 bytes apart.
        /// </summary>
        public unsafe IList<Byte> ReopenData { get { var __ptr = (Byte *)m_holder.GetValue() + 232; var __ret = new ByteVectorList(new StructHolderFieldReference(m_holder, __ptr)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; } }

        public unsafe IList<Byte> RescanData { get { var __ptr = (Byte *)m_holder.GetValue() + 248; var __ret = new ByteVectorList(new StructHolderFieldReference(m_holder, __ptr)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; } }

        public unsafe IList<Byte> RescanParams { get { var __ptr = (Byte *)m_holder.GetValue() + 264; var __ret = new ByteVectorList(new StructHolderFieldReference(m_holder, __ptr)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; } }


        /// <summary>
        /// The eight-byte datetime_t at offset 280 is copied into a local before
        /// NativeFunctions.ToDateTime turns it into a DateTime. TimeStamp and QbSendToKL follow at
        /// 288 and 296.
        /// </summary>
        public unsafe DateTime ScanningBases
        {
            get { datetime_t __full_tmp0; threats.ThreatInfo* __ptr = (threats.ThreatInfo *)m_holder.GetValue(); __full_tmp0 = *((datetime_t *)((Byte *)__ptr + 280)); DateTime __ret = NativeFunctions.ToDateTime(__full_tmp0); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
        }


        public unsafe DateTime TimeStamp
        {
            get { datetime_t __full_tmp1; threats.ThreatInfo* __ptr = (threats.ThreatInfo *)m_holder.GetValue(); __full_tmp1 = *((datetime_t *)((Byte *)__ptr + 288)); DateTime __ret = NativeFunctions.ToDateTime(__full_tmp1); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
        }


        public unsafe DateTime QbSendToKL
        {
            get { datetime_t __full_tmp2; threats.ThreatInfo* __ptr = (threats.ThreatInfo *)m_holder.GetValue(); __full_tmp2 = *((datetime_t *)((Byte *)__ptr + 296)); DateTime __ret = NativeFunctions.ToDateTime(__full_tmp2); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
        }


        public unsafe UInt64 Pid
        {
            get { UInt64 __ret = (UInt64)*((Int64 *)((Byte *)m_holder.GetValue() + 304)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
            set { *((Int64 *)((Byte *)m_holder.GetValue() + 304)) = (Int64)value; GC.KeepAlive(this); GC.KeepAlive(this); }
        }


        /// <summary>
        /// The getter builds a ProtectionSettings wrapper on the same holder, pointing at offset
        /// 312 of this record, and does not allocate a separate block. Later reads and writes
        /// through that wrapper go to this record's memory.
        /// </summary>
        public unsafe ProtectionSettings ProtectionSettings
        {
            get { threats.ThreatInfo* __ptr = (threats.ThreatInfo *)m_holder.GetValue(); ProtectionSettings __ret = new ProtectionSettings(m_holder, (void *)((Byte *)__ptr + 312)); GC.KeepAlive(this); return __ret; }
            // The setter does not store the value object. It passes the address from the value's
            // holder to NativeFunctions.CopyProtectionSettings, with this record's offset 312 as
            // the destination. Both objects are kept alive until the copy has returned.
            set { void *__ptr = value.m_holder.GetValue(); NativeFunctions.CopyProtectionSettings((threats.ProtectionSettings *)((Byte *)m_holder.GetValue() + 312), (threats.ProtectionSettings *)__ptr); GC.KeepAlive(this); GC.KeepAlive(value); GC.KeepAlive(this); }
        }


        /// <summary>
        /// Each get builds a new UInt32VectorList over the vector field at 396, which starts right
        /// after the 84-byte embedded settings block.
        /// </summary>
        public unsafe IList<UInt32> Categories { get { var __ptr = (Byte *)m_holder.GetValue() + 396; var __ret = new UInt32VectorList(new StructHolderFieldReference(m_holder, __ptr)); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; } }


        /// <summary>
        /// The last field, a read-only wide string at 412.
        /// </summary>
        public unsafe String TaskType
        {
            get { String __ret = new String(NativeFunctions.GetWideChars((eka.types.WideString *)((Byte *)m_holder.GetValue() + 412))); GC.KeepAlive(this); GC.KeepAlive(this); return __ret; }
        }

        /// <summary>
        /// Any object that is not a ThreatInfo, or null, compares unequal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
                return false;
            var s = obj as ThreatInfo;
            if (s == null)
                return false;
            // Strings and scalars are compared with ==. The three byte vectors and Categories are
            // compared element by element with SequenceEqual, so lengths must match too. The
            // embedded settings are compared with ProtectionSettings.Equals. A mismatch in any one
            // field makes the records unequal.
            Boolean __ret = MachineName == s.MachineName && UserName == s.UserName && ScanAreaId == s.ScanAreaId && ObjectName == s.ObjectName && ObjectType == s.ObjectType && ObjectStatus == s.ObjectStatus && ThreatSizeInBytes == s.ThreatSizeInBytes && SessionID == s.SessionID && UniqueID == s.UniqueID && ParentID == s.ParentID && QbObjectID == s.QbObjectID && Flags == s.Flags && Danger == s.Danger && DetectStatus == s.DetectStatus && DetectType == s.DetectType && Behaviour == s.Behaviour && DetectName == s.DetectName && Description == s.Description && ReopenData.SequenceEqual(s.ReopenData) && RescanData.SequenceEqual(s.RescanData) && RescanParams.SequenceEqual(s.RescanParams) && ScanningBases == s.ScanningBases && TimeStamp == s.TimeStamp && QbSendToKL == s.QbSendToKL && Pid == s.Pid && this.ProtectionSettings.Equals(s.ProtectionSettings) && Categories.SequenceEqual(s.Categories) && TaskType == s.TaskType;
            // Keeps both wrappers reachable until all the native reads in the comparison have
            // finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    }
}
