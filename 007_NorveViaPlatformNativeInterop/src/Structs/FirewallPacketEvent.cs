using System;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;


#pragma warning disable 108, 114, 1591

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// This is a 272-byte block. RemoteIP ends exactly at 272, so nothing follows it. Accessors
    /// start at offset 16 and leave bytes 0 to 15 alone.
    /// </summary>
    [NativeStructInfo(Id = 0xBF8E2600u, Size = 272u)]
    public class FirewallPacketEvent : PragueStruct
    {
        /// <summary>
        /// This wraps an existing holder, so reads and writes go to memory that the holder already
        /// owns.
        /// </summary>
        internal FirewallPacketEvent(IStructHolder holder) : base(holder) { }
        
        /// <summary>
        /// Derived types pass their own id here, so the base is not tied to 0xBF8E2600.
        /// </summary>
        protected FirewallPacketEvent(uint id) : base(id) { }
        
        /// <summary>
        /// This id must equal the NativeStructInfo Id above. If they disagree, a
        /// default-constructed instance would not match its declared layout.
        /// </summary>
        public FirewallPacketEvent() : base(0xBF8E2600u) { }
        
        /// <summary>
        /// The leading fixed fields are packed from 16 to 47: three 8-byte ids or values, one
        /// 4-byte rule id, then four single bytes.
        /// </summary>
        public virtual System.UInt64 Timestamp
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(16, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 16, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt64 HipsResourceID
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(24, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 24, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt64 AppID
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(32, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 32, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 HipsRuleID
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(40, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 40, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// The four 1-byte fields at 44 to 47 end exactly where the unmapped gap before LocalPort
        /// begins.
        /// </summary>
        public virtual System.Byte NetSeverity
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(44, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 44, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// Only the 1-byte value at 45 is read or written. It is independent of
        /// CHipsSettings.Flags, which is a different field that happens to share the name.
        /// </summary>
        public virtual System.Byte Flags
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(45, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 45, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.Byte Proto
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(46, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 46, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.Byte SocketType
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(47, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 47, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// LocalPort sits at 72, and bytes 48 to 71 are not mapped here. It is returned as stored,
        /// with no byte-order conversion applied in this accessor.
        /// </summary>
        public virtual System.UInt16 LocalPort
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt16>(72, 2);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 72, 2);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// RemotePort sits at 98 to 99, and bytes 74 to 97 are not mapped here. As with LocalPort,
        /// no byte-order conversion happens in this class.
        /// </summary>
        public virtual System.UInt16 RemotePort
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt16>(98, 2);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 98, 2);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// IcmpType and IcmpCode are single bytes at 100 and 101, stored alongside the ports. Which
        /// set applies is not checked here against Proto.
        /// </summary>
        public virtual System.Byte IcmpType
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(100, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 100, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.Byte IcmpCode
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(101, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 101, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is an 8-byte value at the unaligned offset 102 to 109, followed by UserOrigin at
        /// 110.
        /// </summary>
        public virtual System.UInt64 UserName
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt64>(102, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 102, 8);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.Byte UserOrigin
        {
            get 
            {
                var res =  this.Holder.Read<System.Byte>(110, 1);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 110, 1);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is an 80-byte IP value at 112 to 191. It is obtained through
        /// GetOrCreatePragueValue, unlike the GetOrCreatePragueStruct used for embedded structs in
        /// CHipsSettings.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.IP LocalIP
        {
            get 
            {
                var res =  this.Holder.GetOrCreatePragueValue<NorveVia.Platform.NativeInterop.Structs.IP>(112, 80, 8);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set
            {
                // The address is copied into the existing 80-byte region at 112 rather than
                // replacing the proxy.
                this.LocalIP.op_Assign(value);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is an 80-byte IP value at 192 to 271. It fills the block exactly to its 272-byte
        /// Size.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.IP RemoteIP
        {
            get 
            {
                var res =  this.Holder.GetOrCreatePragueValue<NorveVia.Platform.NativeInterop.Structs.IP>(192, 80, 10);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set
            {
                // The address is copied into the region at 192. LocalIP at 112 is left untouched.
                this.RemoteIP.op_Assign(value);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
    }
}
