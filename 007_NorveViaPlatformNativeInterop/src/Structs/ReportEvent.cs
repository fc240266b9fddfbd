using System;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;


#pragma warning disable 108, 114, 1591

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// This 192-byte record is packed: many fields start on odd offsets, such as 121, 129 and 145,
    /// so the accessors must not assume aligned reads. The last field, AppID, ends at byte 190,
    /// which leaves one unused byte.
    /// </summary>
    [NativeStructInfo(Id = 0xBF8E0100u, Size = 192u)]
    public class ReportEvent : TaskHeader
    {
        /// <summary>
        /// This 8-byte value sits at 121 to 128, directly after the 1-byte UserOrigin at 120. That
        /// placement is what puts it on an odd offset.
        /// </summary>
        public virtual System.UInt64 Timestamp
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(121, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 121, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// Severity sits at 158, after the single-byte detection fields at 155 to 157, even though
        /// it is declared first among the byte fields.
        /// </summary>
        public virtual System.Byte Severity
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(158, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 158, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is a 2-byte field at 145 to 146, directly after Error (141 to 144) and before
        /// Action at 147.
        /// </summary>
        public virtual System.UInt16 EventID
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt16>(145, 2);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 145, 2);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is an 8-byte process id at 129 to 136. AppID_deprecated follows at 137.
        /// </summary>
        public virtual System.UInt64 PID
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(129, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 129, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This 4-byte slot is separate from the 8-byte AppID at 183. Writing one never updates the
        /// other, so readers of the record see both independently.
        /// </summary>
        public virtual System.UInt32 AppID_deprecated
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(137, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 137, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.Byte ObjectType
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(150, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 150, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// The 8-byte fields ObjectID, OldObjectID, DetectName and UserName run contiguously from
        /// 88 to 119, after the ExtraInfo area at 80 to 87.
        /// </summary>
        public virtual System.UInt64 ObjectID
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(88, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 88, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt64 OldObjectID
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(96, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 96, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// Action at 147 sits between EventID (145 to 146) and the 2-byte DecisionReason at 148.
        /// </summary>
        public virtual System.Byte Action
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(147, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 147, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.Byte TaskGroup
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(151, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 151, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.Byte TaskID
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(152, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 152, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This 2-byte value sits at 153 to 154, after TaskID at 152 and before DetectType at 155.
        /// </summary>
        public virtual System.UInt16 Verdict
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt16>(153, 2);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 153, 2);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt16 DecisionReason
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt16>(148, 2);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 148, 2);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.Byte DetectType
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(155, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 155, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is an 8-byte value, not text. It is read and written as a raw UInt64 at 104.
        /// </summary>
        public virtual System.UInt64 DetectName
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(104, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 104, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.Byte DetectDanger
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(156, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 156, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.Byte IsExact
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(157, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 157, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// The raw 4-byte value at 141 is cast to and from the enum. The cast does not validate, so
        /// codes with no named member pass through unchanged.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.PragueErrorCode Error
        {
            get 
            {
                var res =  (PragueErrorCode)this.Holder.Read<System.UInt32>(141, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write((System.UInt32)value, 141, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// Bytes 80 to 87 are shared by four accessors: ExtraInfo, ExtraInfoSub1 (80 to 83),
        /// ExtraInfoSub2 (84 to 87) and dExtraInfo. Writing any one of them overwrites the others.
        /// </summary>
        public virtual System.UInt64 ExtraInfo
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(80, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 80, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is the lower 4 bytes of ExtraInfo's 8-byte area. On a little-endian host, ExtraInfo
        /// = Sub1 | ((ulong)Sub2 &lt;&lt; 32). For example, Sub1 = 1 and Sub2 = 2 read back as
        /// ExtraInfo 0x0000000200000001.
        /// </summary>
        public virtual System.UInt32 ExtraInfoSub1
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(80, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 80, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is the upper 4 bytes, at 84 to 87, of the same area as ExtraInfo and dExtraInfo.
        /// </summary>
        public virtual System.UInt32 ExtraInfoSub2
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(84, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 84, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This reinterprets the same 8 bytes as ExtraInfo as a double. An integer written through
        /// ExtraInfo reads back here as its bit pattern, not as a converted number.
        /// </summary>
        public virtual System.Double dExtraInfo
        {
            get 
            {
                var res =  this.Holder.Read<System.Double>(80, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 80, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// The detection record fields run packed from 159 to 182: Id (8 bytes), Revision (4), Type
        /// (4), then BaseRevision (8).
        /// </summary>
        public virtual System.UInt64 DetectRecordId
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(159, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 159, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 DetectRecordRevision
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(167, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 167, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 DetectRecordType
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(171, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 171, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is an 8-byte raw value at 112 to 119. It is followed by the 1-byte UserOrigin at
        /// 120.
        /// </summary>
        public virtual System.UInt64 UserName
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(112, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 112, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.Byte UserOrigin
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(120, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 120, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is an 8-byte field at 175 to 182. Despite its name, it is wider than the 4-byte
        /// DetectRecordRevision.
        /// </summary>
        public virtual System.UInt64 DetectBaseRevision
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(175, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 175, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is the 64-bit application id at 183 to 190, the last mapped field of the record. It
        /// is distinct from the 32-bit AppID_deprecated at 137.
        /// </summary>
        public virtual System.UInt64 AppID
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(183, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 183, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
    }
}
