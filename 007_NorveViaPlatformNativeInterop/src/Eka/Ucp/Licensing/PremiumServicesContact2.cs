/*
 * Wraps a native support-contact record with three fields: a country code string at offset 0, a
 * list of phone number strings starting at offset 32 and a partner phone number string at offset
 * 52. Strings are converted on every get. The phone list is a new StringList bound to the holder
 * through a field reference. Equals checks the country code, then the phone list element by
 * element, then PartnerType, then the partner number. PremiumServicesContactsResult2 exposes a
 * list of these records.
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
    /// PremiumServicesContact2.
    /// <para>Описание обязательств по предоставлению поддержки в рамках контракта (устарело с 23.18).</para>
    /// </summary>
    [NativeStructInfo(Id = 2741402915)]
    public partial class PremiumServicesContact2 : EkaStruct, IUnknownStruct
    {
        
        /// <summary>
        /// The internal constructors fix this struct's type id. The protected ones take the id from
        /// a derived type.
        /// </summary>
        internal PremiumServicesContact2(IStructHolder holder) : 
                base(holder, 2741402915)
        {
        }
        
        internal unsafe PremiumServicesContact2(IStructHolder owner, void* pointer) : 
                base(owner, pointer, 2741402915)
        {
        }
        
        protected unsafe PremiumServicesContact2(IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id)
        {
        }
        
        protected PremiumServicesContact2(IStructHolder holder, uint id) : 
                base(holder, id)
        {
        }
        
        /// <summary>
        /// Returns the holder's address typed as the native record.
        /// </summary>
        internal unsafe ucp.licensing.PremiumServicesContact2* v()
        {
            return ((ucp.licensing.PremiumServicesContact2*)(m_holder.GetValue()));
        }
        
        /// <summary>
        /// Получить SupportCountryCode.
        /// <para>Код страны или группы стран по{1.9.296.1.1}IPREG.</para>
        /// </summary>
        public unsafe string SupportCountryCode
        {
            get
            {
                // The country code is the first field, read from the base address.
                string retVal = new string(NativeModule.GetStringData(((eka.types.NativeString*)(m_holder.GetValue()))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить DaldarioSupportPhoneNumbers.
        /// <para>Номера телефонов КЦ.{1.9.296.3}</para>
        /// </summary>
        public unsafe IList<string> DaldarioSupportPhoneNumbers
        {
            get
            {
                // Advances the pointer to offset 32 before building the field reference, so the
                // list view points at the second field and not at the record start.
                void* val_r = ((void*)((((byte*)(m_holder.GetValue())) + 32)));
                IList<string> retVal = new StringList(new StructHolderFieldReference(m_holder, val_r));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить PartnerPhoneNumber.
        /// {1.9.296.4}
        /// </summary>
        public unsafe string PartnerPhoneNumber
        {
            get
            {
                // Offset 52 is twenty bytes after the start of the phone list.
                string retVal = new string(NativeModule.GetStringData(((eka.types.NativeString*)(((byte*)(m_holder.GetValue())) + 52))));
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
            PremiumServicesContact2 other = (obj as PremiumServicesContact2);
            if ((other == null))
            {
                return false;
            }
            bool retVal;
            string otherSupportCountryCode;
            IList<string> otherSupportPhoneNumbers;
            string otherPartnerPhoneNumber;
            // SequenceEqual compares the phone numbers in order using ordinal string equality. So
            // the same numbers in a different order make two records unequal. The parentheses
            // group the list and PartnerType checks, but && still evaluates left to right.
            if (((SupportCountryCode == (otherSupportCountryCode = other.SupportCountryCode)) 
                        && (DaldarioSupportPhoneNumbers.SequenceEqual((otherSupportPhoneNumbers = other.DaldarioSupportPhoneNumbers)) 
                        && (PartnerType == other.PartnerType))) 
                        && (PartnerPhoneNumber == (otherPartnerPhoneNumber = other.PartnerPhoneNumber)))
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }
            // Keeps both objects reachable until the reads above have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
