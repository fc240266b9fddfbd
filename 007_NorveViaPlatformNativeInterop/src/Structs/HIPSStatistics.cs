using System;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;


#pragma warning disable 108, 114, 1591

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// This is a 96-byte block. Its accessors cover only 52 to 95, and lower offsets are left to
    /// the base layout. AllProcessCount ends exactly at byte 96, so no field can be appended
    /// without raising Size.
    /// </summary>
    [NativeStructInfo(Id = 0xBF8D6000u, Size = 96u)]
    public class HIPSStatistics : TaskStatistics
    {
        /// <summary>
        /// The eleven 4-byte counters are contiguous from 52 to 95: first the application counts,
        /// then the process counts.
        /// </summary>
        public virtual System.UInt32 TrustedAppCount
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(52, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 52, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// The counts are independent raw fields. Nothing here keeps AllAppCount equal to the sum
        /// of the per-trust-level counts, or keeps ActiveAppCount at or below it.
        /// </summary>
        public virtual System.UInt32 LowRestAppCount
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(56, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 56, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 HiRestAppCount
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(60, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 60, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 UntrustAppCount
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(64, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 64, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This value is stored, not computed. Writing a per-level count does not update it.
        /// </summary>
        public virtual System.UInt32 AllAppCount
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(68, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 68, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// ActiveAppCount sits at 72, between the application totals and TrustedProcessCount at 76.
        /// It has no process counterpart in this block.
        /// </summary>
        public virtual System.UInt32 ActiveAppCount
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(72, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 72, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// The process counters mirror the application counters in order: Trusted, LowRest, HiRest,
        /// Untrust, All. They run from 76 to 95.
        /// </summary>
        public virtual System.UInt32 TrustedProcessCount
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(76, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 76, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        public virtual System.UInt32 LowRestProcessCount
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
        
        public virtual System.UInt32 HiRestProcessCount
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
        
        public virtual System.UInt32 UntrustProcessCount
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(88, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 88, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
        
        /// <summary>
        /// This is also a stored total. It is not derived from the four process counts above it.
        /// </summary>
        public virtual System.UInt32 AllProcessCount
        {
            get 
            {
                var res =  this.Holder.Read<System.UInt32>(92, 4);
                GC.KeepAlive(this); // Holder may already have been disposed! But we need to ensure that 'this' lives long enough to proxy the owning '_Holder' at the time of unmarshaling the returned object!
                return res;
            }
            set 
            {
                this.Holder.Write(value, 92, 4);
                GC.KeepAlive(this); // Holder may already have been disposed!
            }
        }
    }
}
