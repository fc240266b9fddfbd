using System;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;


#pragma warning disable 108, 114, 1591

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// The attribute Id and Size describe the whole native block. The last field, AppsToPersist,
    /// ends at byte 564, so bytes 564 to 567 are tail space that no accessor here reads or writes.
    /// Size must grow if a field is ever placed past 568.
    /// </summary>
    [NativeStructInfo(Id = 0xBF8D5000u, Size = 568u)]
    public class CHipsSettings : TaskSettings
    {
        /// <summary>
        /// Embedded 80-byte struct at bytes 64 to 143, so Application can start exactly at 144.
        /// Offsets below 64 are not touched by any accessor in this class.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.Resource Resource
        {
            get 
            {
                // The last argument to every GetOrCreate call in this class equals the member's
                // position in declaration order, counting from 0. Resource is 0, Application 1,
                // vRuleList 2, FirewallSettings 3, vDefRuleList 18 and CategorizerSettings 19.
                // Reordering or inserting members without renumbering breaks that correspondence.
                var res =  this.Holder.GetOrCreatePragueStruct<NorveVia.Platform.NativeInterop.Structs.Resource>(64, 80, 0);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                // The setter copies into the embedded proxy through op_Assign instead of swapping
                // the reference. This keeps the getter's proxy tied to the same native bytes, and
                // other holders of that proxy see the new contents.
                this.Resource.op_Assign(value);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// Embedded 168-byte struct spanning bytes 144 to 311. It ends exactly where vRuleList
        /// begins at 312.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.Application Application
        {
            get 
            {
                var res =  this.Holder.GetOrCreatePragueStruct<NorveVia.Platform.NativeInterop.Structs.Application>(144, 168, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                // Same copy-in pattern as Resource. The native region stays in place and only its
                // contents change.
                this.Application.op_Assign(value);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This list occupies a 16-byte slot at 312 to 327, not inline items. It has no setter, so
        /// callers change the rules through the returned list object.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.CHipsRuleItem> vRuleList
        {
            get
            {
                // The 16 here is the size of the list slot inside this block, not an item count or
                // an item size.
                var res =  this.Holder.GetOrCreateExtendedList<NorveVia.Platform.NativeInterop.Structs.CHipsRuleItem>(312, 16, 2);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            
        }
        /// <summary>
        /// Embedded 40-byte struct at 328 to 367. FileAndRegState follows immediately at 368.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.FirewallSettings FirewallSettings
        {
            get 
            {
                var res =  this.Holder.GetOrCreatePragueStruct<NorveVia.Platform.NativeInterop.Structs.FirewallSettings>(328, 40, 3);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                // The value is copied into the existing 40-byte region rather than replacing the
                // proxy.
                this.FirewallSettings.op_Assign(value);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This begins a run of seven 4-byte unsigned fields from 368 to 395, plus
        /// ClearExistingAppMin at 396. They are packed without gaps, so the run ends at 400, where
        /// the 8-byte Flags sits aligned.
        /// </summary>
        public virtual System.UInt32 FileAndRegState
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(368, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 368, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 DevicesState
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(372, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 372, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 PermissionsState
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(376, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 376, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// Member names are kept exactly as spelled, because the spelling is part of the public
        /// API.
        /// </summary>
        public virtual System.UInt32 HiOfLowResticted
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(380, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 380, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 HiOfHiResticted
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(384, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 384, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// The name suggests minutes, but the value is stored and returned raw. No unit conversion
        /// or range check happens here, so 0 and uint.MaxValue both pass through unchanged.
        /// </summary>
        public virtual System.UInt32 RescanMinutes
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(388, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 388, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 ClearAppMin
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(392, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 392, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 ClearExistingAppMin
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(396, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 396, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is a 64-bit field at 400 to 407. The getter and setter must keep using 8 bytes, or
        /// the upper half would be lost or left stale.
        /// </summary>
        public virtual System.UInt64 Flags
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(400, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 400, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is a 64-bit id at 408 to 415. UncategorizedGroupId, declared near the end of the
        /// class, fills the next slot at 416 to 423, before MaxCalcSR at 424.
        /// </summary>
        public virtual System.UInt64 DefaultGroupId
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(408, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 408, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This resumes the 4-byte run at 424, right after the two 8-byte group ids at 408 and 416.
        /// </summary>
        public virtual System.UInt32 MaxCalcSR
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(424, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 424, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 SendWocStatisticsDays
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(428, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 428, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// Two single-byte fields sit at 432 and 433. Bytes 434 to 439 are not mapped by any
        /// accessor, and vDefRuleList starts on the 8-byte boundary at 440.
        /// </summary>
        public virtual System.Byte IsrFlagOne
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(432, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 432, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.Byte IsrFlagTwo
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(433, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 433, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is a second 16-byte list slot at 440 to 455, with no setter, like vRuleList. It
        /// holds CHipsRuleItem entries separately from vRuleList, so changes to one list do not
        /// affect the other.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.CHipsRuleItem> vDefRuleList
        {
            get
            {
                var res =  this.Holder.GetOrCreateExtendedList<NorveVia.Platform.NativeInterop.Structs.CHipsRuleItem>(440, 16, 18);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            
        }
        /// <summary>
        /// Embedded 56-byte struct at 456 to 511. The 4-byte fields that follow start at 512.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.CHipsCategorizerSettings CategorizerSettings
        {
            get 
            {
                var res =  this.Holder.GetOrCreatePragueStruct<NorveVia.Platform.NativeInterop.Structs.CHipsCategorizerSettings>(456, 56, 19);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                // The value is copied into the existing region at 456 through op_Assign.
                this.CategorizerSettings.op_Assign(value);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// Booleans in this block take 4 bytes, and the setter writes all 4. Reading or writing a
        /// single byte here would leave the other three bytes stale.
        /// </summary>
        public virtual System.Boolean IsDefaultDenyMode
        {
            get 
            {
                var res =  this.Holder.Read<System.Boolean>(512, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 512, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// Stored as a raw mask. No bits are validated or masked off on write.
        /// </summary>
        public virtual System.UInt32 DisinfectActionMask
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(516, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 516, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// The video and audio settings interleave by offset rather than by declaration. The modes
        /// sit at 520 and 524 (AudioAccessControlMode is declared last), and the Controlled flags
        /// sit at 528 and 532.
        /// </summary>
        public virtual System.UInt32 VideoCamAccessControlMode
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(520, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 520, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is a 4-byte boolean at 528, next to AudioControlled at 532.
        /// </summary>
        public virtual System.Boolean VideoCamControlled
        {
            get 
            {
                var res =  this.Holder.Read<System.Boolean>(528, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 528, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This 4-byte boolean at 536 is followed by ClearTempAppMin at 540.
        /// </summary>
        public virtual System.Boolean TerminateAudioStreamsWithVideo
        {
            get 
            {
                var res =  this.Holder.Read<System.Boolean>(536, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 536, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This member is declared late but lives at 416, between DefaultGroupId (408) and
        /// MaxCalcSR (424). Its offset, not its declaration position, sets its place in memory.
        /// </summary>
        public virtual System.UInt64 UncategorizedGroupId
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(416, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 416, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This begins the final run of five 4-byte unsigned fields, from 540 to 559.
        /// </summary>
        public virtual System.UInt32 ClearTempAppMin
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(540, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 540, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 ClearExistingTempAppMin
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(544, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 544, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// The limit values are not checked against each other here. For example, AppShrinkLimit
        /// larger than AppLimit is stored as given.
        /// </summary>
        public virtual System.UInt32 TempAppLimit
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(548, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 548, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 AppLimit
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(552, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 552, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 AppShrinkLimit
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(556, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 556, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is the last mapped field, at 560 to 563. Everything past 564 up to the 568-byte
        /// Size is unused by these accessors.
        /// </summary>
        public virtual System.UInt32 AppsToPersist
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(560, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 560, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is declared after the other fields but occupies 524 to 527, between
        /// VideoCamAccessControlMode at 520 and VideoCamControlled at 528.
        /// </summary>
        public virtual System.UInt32 AudioAccessControlMode
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(524, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 524, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is a 4-byte boolean at 532 to 535, between VideoCamControlled (528) and
        /// TerminateAudioStreamsWithVideo (536).
        /// </summary>
        public virtual System.Boolean AudioControlled
        {
            get 
            {
                var res =  this.Holder.Read<System.Boolean>(532, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 532, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
    }
}
