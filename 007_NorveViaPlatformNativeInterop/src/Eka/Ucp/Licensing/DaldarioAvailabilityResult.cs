/*
 * Wraps a native availability record held by an IStructHolder and exposes it as managed properties
 * that read and write straight through the holder's raw pointer. Every access fetches the address
 * from m_holder again, so values are not cached on the managed side. The trial list starts at the
 * record's base address, and three one-byte flags follow at byte offsets 16, 17 and 18. After each
 * raw access the wrapper calls GC.KeepAlive. Equals compares the trial list element by element and
 * then the three flags in order.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka;
    using NorveVia.UI.Framework.Eka.Basic;
    using NorveVia.UI.Framework.Eka.BasicExtensions;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Eka.Primitive;
    using NorveVia.UI.Framework.Eka.Primitive.Converters;
    
    /// <summary>
    /// DaldarioAvailabilityResult.
    /// </summary>
    [NativeStructInfo(Id = 126609726)]
    public class DaldarioAvailabilityResult : EkaStruct, IUnknownStruct
    {
        
        /// <summary>
        /// The internal constructors pass this struct's own fixed type id to the base. The
        /// protected overloads let a derived type supply a different id.
        /// </summary>
        internal DaldarioAvailabilityResult(IStructHolder holder) : 
                base(holder, 126609726)
        {
        }
        
        /// <summary>
        /// Wraps the record at pointer, and passes owner to the base together with that address.
        /// </summary>
        internal unsafe DaldarioAvailabilityResult(IStructHolder owner, void* pointer) : 
                base(owner, pointer, 126609726)
        {
        }
        
        protected unsafe DaldarioAvailabilityResult(IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id)
        {
        }
        
        protected DaldarioAvailabilityResult(IStructHolder holder, uint id) : 
                base(holder, id)
        {
        }
        
        /// <summary>
        /// Gives the holder's current address typed as the native record layout. The properties
        /// below read the same address through byte offsets instead.
        /// </summary>
        internal unsafe ucp.licensing.DaldarioAvailabilityResult* v()
        {
            return ((ucp.licensing.DaldarioAvailabilityResult*)(m_holder.GetValue()));
        }
        
        /// <summary>
        /// Получить TrialAvailability.
        /// </summary>
        public unsafe IList<TrialLicenseInfo> TrialAvailability
        {
            get
            {
                // The trial list field starts at the record's base address, so it is the record's
                // first field.
                void* val_r = m_holder.GetValue();
                // A new list wrapper is built on each get and tied to m_holder and the field
                // address through a StructHolderFieldReference.
                IList<TrialLicenseInfo> retVal = new TrialLicenseInfoList(new StructHolderFieldReference(m_holder, val_r));
                // GC.KeepAlive keeps this wrapper reachable until the pointer work above has
                // finished, so it cannot be collected during the read.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить или установить IsFreeAvailable.
        /// </summary>
        public unsafe bool IsFreeAvailable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads the byte at offset 16 and treats any nonzero value as true. For example, a
                // stored 2 still reads as true.
                bool retVal = (*(((byte*)(m_holder.GetValue())) + 16) != 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
            // The setter writes through a bool pointer. Because bool is one byte, bool* plus 16
            // lands on the same byte offset 16 that the getter reads.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(((bool*)(m_holder.GetValue())) + 16) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Получить или установить IsDaldarioSupportedInUserRegion.
        /// </summary>
        public unsafe bool IsDaldarioSupportedInUserRegion
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Same single-byte read as IsFreeAvailable, one byte further on at offset 17.
                bool retVal = (*(((byte*)(m_holder.GetValue())) + 17) != 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(((bool*)(m_holder.GetValue())) + 17) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Получить или установить IsUserRegionDefined.
        /// </summary>
        public unsafe bool IsUserRegionDefined
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Same pattern again at offset 18, the last of the three consecutive flags.
                bool retVal = (*(((byte*)(m_holder.GetValue())) + 18) != 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(((bool*)(m_holder.GetValue())) + 18) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            // The as-cast yields null for objects of any other type, so those objects give false
            // just as null does. Instances of derived types pass the cast.
            DaldarioAvailabilityResult other = (obj as DaldarioAvailabilityResult);
            if ((other == null))
            {
                return false;
            }
            bool retVal;
            // The trial lists are compared first with SequenceEqual, using each element's default
            // equality. The flags are compared after that, and && stops at the first mismatch.
            IList<TrialLicenseInfo> otherTrialAvailability = other.TrialAvailability;
            if (((this.TrialAvailability.SequenceEqual(otherTrialAvailability) 
                        && (IsFreeAvailable == other.IsFreeAvailable)) 
                        && (IsDaldarioSupportedInUserRegion == other.IsDaldarioSupportedInUserRegion))
                        && (IsUserRegionDefined == other.IsUserRegionDefined))
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }
            // Both objects stay reachable until every property read on them has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
