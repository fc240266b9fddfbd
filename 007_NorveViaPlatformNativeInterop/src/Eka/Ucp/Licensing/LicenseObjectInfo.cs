/*
 * Wraps a native license record whose fields sit at fixed byte offsets from the holder's pointer.
 * The layout is a GUID at 0, a string at 16, four 32-bit counters at 48 to 60, three optional
 * booleans at 64, 66 and 68, and an optional unsigned integer at 72. Getters convert each native
 * field anew on every call, using NativeModule helpers for the GUID, string and optional values.
 * Only the four counters have setters, which write back into the same memory. Equals compares
 * every field in declaration order and stops at the first difference.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    using System;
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
    /// LicenseObjectInfo.
    /// </summary>
    [NativeStructInfo(Id = 1527951570)]
    public class LicenseObjectInfo : EkaStruct, IUnknownStruct
    {
        
        /// <summary>
        /// The internal constructors fix this struct's type id. The protected pair lets a derived
        /// type pass its own id.
        /// </summary>
        internal LicenseObjectInfo(IStructHolder holder) : 
                base(holder, 1527951570)
        {
        }
        
        internal unsafe LicenseObjectInfo(IStructHolder owner, void* pointer) : 
                base(owner, pointer, 1527951570)
        {
        }
        
        protected unsafe LicenseObjectInfo(IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id)
        {
        }
        
        protected LicenseObjectInfo(IStructHolder holder, uint id) : 
                base(holder, id)
        {
        }
        
        /// <summary>
        /// Returns the holder's address typed as the native license record.
        /// </summary>
        internal unsafe ucp.licensing.LicenseObjectInfo* v()
        {
            return ((ucp.licensing.LicenseObjectInfo*)(m_holder.GetValue()));
        }
        
        /// <summary>
        /// Получить LicenseId.
        /// </summary>
        public unsafe Guid LicenseId
        {
            get
            {
                // The GUID is the record's first field, converted from the native guid_t at the
                // base address.
                Guid retVal = NativeModule.ToGuid(((eka.guid_t*)(m_holder.GetValue())));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить SalesChannel.
        /// </summary>
        public unsafe string SalesChannel
        {
            get
            {
                // Builds a managed string on every get from the native string data at offset 16,
                // just past the 16-byte GUID.
                string retVal = new string(NativeModule.GetStringData(((eka.types.NativeString*)(((byte*)(m_holder.GetValue())) + 16))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить или установить ActiveDeviceCount.
        /// </summary>
        public unsafe uint ActiveDeviceCount
        {
            get
            {
                // The counter is stored as a 32-bit int and returned as uint. In the default
                // unchecked context, a stored -1 comes back as 4294967295.
                int retVal = *((int*)(((byte*)(m_holder.GetValue())) + 48));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ((uint)(retVal));
            }
            // The setter casts back to int. So 4294967295 is stored as -1 and reads back as
            // 4294967295 through the getter.
            set
            {
                *((int*)(((byte*)(m_holder.GetValue())) + 48)) = ((int)(value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Получить или установить MaxDeviceCount.
        /// </summary>
        public unsafe uint MaxDeviceCount
        {
            get
            {
                // Same int-to-uint handling as ActiveDeviceCount, four bytes further on at offset
                // 52.
                int retVal = *((int*)(((byte*)(m_holder.GetValue())) + 52));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ((uint)(retVal));
            }
            set
            {
                *((int*)(((byte*)(m_holder.GetValue())) + 52)) = ((int)(value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Получить или установить ActiveUserCount.
        /// </summary>
        public unsafe uint ActiveUserCount
        {
            get
            {
                // Offset 56, with the same cast in both directions.
                int retVal = *((int*)(((byte*)(m_holder.GetValue())) + 56));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ((uint)(retVal));
            }
            set
            {
                *((int*)(((byte*)(m_holder.GetValue())) + 56)) = ((int)(value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Получить или установить MaxUserCount.
        /// </summary>
        public unsafe uint MaxUserCount
        {
            get
            {
                // Offset 60, the last of the four consecutive counters.
                int retVal = *((int*)(((byte*)(m_holder.GetValue())) + 60));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ((uint)(retVal));
            }
            set
            {
                *((int*)(((byte*)(m_holder.GetValue())) + 60)) = ((int)(value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Получить OtherLicensesExist.
        /// </summary>
        public unsafe bool? OtherLicensesExist
        {
            get
            {
                // NativeModule.ToNullableBool converts the native optional flag at offset 64 into
                // a bool?.
                bool? retVal = NativeModule.ToNullableBool(((eka.OptionalBool*)(((byte*)(m_holder.GetValue())) + 64)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить IsTrialOptOut.
        /// </summary>
        public unsafe bool? IsTrialOptOut
        {
            get
            {
                // Same conversion at offset 66, two bytes after OtherLicensesExist.
                bool? retVal = NativeModule.ToNullableBool(((eka.OptionalBool*)(((byte*)(m_holder.GetValue())) + 66)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить IsStandalone.
        /// </summary>
        public unsafe bool? IsStandalone
        {
            get
            {
                // Same conversion at offset 68.
                bool? retVal = NativeModule.ToNullableBool(((eka.OptionalBool*)(((byte*)(m_holder.GetValue())) + 68)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить BrinenoProductId.
        /// </summary>
        public unsafe uint? BrinenoProductId
        {
            get
            {
                // Converts the optional native unsigned value at offset 72 into a uint? through
                // NativeModule.
                uint? retVal = NativeModule.ToNullableUInt32(((eka.OptionalUInt32*)(((byte*)(m_holder.GetValue())) + 72)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            LicenseObjectInfo other = (obj as LicenseObjectInfo);
            if ((other == null))
            {
                return false;
            }
            bool retVal;
            uint? otherBrinenoProductId;
            bool? otherOtherLicensesExist;
            bool? otherIsTrialOptOut;
            bool? otherIsStandalone;
            string otherSalesChannel;
            // Only LicenseId is read from other up front. Each later property of other is read
            // inside the condition, and only if all earlier comparisons held.
            Guid otherLicenseId = other.LicenseId;
            // Strings compare with ==, which is ordinal. The nullable fields use Equals, so two
            // absent values count as equal. For OtherLicensesExist, null against null gives true,
            // but null against false gives false.
            if (((LicenseId == otherLicenseId) 
                        && (SalesChannel == (otherSalesChannel = other.SalesChannel)) 
                        && (ActiveDeviceCount == other.ActiveDeviceCount) 
                        && (MaxDeviceCount == other.MaxDeviceCount) 
                        && (ActiveUserCount == other.ActiveUserCount) 
                        && (MaxUserCount == other.MaxUserCount) 
                        && OtherLicensesExist.Equals((otherOtherLicensesExist = other.OtherLicensesExist)) 
                        && IsTrialOptOut.Equals((otherIsTrialOptOut = other.IsTrialOptOut)) 
                        && IsStandalone.Equals((otherIsStandalone = other.IsStandalone))) 
                        && BrinenoProductId.Equals((otherBrinenoProductId = other.BrinenoProductId)))
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }
            // Keeps both objects reachable until every field read above has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
