/*
 * Wraps a small native block of four boolean flags, stored one byte each at offsets 0x0 to 0x3.
 * Each property computes its flag's address from the holder's base, reads or writes that one byte,
 * and keeps this object alive across the access. A block can stand alone, created through the
 * public constructor, or sit inside a larger struct where the other settings types build it over
 * an inner address. Equals compares the four flags.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    // Id = 0x3E4A0BA3
    [NativeStructInfo(Id = 0x3E4A0BA3)]
    public class IpmUserPersistentSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Wraps a holder that already owns a native struct. The id passed on is this class's own,
        /// the same id the public constructor hands to NativePragueStruct.Create.
        /// </summary>
        internal IpmUserPersistentSettings(IStructHolder holder)
          : base(holder, 0x3E4A0BA3)
        { }

        /// <summary>
        /// A new native settings block, for a user that has none stored.
        /// </summary>
        public IpmUserPersistentSettings()
          : this(NativePragueStruct.Create(0x3E4A0BA3))
        { }

        /// <summary>
        /// The other settings types call this with their own holder and the address of an embedded
        /// block, such as base plus 0x20 in the per-user entry or base plus 0x10 and 0x14 in the
        /// multi-user struct.
        /// </summary>
        internal unsafe IpmUserPersistentSettings(IStructHolder owner, void* pointer)
          : base(owner, pointer, 0x3E4A0BA3)
        { }

        /// <summary>
        /// The protected forms take an explicit id for derived types that reuse this four-byte
        /// layout.
        /// </summary>
        protected unsafe IpmUserPersistentSettings(IStructHolder owner, void* pointer, uint id)
          : base(owner, pointer, id)
        { }

        protected IpmUserPersistentSettings(IStructHolder holder, uint id)
          : base(holder, id)
        { }

        internal unsafe product_platform.ipm.IpmUserPersistentSettings* v()
        {
            return (product_platform.ipm.IpmUserPersistentSettings*) this.m_holder.GetValue();
        }

        public unsafe bool EnableNews
        {
            // U1 marshaling passes the bool across interop as a single byte, matching the one-byte
            // storage used here.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true, so a stored 2 still reads true.
                byte* numPtr = (byte*) ((IntPtr) this.m_holder.GetValue() + 0x0);
                bool result = *numPtr != (byte) 0;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The setter always writes exactly 1 or 0, so reading a stored 2 and writing it
                // back stores 1.
                byte* numPtr = (byte*) ((IntPtr) this.m_holder.GetValue() + 0x0);
                *numPtr = value ? (byte) 1 : (byte) 0;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
            }
        }

        public unsafe bool EnableSimpleNews
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // This flag follows the same one-byte scheme at offset 0x1.
                byte* numPtr = (byte*) ((IntPtr) this.m_holder.GetValue() + 0x1);
                bool result = *numPtr != (byte) 0;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                byte* numPtr = (byte*) ((IntPtr) this.m_holder.GetValue() + 0x1);
                *numPtr = value ? (byte) 1 : (byte) 0;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
            }
        }

        public unsafe bool EnableSecurityNews
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                byte* numPtr = (byte*)((IntPtr)this.m_holder.GetValue() + 0x2);
                bool result = *numPtr != (byte)0;
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                byte* numPtr = (byte*)((IntPtr)this.m_holder.GetValue() + 0x2);
                *numPtr = value ? (byte)1 : (byte)0;
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
            }
        }

        public unsafe bool EnableMarketingNotifications
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The last flag sits at 0x3, so the block spans four bytes. This matches the
                // four-byte spacing between the default block at 0x10 and the system block at 0x14
                // in the multi-user settings.
                byte* numPtr = (byte*)((IntPtr)this.m_holder.GetValue() + 0x3);
                bool result = *numPtr != (byte)0;
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                byte* numPtr = (byte*)((IntPtr)this.m_holder.GetValue() + 0x3);
                *numPtr = value ? (byte)1 : (byte)0;
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var settings = obj as IpmUserPersistentSettings;
            if (settings == null)
            {
                return false;
            }
            // All four flags must match. The comparison stops at the first difference and reads
            // both native blocks through the getters.
            var result = this.EnableNews == settings.EnableNews
                   && this.EnableSimpleNews == settings.EnableSimpleNews
                   && this.EnableSecurityNews == settings.EnableSecurityNews
                   && this.EnableMarketingNotifications == settings.EnableMarketingNotifications;
            // Both objects stay reachable until every flag has been read from native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
