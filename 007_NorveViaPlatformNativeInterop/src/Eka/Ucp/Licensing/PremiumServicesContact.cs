/*
 * Wraps a native support-contact record with four read-only strings at byte offsets 0, 32, 64 and
 * 100 of the holder's memory. Each string is rebuilt as a managed string on every get. Equals
 * compares the three leading strings, then PartnerType, then the partner phone number.
 * PremiumServicesContactsResult holds a list of these records, and its own equality calls this
 * Equals pair by pair.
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
    /// PremiumServicesContact.
    /// <para>Описание обязательств по предоставлению поддержки в рамках контракта (устарело с 21.21).</para>
    /// </summary>
    [NativeStructInfo(Id = 3575064438)]
    public partial class PremiumServicesContact : EkaStruct, IUnknownStruct
    {
        
        /// <summary>
        /// The internal constructors fix this struct's type id. The protected ones accept an id
        /// from a derived type.
        /// </summary>
        internal PremiumServicesContact(IStructHolder holder) : 
                base(holder, 3575064438)
        {
        }
        
        internal unsafe PremiumServicesContact(IStructHolder owner, void* pointer) : 
                base(owner, pointer, 3575064438)
        {
        }
        
        protected unsafe PremiumServicesContact(IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id)
        {
        }
        
        protected PremiumServicesContact(IStructHolder holder, uint id) : 
                base(holder, id)
        {
        }
        
        /// <summary>
        /// Returns the holder's address typed as the native contact record.
        /// </summary>
        internal unsafe ucp.licensing.PremiumServicesContact* v()
        {
            return ((ucp.licensing.PremiumServicesContact*)(m_holder.GetValue()));
        }
        
        /// <summary>
        /// Получить SupportCountryCode.
        /// <para>Код страны или группы стран по{1.9.298.1.1}IPREG.</para>
        /// </summary>
        public unsafe string SupportCountryCode
        {
            get
            {
                // The country code string is the record's first field, at the base address.
                string retVal = new string(NativeModule.GetStringData(((eka.types.NativeString*)(m_holder.GetValue()))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить DaldarioSupportPhoneNumber.
        /// <para>Номер телефона КЦ.{1.9.298.3}</para>
        /// </summary>
        public unsafe string DaldarioSupportPhoneNumber
        {
            get
            {
                // Reads the string at offset 32, the field that follows the country code.
                string retVal = new string(NativeModule.GetStringData(((eka.types.NativeString*)(((byte*)(m_holder.GetValue())) + 32))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить DaldarioSupportChatUrl.
        /// {1.9.298.3.1}URL чата с расширенной технической поддержкой.
        /// <para>Пустая строка, если URL не задан.</para>
        /// <para>Чат с базовой поддержкой недоступен на стенде{1.3.707}.</para>
        /// </summary>
        public unsafe string DaldarioSupportChatUrl
        {
            get
            {
                // Reads the string at offset 64, converted the same way as the other strings.
                string retVal = new string(NativeModule.GetStringData(((eka.types.NativeString*)(((byte*)(m_holder.GetValue())) + 64))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить PartnerPhoneNumber.
        /// {1.9.298.4}
        /// </summary>
        public unsafe string PartnerPhoneNumber
        {
            get
            {
                // Reads from offset 100, four bytes past the 32-byte spacing that the first three
                // strings follow.
                string retVal = new string(NativeModule.GetStringData(((eka.types.NativeString*)(((byte*)(m_holder.GetValue())) + 100))));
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
            PremiumServicesContact other = (obj as PremiumServicesContact);
            if ((other == null))
            {
                return false;
            }
            bool retVal;
            string otherSupportCountryCode;
            string otherSupportPhoneNumber;
            string otherSupportChatUrl;
            string otherPartnerPhoneNumber;
            // All five comparisons must hold. String == is ordinal and case-sensitive, so phone
            // numbers that differ only in spacing or letter case are unequal. Each property of
            // other is read only once the earlier checks have passed.
            if ((((SupportCountryCode == (otherSupportCountryCode = other.SupportCountryCode)) 
                        && (DaldarioSupportPhoneNumber == (otherSupportPhoneNumber = other.DaldarioSupportPhoneNumber)) 
                        && (DaldarioSupportChatUrl == (otherSupportChatUrl = other.DaldarioSupportChatUrl)) 
                        && (PartnerType == other.PartnerType)) 
                        && (PartnerPhoneNumber == (otherPartnerPhoneNumber = other.PartnerPhoneNumber))))
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }
            // Keeps both objects reachable until all reads are complete.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
